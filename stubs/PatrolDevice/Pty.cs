// Stand-in for the handheld patrol reader: the pseudo-terminal it sits on (libc calls).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace PatrolDeviceStandIn
{
    /// <summary>
    /// A pseudo-terminal whose slave side is linked where Mono's SerialPort.GetPortNames looks
    /// (e.g. /dev/ttyUSB0). The stand-in reads and writes the master side and keeps the slave
    /// open itself, so the master stays usable while the program closes and reopens the port.
    /// </summary>
    class Pty
    {
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const int TCSANOW = 0;

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] private static extern int unlink(string path);

        private readonly int master;
        private readonly int slave;
        public string SlaveName { get; private set; }
        public string LinkPath { get; private set; }

        public Pty(string linkPath)
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                throw new IOException("cannot open a pseudo-terminal, errno " + Marshal.GetLastWin32Error());
            }
            SlaveName = Marshal.PtrToStringAnsi(ptsname(master));
            slave = open(SlaveName, O_RDWR | O_NOCTTY);
            if (slave < 0)
            {
                throw new IOException("cannot open " + SlaveName + ", errno " + Marshal.GetLastWin32Error());
            }
            // Raw mode: no echo, no line editing, no character translation.
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, TCSANOW, termios);
            LinkPath = linkPath;
            unlink(linkPath);
            if (symlink(SlaveName, linkPath) != 0)
            {
                throw new IOException("cannot link " + linkPath + " to " + SlaveName + ", errno " + Marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Blocks until bytes arrive from the program; returns how many.
        /// </summary>
        public int Read(byte[] buffer)
        {
            return (int)read(master, buffer, (IntPtr)buffer.Length);
        }

        public void Write(byte[] data)
        {
            int done = 0;
            while (done < data.Length)
            {
                byte[] rest = new byte[data.Length - done];
                Array.Copy(data, done, rest, 0, rest.Length);
                int n = (int)write(master, rest, (IntPtr)rest.Length);
                if (n <= 0)
                {
                    throw new IOException("write to " + SlaveName + " failed, errno " + Marshal.GetLastWin32Error());
                }
                done += n;
            }
        }

        public void Unlink()
        {
            unlink(LinkPath);
        }
    }
}
