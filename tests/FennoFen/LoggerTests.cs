/*
 * Tests the Logger's filtering and line format. Each test writes through ILogger to its own
 * temporary file and then reads that file back. The constructor enables logging at MediumLevel for
 * the error and info categories, so every test starts from that setup and changes only what it
 * checks. Dispose removes the file afterwards.
 */
using System;
using System.IO;
using FennoFen;
using Xunit;

namespace Tests.FennoFen
{
    public class LoggerTests : IDisposable
    {
        private readonly string m_file = Path.Combine(Path.GetTempPath(), "fennofen-" + Guid.NewGuid() + ".log");
        private readonly Logger m_logger = new Logger();

        public LoggerTests()
        {
            ILogger logger = m_logger;
            logger.EnabledLogging = true;
            logger.Level = LogLevel.MediumLevel;
            logger.Category = (long)(LogCategory.LogError | LogCategory.LogInfo);
            logger.LogFileName = m_file;
        }

        public void Dispose()
        {
            // File.Delete does not throw when the file is missing, so tests that never write still
            // clean up.
            File.Delete(m_file);
        }

        private string[] Lines()
        {
            return File.Exists(m_file) ? File.ReadAllLines(m_file) : new string[0];
        }

        private static string AfterStamp(string line)
        {
            // Keeps the text from the first '|' on and drops the leading part, so two formattings
            // of the same message can be compared. A line without '|' makes Substring(-1) throw.
            return line.Substring(line.IndexOf('|'));
        }

        [Fact]
        public void WritesFormattedLineWhenLevelAndCategoryAllow()
        {
            ILogger logger = m_logger;
            logger.LogMessage("first", LogLevel.LowLevel, (long)LogCategory.LogInfo, "a.cs", "Run", 7);
            // This message is written even though LogGeneral is outside the enabled set, because
            // it shares the LogError bit, and its level equals the configured MediumLevel.
            logger.LogMessage("second", LogLevel.MediumLevel, (long)(LogCategory.LogError | LogCategory.LogGeneral), "b.cs", "Go", 9);

            string[] lines = Lines();
            Assert.Equal(2, lines.Length);
            Assert.Equal(AfterStamp(m_logger.FormatLogText("first", LogLevel.LowLevel, (long)LogCategory.LogInfo, "a.cs", "Run", 7)), AfterStamp(lines[0]));
            // Combined category bits are printed as names run together after "Category = ", with
            // LogGeneral here before LogError.
            Assert.Equal("|MediumLevel|Category = LogGeneralLogError|b.cs|Go|Line No:9|second", AfterStamp(lines[1]));
        }

        [Fact]
        public void SkipsDisabledHigherLevelAndOtherCategory()
        {
            ILogger logger = m_logger;
            // HighLevel is above the configured MediumLevel, and LogWarning shares no bit with
            // LogError|LogInfo. The third call is blocked by EnabledLogging alone.
            logger.LogMessage("too high", LogLevel.HighLevel, (long)LogCategory.LogError);
            logger.LogMessage("other category", LogLevel.LowLevel, (long)LogCategory.LogWarning);
            logger.EnabledLogging = false;
            logger.LogMessage("disabled", LogLevel.LowLevel, (long)LogCategory.LogError);
            Assert.Empty(Lines());
        }

        [Fact]
        public void TraceWritesOnlyWithTraceCategory()
        {
            ILogger logger = m_logger;
            // The constructor's categories lack the LogTrace bit, so this writes nothing.
            logger.LogTraceMessage("hidden");
            Assert.Empty(Lines());

            logger.Category = (long)LogCategory.LogTrace;
            logger.Level = LogLevel.LowLevel;
            logger.LogTraceMessage("shown");
            string[] lines = Lines();
            Assert.Single(lines);
            Assert.Contains("|LowLevel|Category = LogTrace|", lines[0]);
            // The trace call records its caller, so this file's name and this test's method appear
            // in the line.
            Assert.Contains("LoggerTests.cs|TraceWritesOnlyWithTraceCategory|Line No:", lines[0]);
            Assert.EndsWith("|shown", lines[0]);
        }

        [Fact]
        public void BadFileNameIsSwallowed()
        {
            ILogger logger = m_logger;
            // Neither a path below a file nor an empty name may make LogMessage throw, and neither
            // write reaches m_file.
            logger.LogFileName = Path.Combine(m_file, "missing-dir", "x.log");
            logger.LogMessage("lost", LogLevel.LowLevel, (long)LogCategory.LogError);
            logger.LogFileName = "";
            logger.LogMessage("lost", LogLevel.LowLevel, (long)LogCategory.LogError);
            Assert.False(File.Exists(m_file));
        }
    }
}
