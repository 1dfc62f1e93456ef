/*
 * Drives the service wrapper around RequestBroker under Mono. The tests start the built executable
 * with mono-service and reach it over TCP port 9090 and the named pipe, run installutil, and fake
 * session logon and logoff. Logon and logoff are delivered by building a SessionChangeDescription
 * and calling the service's OnSessionChange through reflection. The tests touch real registry
 * keys, temp folders and processes, and clean up in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Evtelio.DeviceRedir;
using Microsoft.Win32;
using Protocol;
using RequestBrokerLib;
using Thrift.Transport;
using Xunit;

namespace Tests
{
    public class ServiceTests
    {
        private const string settingsKey = @"SOFTWARE\Evtelio\DeviceRedir";

        /// <summary>
        /// One RequestBroker fills both constructor parameters of BrokerService, so the tests can
        /// observe what the service does through broker directly.
        /// </summary>
        private readonly RequestBroker broker = new RequestBroker(false, null, null, "slot", null);
        private readonly BrokerService service;

        public ServiceTests()
        {
            service = new BrokerService(broker, broker);
        }

        /// <summary>Does the service control manager's part.</summary>
        private void SessionChange(SessionChangeReason reason, int sessionId)
        {
            // SessionChangeDescription's constructor is not public, so reflection builds one from
            // the reason and the session id.
            var description = typeof(SessionChangeDescription)
                .GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SessionChangeReason), typeof(int) }, null)
                .Invoke(new object[] { reason, sessionId });
            // OnSessionChange is not public either, so it is invoked by reflection on this service
            // instance.
            typeof(BrokerService).GetMethod("OnSessionChange", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new[] { description });
        }

        private static string RedirectionFolder(int sessionId)
        {
            return Path.Combine(Path.GetTempPath(), "DeviceRedir", sessionId.ToString());
        }

        [Fact]
        public void ServiceStartsUnderMonoServiceAndServesBothHosts()
        {
            var lockFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lock");
            // --no-daemon keeps mono-service in the foreground, so process is the service itself
            // and can be stopped. A fresh lock file per run keeps a leftover lock from
            // interfering.
            var process = Process.Start(new ProcessStartInfo("mono-service", "--no-daemon -l:" + lockFile + " EvtelioDeviceRedir.exe") {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false });
            try {
                var host = new BrokerHost.Client(Broker.Open(new TSocket("localhost", 9090)));
                // Shared under an empty token, the reply must still be a non-empty token.
                var token = host.ShareScannerDevices("", new List<TwIdentity> { new TwIdentity { ProductName = "Remote" } });
                Assert.NotEqual("", token);

                var twain = new TwainHost.Client(Broker.Open(new TNamedPipeClientTransport("BrokerPipeEndpoint")));
                var user = new TwUserId { SessionId = Process.GetCurrentProcess().SessionId };
                // The pipe client sees the scanner shared over TCP at index 0 under this process's
                // own session id, which links the two hosts.
                Assert.Equal("Remote", twain.GetIdentity(user, 0).ProductName);
            } finally {
                // kill sends SIGTERM by default. The wait below, bounded at 10 seconds, checks
                // that the service then actually exits.
                Process.Start("kill", process.Id.ToString()).WaitForExit();
            }
            Assert.True(process.WaitForExit(10000));
        }

        [Fact]
        public void InstallUtilRunsTheProjectInstaller()
        {
            var installUtil = Process.Start(new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe EvtelioDeviceRedir.exe") {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true });
            var output = installUtil.StandardOutput.ReadToEnd();
            installUtil.WaitForExit();

            Assert.Equal(0, installUtil.ExitCode);
            // The output must mention OnAfterInstall, showing that the project installer's hook
            // ran.
            Assert.Contains("OnAfterInstall", output);
        }

        [Fact]
        public void LogonMakesTheRedirectionAndTransfersTheSettings()
        {
            var id = Broker.NextSessionId();
            var name = "test-" + Guid.NewGuid();
            using (var machine = Registry.LocalMachine.CreateSubKey(settingsKey))
                machine.SetValue(name, "on");
            try {
                // Logon is sent twice for one id, and the asserts still expect the folder and the
                // setting, so a repeated logon must not fail.
                SessionChange(SessionChangeReason.SessionLogon, id);
                SessionChange(SessionChangeReason.SessionLogon, id);

                Assert.True(Directory.Exists(RedirectionFolder(id)));
                object value = null;
                // The setting may reach HKCU after OnSessionChange returns, so this polls up to 50
                // times, 100 ms apart, for about 5 seconds in all.
                for (var i = 0; i < 50 && value == null; i++, Thread.Sleep(100)) {
                    using (var user = Registry.CurrentUser.OpenSubKey(settingsKey))
                        value = user == null ? null : user.GetValue(name);
                }
                Assert.Equal("on", value);
            } finally {
                // Both hives are cleaned; DeleteValue with false does not throw when the value is
                // absent.
                using (var machine = Registry.LocalMachine.CreateSubKey(settingsKey))
                    machine.DeleteValue(name, false);
                using (var user = Registry.CurrentUser.CreateSubKey(settingsKey))
                    user.DeleteValue(name, false);
            }
        }

        [Fact]
        public async Task LogoffShutsTheSessionDownAndReleasesTheRedirection()
        {
            var id = Broker.NextSessionId();
            var session = broker.RegisterSession(id);
            SessionChange(SessionChangeReason.SessionLogon, id);
            // This call must still be pending when logoff arrives, which the 500 ms pause allows
            // for; it is then expected to return SHUTDOWN.
            var waiting = Task.Run(() => session.GetNextAction());
            Thread.Sleep(500);

            SessionChange(SessionChangeReason.SessionLogoff, id);

            Assert.Equal(ActionCode.SHUTDOWN, (await waiting).Code);
            // Logoff also unregisters the session and removes its redirection folder.
            Assert.Null(broker.FindSession(id));
            Assert.False(Directory.Exists(RedirectionFolder(id)));
        }
    }
}
