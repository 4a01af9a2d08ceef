/*
 * The severity a logging info event carries, from Normal to Error.
 */
namespace BriveTor
{
    public enum LoggingEventType
    {
        Normal,
        Success,
        Warning,
        Error
    }
}
