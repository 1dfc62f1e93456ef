using Microsoft.Win32;
using System.Security.Principal;
using VirtualChannelTransport;

namespace Evtelio.DeviceRedir
{
    internal static class RegTools
    {
        private const string settingsKey = @"SOFTWARE\Evtelio\DeviceRedir";

        /// <summary>
        /// Copies each value of the machine's settings key into the same key of the token's user,
        /// writing while impersonating that user. Without machine settings nothing is written.
        /// </summary>
        public static void TransferToUserSession(SafeTokenHandle token)
        {
            using (var source = Registry.LocalMachine.OpenSubKey(settingsKey))
            {
                if (source == null)
                    return;

                using (new WindowsIdentity(token.DangerousGetHandle()).Impersonate())
                using (var target = Registry.CurrentUser.CreateSubKey(settingsKey))
                {
                    foreach (var name in source.GetValueNames())
                        target.SetValue(name, source.GetValue(name), source.GetValueKind(name));
                }
            }
        }
    }
}
