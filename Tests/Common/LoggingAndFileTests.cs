/*
 * Checks that objects are appended to a file as JSON and that Logging.Info reaches the log file
 * named by the shipped logging configuration.
 */
using System;
using System.IO;
using Common;
using Xunit;

namespace Tests.Common
{
    public class LoggingAndFileTests
    {
        [Fact]
        public void WriteObjectToFileAppendsJsonRecords()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

            Functions.WriteObjectToFile(path, new { Level = 1.5 });
            Functions.WriteObjectToFile(path, new { Level = -2 });

            var text = File.ReadAllText(path);
            File.Delete(path);
            // Finding both values shows that the second call appended rather than overwrote. The
            // space after the colon matches indented JSON.
            Assert.Contains("\"Level\": 1.5", text);
            Assert.Contains("\"Level\": -2", text);
        }

        [Fact]
        public void LoggingReachesTheLogFileOfTheShippedConfiguration()
        {
            // The Guid makes the message unique, so lines left by earlier runs cannot satisfy the
            // assertion.
            var message = "logged " + Guid.NewGuid();

            global::Common.Logging.Logging.Info(message);

            var path = Path.Combine(AppContext.BaseDirectory, "logs", "log.txt");
            // FileShare.ReadWrite lets the read succeed even if the logger still holds the file
            // open for writing.
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Contains(message, reader.ReadToEnd());
            }
        }
    }
}
