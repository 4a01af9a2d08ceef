/*
 * Gives the program one shared logging object whose methods print the message text to the console,
 * but only once SetComponentLogger has stored a non-null logger; until then every call does
 * nothing.
 */
using System;
using FennoFen;
using System.Runtime.CompilerServices;

namespace UDSProtocolLib
{
    public class UDSLogger
    {
        /// <summary>
        /// Created on the first read of Instance and returned by every later read.
        /// </summary>
        private static UDSLogger _Instance;
        private Logger m_logger;
       

        public void SetComponentLogger(Logger logger)
        {
            // Passing null turns console output back off.
            m_logger = logger;
        }

        public static UDSLogger Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new UDSLogger();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Level, category and the caller details filled in by the compiler are accepted but
        /// unused; only text is written.
        /// </summary>
        public void LogMessage(string text, LogLevel level, long category = (long)LogCategory.LogError, [CallerFilePath]string fileName = "", [CallerMemberName] string memberName = "", [CallerLineNumber] long lineNumber = 0)
        {
            if (m_logger != null)
            {
                try
                {
                    // Any exception from the console write is discarded, so logging never throws
                    // to the caller.
                    Console.WriteLine(text);
                }
                catch (Exception) { }
            }

        }


        public void LogTraceMessage(string text, [CallerFilePath]string fileName = "", [CallerMemberName] string memberName = "", [CallerLineNumber] long lineNumber = 0)
        {
            if (m_logger != null)
            {
                try
                {
                    Console.WriteLine(text);
                }
                catch (Exception) { }
            }
        }

    }
}
