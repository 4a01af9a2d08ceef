/*
 * Checks that ComponentLogger forwards messages only while a logger is set, and that GCWatch
 * reports whether its target is still reachable. The Logger writes to a temporary file filtered by
 * level and category. The file's text is then searched for the header fields, the caller's file
 * and method, and the messages that should and should not have passed.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using BriveTor;
using BriveTor.Util;
using FennoFen;
using Xunit;

namespace Tests.BriveTor
{
    [Collection("Devices")]
    public class ComponentLoggerTests
    {
        [Fact]
        public void WritesThroughTheLoggerItIsGiven()
        {
            string file = Path.Combine(Path.GetTempPath(), "component-" + Guid.NewGuid() + ".log");
            Logger logger = new Logger();
            ILogger settings = logger;
            // With HighLevel and only the General and Trace categories enabled, the assertions
            // expect the default-level general message and the trace message to be written, but
            // not the message in the LogError category.
            settings.EnabledLogging = true;
            settings.Level = LogLevel.HighLevel;
            settings.Category = (long)(LogCategory.LogGeneral | LogCategory.LogTrace);
            settings.LogFileName = file;

            // Messages sent before SetComponentLogger, and after it is cleared with null, must not
            // reach the file.
            ComponentLogger.Instance.LogMessage("before any logger");
            ComponentLogger.Instance.SetComponentLogger(logger);
            ComponentLogger.Instance.LogMessage("general text");
            ComponentLogger.Instance.LogMessage("error text", LogLevel.HighLevel, (long)LogCategory.LogError);
            ComponentLogger.Instance.LogTraceMessage("trace text");
            ComponentLogger.Instance.SetComponentLogger(null);
            ComponentLogger.Instance.LogMessage("after the logger");

            string text = File.ReadAllText(file);
            File.Delete(file);
            Assert.Contains("|LowLevel|Category = LogGeneral|", text);
            // Each entry carries the caller's file name, member name and a line number, so this
            // method's own name appears in the file.
            Assert.Contains("ComponentLoggerTests.cs|WritesThroughTheLoggerItIsGiven|Line No:", text);
            Assert.Contains("|general text", text);
            Assert.Contains("|Category = LogTrace|", text);
            Assert.Contains("|trace text", text);
            Assert.DoesNotContain("error text", text);
            Assert.DoesNotContain("before any logger", text);
            Assert.DoesNotContain("after the logger", text);
        }

        [Fact]
        public void GCWatchTellsWhetherAnObjectWasCollected()
        {
            // kept stays referenced up to GC.KeepAlive, so its watch must not report it as
            // collectable.
            object kept = new object();
            GCWatch keptWatch = new GCWatch(kept);
            Assert.False(keptWatch.IsEligibleForGC());
            GC.KeepAlive(kept);
            Assert.True(WatchUnreferenced().IsEligibleForGC());
        }

        /// <summary>
        /// NoInlining keeps the new object inside a frame that has already returned, so no local of
        /// the calling test still refers to it when IsEligibleForGC runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GCWatch WatchUnreferenced()
        {
            return new GCWatch(new object());
        }
    }
}
