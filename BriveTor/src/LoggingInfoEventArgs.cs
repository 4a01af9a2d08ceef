/*
 * Carries one log message and its category to event subscribers; the category is Normal unless the
 * caller passes another.
 */
using System;

namespace BriveTor
{
    public class LoggingInfoEventArgs : EventArgs
    {
        public string NewLogMessage { get; }
        public LoggingEventType LogMessageType { get; }

        public LoggingInfoEventArgs(string newLogMessage, LoggingEventType logMessageType = LoggingEventType.Normal)
        {
            this.NewLogMessage = newLogMessage;
            this.LogMessageType = logMessageType;
        }
    }
}
