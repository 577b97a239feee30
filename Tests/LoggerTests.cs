/*
 * Checks that RALROLIXLogger writes level-tagged lines into a Logs folder under the user's config
 * root and, once the log passes 1 MiB, moves it into a zip named for the current day.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using RALROLIXPresenter.Utils;
using Xunit;

namespace CallaLor.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void Log_lines_go_to_the_programs_Logs_folder_and_move_into_the_days_zip_at_one_MiB()
        {
            // A fresh temp folder set as XDG_CONFIG_HOME, which Mono uses for the roaming
            // application-data folder, keeps this test's logs apart from real ones.
            string roaming = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", roaming);
            try
            {
                string logs = Path.Combine(roaming, "ZALRALIO", "Logs");
                string log = Path.Combine(logs, "RALROLIXNetUi.log");

                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Info, "Initialized");
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: x");
                Assert.Equal(2, File.ReadAllLines(log).Length);
                Assert.EndsWith(":ERROR: Exception occured: x", File.ReadAllLines(log)[1]);

                // Appending 1024 * 1024 characters pushes the file past 1 MiB, so the next write
                // rolls it over.
                File.AppendAllText(log, new string('x', 1024 * 1024));
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Warning, "last line");

                Assert.False(File.Exists(log));
                DateTime today = DateTime.Now;
                // The zip name joins day, month and year as plain numbers without zero padding.
                using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(logs, "AppLog_" + today.Day + "_" + today.Month + "_" + today.Year + ".zip")))
                using (var moved = new StreamReader(zip.Entries.Single(entry => entry.Name.EndsWith("_.log")).Open()))
                {
                    Assert.EndsWith(":WARNING: last line", moved.ReadToEnd().TrimEnd());
                }
                // Only the program's own folder may appear under the root.
                Assert.Equal(new[] { "ZALRALIO" }, Directory.GetFileSystemEntries(roaming).Select(Path.GetFileName));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previous);
            }
        }
    }
}
