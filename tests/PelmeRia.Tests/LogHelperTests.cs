/*
 * Checks that LogHelper writes a default NLog configuration into the base directory when none is
 * there, and then logs to log.txt. Each line carries the level and a logger name. Flush is called
 * before reading so buffered lines reach the file.
 */
using System;
using System.IO;
using NLog;
using Xunit;

namespace PelmeRia.Tests
{
    public class LogHelperTests
    {
        [Fact]
        public void WritesItsDefaultConfigAndLogsToTheFile()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            // Deleting any existing config first means the file checked below is the one LogHelper
            // writes.
            File.Delete(Path.Combine(dir, "NLog.config"));
            var message = Guid.NewGuid().ToString();

            LogHelper.Info("{0} {1}", message, 1);
            LogHelper.Log(LogType.Warn, "warn {0}", message);
            LogManager.Flush(TimeSpan.FromSeconds(5));

            Assert.Contains("<logger name=\"*\"", File.ReadAllText(Path.Combine(dir, "NLog.config")));
            string log;
            // ReadWrite sharing lets the file be read while the logger still holds it open.
            using (var reader = new StreamReader(new FileStream(Path.Combine(dir, "log.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                log = reader.ReadToEnd();
            // Info logs under LogHelper's own name, while Log records the calling class, here the
            // test class.
            Assert.Contains("|INFO|PelmeRia.LogHelper|", log);
            Assert.Contains(" " + message + " 1", log);
            Assert.Contains("|WARN|PelmeRia.Tests.LogHelperTests|", log);
            Assert.Contains(" warn " + message, log);
        }

        [Fact]
        public void LogsFatal()
        {
            var message = Guid.NewGuid().ToString();
            LogHelper.Log(LogType.Fatal, "fatal {0}", message);
            LogManager.Flush(TimeSpan.FromSeconds(5));
            using (var reader = new StreamReader(new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Matches(@"\|FATAL\|PelmeRia\.Tests\.LogHelperTests\|\S+ fatal " + message, reader.ReadToEnd());
        }
    }
}
