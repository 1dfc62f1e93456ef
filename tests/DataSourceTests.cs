/*
 * Checks that RequestBroker.InstallDataSources copies a TWAIN data-source folder once per index
 * and renames the .ds file after that index. It also checks that the call throws when the platform
 * folder was never created.
 */
using System;
using System.IO;
using RequestBrokerLib;
using Xunit;

namespace Tests
{
    /// <summary>Under Mono the Windows folder is the current folder, so each test works in a new one.</summary>
    public class DataSourceTests
    {
        private static string EnterWindowsFolder()
        {
            var windows = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(windows);
            // The current directory is process-wide, so every test here sets it before calling the
            // broker.
            Directory.SetCurrentDirectory(windows);
            return windows;
        }

        [Fact]
        public void DataSourceFolderIsCopiedPerIndexWithTheDsRenamed()
        {
            var windows = EnterWindowsFolder();
            var source = Directory.CreateDirectory(Path.Combine(windows, RequestBroker.TwainPlatform.Twain32, @"EvtelioScanner\")).FullName;
            File.WriteAllText(Path.Combine(source, "EvtelioScanner7.ds"), "ds");
            File.WriteAllText(Path.Combine(source, "strings.txt"), "txt");

            // The range (0, 2) gives indexes 0 and 1: EvtelioScanner7.ds becomes
            // EvtelioScanner0.ds and EvtelioScanner1.ds, each in its own numbered folder under
            // twain_32, while strings.txt keeps its name.
            RequestBroker.InstallDataSources(0, 2, RequestBroker.TwainPlatform.Twain32, new[] { @"EvtelioScanner\*" });

            foreach (var index in new[] { "0", "1" }) {
                var folder = Path.Combine(windows, "twain_32", "EvtelioScanner" + index);
                Assert.Equal("ds", File.ReadAllText(Path.Combine(folder, "EvtelioScanner" + index + ".ds")));
                Assert.Equal("txt", File.ReadAllText(Path.Combine(folder, "strings.txt")));
            }
            // The default location for index 3 is named by the same rule even though nothing was
            // installed for it.
            Assert.Equal("EvtelioScanner3.ds", Path.GetFileName(RequestBroker.GetDefaultDataSourceLocation(3)));
        }

        [Fact]
        public void InstallingIntoAMissingFolderThrows()
        {
            var windows = EnterWindowsFolder();
            var file = Path.Combine(windows, "EvtelioScanner.ds");
            File.WriteAllText(file, "ds");

            // The source file exists, but no Twain64 folder was made, and the call must throw
            // FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => RequestBroker.InstallDataSources(0, 1, RequestBroker.TwainPlatform.Twain64, new[] { file }));
        }
    }
}
