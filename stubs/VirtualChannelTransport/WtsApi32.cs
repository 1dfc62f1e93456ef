// Stand-in for the Windows Terminal Services API (wtsapi32), which this machine lacks: the token it
// hands out for a session is that of the user this process runs as.
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace VirtualChannelTransport
{
    public static class WtsApi32
    {
        public static bool WTSQueryUserToken(uint sessionId, out SafeTokenHandle token)
        {
            token = new SafeTokenHandle(WindowsIdentity.GetCurrent().Token);
            return true;
        }
    }

    /// <summary>Under Mono a token is the user's id, and root's is zero: every value is valid.</summary>
    public sealed class SafeTokenHandle : SafeHandle
    {
        public SafeTokenHandle(IntPtr token) : base(IntPtr.Zero, true)
        {
            SetHandle(token);
        }

        public override bool IsInvalid
        {
            get { return false; }
        }

        protected override bool ReleaseHandle()
        {
            return true;
        }
    }
}
