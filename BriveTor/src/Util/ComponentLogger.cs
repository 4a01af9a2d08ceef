/*
 * Forwards log and trace messages from anywhere in the program to one shared FennoFen logger. It
 * uses the compiler's caller-info attributes to attach the calling file, member and line to each
 * message. Until SetComponentLogger supplies a logger, every call is dropped silently.
 */
using FennoFen;

namespace BriveTor.Util
{
    public class ComponentLogger
    {
        private static ComponentLogger _Instance; // singleton
        private FennoFen.Logger m_logger;

        /**
         * Pulic Methods
         * */

        public void SetComponentLogger(FennoFen.Logger logger)
        {
            m_logger = logger;
        }

        /// <summary>
        /// Created on first access. Call SetComponentLogger on this same instance, or nothing is
        /// logged.
        /// </summary>
        public static ComponentLogger Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ComponentLogger();
                }

                return _Instance;
            }
        }

        /// <summary>
        /// Callers normally pass only text. The compiler fills the caller arguments.
        /// </summary>
        public void LogMessage( string text, LogLevel level = LogLevel.LowLevel, long category = (long)LogCategory.LogGeneral, [System.Runtime.CompilerServices.CallerFilePath] string fileName = "", [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] long lineNumber = 0)
        {
            // With no logger set, this does nothing.
            m_logger?.LogMessage(text, level, category, fileName, memberName, lineNumber);
        }
        public void LogTraceMessage(string text, [System.Runtime.CompilerServices.CallerFilePath] string fileName = "", [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerLineNumber] long lineNumber = 0)
        {
            m_logger?.LogTraceMessage(text, fileName, memberName, lineNumber);
        }
    }
}
