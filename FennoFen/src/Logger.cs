using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace FennoFen
{
    /*
 *   This is the public interface or the API of the logging component      
 *   
 *   EnabledLogging tell the logger to log or not. If disabled the logging calls are still processed but no logging happens. 
 *   The user needs to enable logging
 *   
 *   LogLevel determines wether a low level, medium level or high level message is logged. Low higher log level logs
 *   all the messages through that level. The LogLevel determines the urgency of a message. A fatal error
 *   is classified "high urgency"
 *   
 *   Logging category provides finer control for logging. Categories can be selected by the user can be taken advantage of.
 *   Category setting and level setting are independent of each other.
 *   
 *   LogMessage API provides programmer supplied text. Other parameters are auto generated and are not available to programmer
 *   
 *   LogTraceMessage is a special convenience routine just meant for category based logging. This routine does not check for
 *   log levels as its provision is to provide extra debugging information than normally warranted. User simply sets the log
 *   category to Trace and the trace messages will be logged. There is no parameter for log levels. Log level is fixed for this.
 * 
 */
    public interface ILogger
    {
        void LogTraceMessage(string programmerText, [CallerFilePath] string fileName = "", [CallerMemberName] string memberName = "", [CallerLineNumber] long lineNumber = 0);
        void LogMessage(string programmerText, LogLevel logLevel, long categories, [CallerFilePath] string fileName = "", [CallerMemberName] string memberName = "", [CallerLineNumber] long lineNumber = 0);

        // public setters and getters; No validation done on data
        bool EnabledLogging { get; set; }
        LogLevel Level { get; set; }
        long Category { get; set; }
        string LogFileName { get; set; }
    }

    public sealed class Logger : ILogger
    {
        /// <summary>
        /// Must equal the length of LOG_CATEGORIES and the number of LogCategory flags.
        /// </summary>
        public const int NUMBER_OF_LOG_CATEGORIES = 5;

        private bool m_enabledLogging;
        private LogLevel m_level;
        private long m_category;
        /// <summary>
        /// Order must match the bit order of LogCategory, since FormatLogText indexes this array by
        /// bit position.
        /// </summary>
        private string[] LOG_CATEGORIES = new string[] { "LogGeneral", "LogError", "LogWarning", "LogInfo", "LogTrace" };
        private string m_logFileName = "";

        public Logger()
        {
        }

        bool ILogger.EnabledLogging
        {
            get { return m_enabledLogging; }
            set { m_enabledLogging = value; }
        }

        LogLevel ILogger.Level
        {
            get { return m_level; }
            set { m_level = value; }
        }

        long ILogger.Category
        {
            get { return m_category; }
            set { m_category = value; }
        }

        string ILogger.LogFileName
        {
            get { return m_logFileName; }
            set { m_logFileName = value; }
        }

        public void LogMessage(string programmerText, LogLevel logLevel, long categories, [CallerFilePath] string fileName = "", [CallerMemberName] string memberName = "", [CallerLineNumber] long lineNumber = 0)
        {
            try
            {
                // A message passes only when all three checks hold: logging enabled, its level not
                // above the configured level, and at least one category bit shared with the
                // configured mask. A category mask of 0 therefore suppresses every message.
                if (m_enabledLogging && m_level >= logLevel && (categories & m_category) != 0)
                {
                    // Appends when the file exists, otherwise creates it. Either way the writer is
                    // disposed after each line, so nothing stays buffered between calls.
                    if (File.Exists(m_logFileName))
                    {
                        using (StreamWriter writer = new StreamWriter(m_logFileName, true))
                        {
                            writer.Write(FormatLogText(programmerText, logLevel, categories, fileName, memberName, lineNumber));
                            writer.Write(Environment.NewLine);
                        }
                    }
                    else
                    {
                        using (StreamWriter writer = new StreamWriter(m_logFileName))
                        {
                            writer.Write(FormatLogText(programmerText, logLevel, categories, fileName, memberName, lineNumber));
                            writer.Write(Environment.NewLine);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures such as an empty or invalid file name or a locked file are written to
                // the console and swallowed, so a logging call never throws.
                Console.Write(ex.ToString());
            }
        }

        public void LogTraceMessage(string programmerText, [CallerFilePath] string fileName = "", [CallerMemberName] string memberName = "", [CallerLineNumber] long lineNumber = 0)
        {
            // LogMessage repeats this check, so disabled trace calls return early without reaching
            // it.
            if (m_enabledLogging)
            {
                // LowLevel is the lowest value and always satisfies the level check, so only the
                // Trace category bit decides whether this is written.
                LogMessage(programmerText, LogLevel.LowLevel, (long)LogCategory.LogTrace, fileName, memberName, lineNumber);
            }
        }

        private bool CheckFileExists(string fileName)
        {
            return File.Exists(fileName);
        }

        public string FormatLogText(string programmerText, LogLevel logLevel, long Categories, string fileName, string memberName, long lineNumber)
        {
            // Uses local time and the current culture's format, so stamps differ between machines.
            string timeStamp = DateTime.Now.ToString();

            string levelText;
            switch (logLevel)
            {
                case LogLevel.MediumLevel:
                    levelText = "MediumLevel";
                    break;
                case LogLevel.HighLevel:
                    levelText = "HighLevel";
                    break;
                default:
                    levelText = "LowLevel";
                    break;
            }

            string categoryText = "Category = ";
            for (int index = 0; index < NUMBER_OF_LOG_CATEGORIES; index++)
            {
                // Bit index maps to the LogCategory values: index 2 gives 4, LogWarning. Only the
                // first five bits are read, so higher bits are ignored.
                long flag = (long)Math.Pow(2, index);
                if ((flag & Categories) != 0)
                {
                    // Names are concatenated with no separator, so a mask of 3 prints
                    // "LogGeneralLogError".
                    categoryText += LOG_CATEGORIES[index];
                }
            }

            string separator = "|";
            // Fields are separated by "|", and programmerText is written last and as given, so
            // text containing "|" or new lines adds fields or lines.
            return timeStamp + separator + levelText + separator + categoryText + separator + fileName + separator + memberName + separator + "Line No:" + Convert.ToString(lineNumber) + separator + programmerText;
        }
    }
}
