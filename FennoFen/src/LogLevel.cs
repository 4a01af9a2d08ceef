/*
 * Message urgency levels whose declaration order sets how the logger compares them.
 */
namespace FennoFen
{
    public enum LogLevel
    {
        /// <summary>
        /// Zero, so it is the default level.
        /// </summary>
        LowLevel,
        MediumLevel,
        HighLevel
    }
}
