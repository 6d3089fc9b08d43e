// Stand-in for OpenNETCF.Threading.NamedMutex of the OpenNETCF Smart Device Framework (Windows CE),
// which is not to be had here. Mono has no cross-process named mutex, so the name is held by an
// advisory flock on a file named after it in the temp folder: the lock lasts while the holder
// lives and is released by Dispose or by the process ending.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace OpenNETCF.Threading
{
    public class NamedMutex : IDisposable
    {
        private const int LockExclusive = 2, LockNonBlocking = 4, OpenReadWriteCreate = 2 | 64;
        private readonly string _path;
        private int _fd = -1;

        public NamedMutex(bool initiallyOwned, string name)
        {
            _path = Path.Combine(Path.GetTempPath(), name + ".mutex");
            if (initiallyOwned)
                WaitOne(0, false);
        }

        /// <summary>True when this instance holds the name; a holder in any process makes it false.</summary>
        public bool WaitOne(int millisecondsTimeout, bool exitContext)
        {
            if (_fd >= 0)
                return true;
            var until = DateTime.Now.AddMilliseconds(millisecondsTimeout < 0 ? int.MaxValue : millisecondsTimeout);
            var fd = open(_path, OpenReadWriteCreate, Convert.ToInt32("666", 8));
            if (fd < 0)
                return false;
            while (flock(fd, LockExclusive | LockNonBlocking) != 0)
            {
                if (DateTime.Now >= until)
                {
                    close(fd);
                    return false;
                }
                System.Threading.Thread.Sleep(50);
            }
            _fd = fd;
            return true;
        }

        public void Dispose()
        {
            if (_fd < 0)
                return;
            close(_fd);
            _fd = -1;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags, int mode);

        [DllImport("libc")]
        private static extern int flock(int fd, int operation);

        [DllImport("libc")]
        private static extern int close(int fd);
    }
}
