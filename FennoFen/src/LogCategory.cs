/** Design Aspects
 *
 * The Logger supports three levels of logging . Low, Medium and High.
 * The Logger also supports categories of the logs. This provides finer control over the logging.
 * Log level and Log category will be separately specified. Further, Log categories can be selected and deselected
 * using OR'd values. This can appease the needs of hardcore users needing logging down to function level
 *
 */

namespace FennoFen
{
    /// <summary>
    /// Each value is a distinct power of two so several can be OR'd into one mask.
    /// </summary>
    public enum LogCategory
    {
        LogGeneral = 1,
        LogError = 2,
        LogWarning = 4,
        LogInfo = 8,
        LogTrace = 16
    }
}
