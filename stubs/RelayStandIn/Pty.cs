// Relay stand-in (a replacement for the device, not part of the program): the pseudo-terminal
// whose other end the program opens as its serial port.
namespace RelayStandIn
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    public class Pty
    {
        private readonly int m_Master;

        /// <summary>
        /// The name of the end that the program opens.
        /// </summary>
        public readonly string SlavePath;

        public Pty()
        {
            m_Master = posix_openpt(O_RDWR | O_NOCTTY);
            if (m_Master < 0 || grantpt(m_Master) != 0 || unlockpt(m_Master) != 0)
                throw new IOException("no pseudo-terminal");
            SlavePath = Marshal.PtrToStringAnsi(ptsname(m_Master));
            // Held open, so that the line stays up while the program closes and reopens its end.
            int slave = open(SlavePath, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[60];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
        }

        /// <summary>
        /// Makes the line visible under a serial port name such as /dev/ttyS5.
        /// </summary>
        public void Link(string path)
        {
            unlink(path);
            if (symlink(SlavePath, path) != 0) throw new IOException("cannot link " + path);
        }

        /// <summary>
        /// Reads up to length bytes into buffer[offset..], waiting at most timeout ms (-1: no limit)
        /// for the first; 0 when nothing came.
        /// </summary>
        public unsafe int Read(byte[] buffer, int offset, int length, int timeout)
        {
            PollFd fd = new PollFd { fd = m_Master, events = 1 };
            int ready;
            while ((ready = poll(ref fd, 1, timeout)) < 0) { } // interrupted by a signal
            if (ready == 0) return 0;
            fixed (byte* p = buffer)
                return Math.Max(0, (int)read(m_Master, p + offset, (IntPtr)length));
        }

        public unsafe void Write(byte[] buffer, int length)
        {
            fixed (byte* p = buffer)
                write(m_Master, p, (IntPtr)length);
        }

        private const int O_RDWR = 2, O_NOCTTY = 0x100;

        private struct PollFd
        {
            public int fd;
            public short events, revents;
        }

        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int symlink(string target, string path);
        [DllImport("libc")] private static extern int unlink(string path);
        [DllImport("libc")] private static extern int poll(ref PollFd fd, uint count, int timeout);
        [DllImport("libc")] private static extern unsafe IntPtr read(int fd, byte* buffer, IntPtr count);
        [DllImport("libc")] private static extern unsafe IntPtr write(int fd, byte* buffer, IntPtr count);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
    }
}
