using System;
using System.IO;

namespace Evtelio.DeviceRedir
{
    /// <summary>
    /// The session's redirected system folder, DeviceRedir/&lt;session id&gt; under the system temp
    /// folder: made on creation and deleted with its contents on Dispose.
    /// </summary>
    public class SysDirRedirection : IDisposable
    {
        private readonly string folder;

        public SysDirRedirection(int sessionId)
        {
            folder = Path.Combine(Path.GetTempPath(), "DeviceRedir", sessionId.ToString());
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
