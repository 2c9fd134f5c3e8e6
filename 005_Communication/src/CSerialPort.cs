namespace Communication
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;

    public partial class CConnection
    {
        /// <summary>
        /// Error of the last Read or Write, in CCommErrorHandler's numbers (0 = none): the protocol
        /// reports it when a transfer fails.
        /// </summary>
        internal int m_LastError;

        /// <summary>
        /// Reads exactly length bytes within the link's time-outs; a plain connection has no link.
        /// </summary>
        public virtual bool Read(byte[] buffer, int length)
        {
            m_LastError = CProtocol.ERR_OPENCOMM;
            return false;
        }

        public virtual bool Write(byte[] buffer, int length)
        {
            m_LastError = CProtocol.ERR_OPENCOMM;
            return false;
        }

        public virtual void Close() { }

        public virtual string Name => "";
    }

    /// <summary>
    /// Serial port through the C library's termios calls; Mono's SerialPort cannot open a
    /// pseudo-terminal. Time-outs follow the Win32 COMMTIMEOUTS the callers pass: a whole transfer
    /// may take multiplier * bytes + constant ms, and a read may pause at most interval ms between
    /// two bytes.
    /// </summary>
    public class CSerialPort : CConnection
    {
        private int m_Handle = -1;
        private string m_Name = "";
        private bool m_EchoCancel;
        private int m_Baud, m_DataBits, m_StopBits, m_Parity;
        private int m_ReadInterval, m_ReadMultiplier, m_ReadConstant = 1000;
        private int m_WriteMultiplier, m_WriteConstant = 1000;

        /// <summary>
        /// Allocates nothing: CModem and CUSB set their own native object.
        /// </summary>
        public CSerialPort() { }

        /// <summary>
        /// With echoCancel, every byte written is read back and dropped (an RS-485 line hears itself).
        /// </summary>
        public CSerialPort(bool echoCancel)
        {
            m_EchoCancel = echoCancel;
        }

        public override string Name => m_Name;

        /// <summary>
        /// Opens the port by its ASCII name, with or without the "\\.\" prefix; parity is 0 none,
        /// 1 even, 2 odd, stop bits 1 or 2.
        /// </summary>
        public bool Open(byte[] name, int baud, int dataBits, int stopBits, int parity)
        {
            Close();
            m_Name = Encoding.ASCII.GetString(name);
            if (m_Name.StartsWith(@"\\.\")) m_Name = m_Name.Substring(4);
            m_Baud = baud;
            m_DataBits = dataBits;
            m_StopBits = stopBits;
            m_Parity = parity;
            return Reopen() || Fail();
        }

        public override bool Reopen()
        {
            if (m_Handle >= 0) close(m_Handle);
            m_Handle = open(m_Name, O_RDWR | O_NOCTTY | O_NONBLOCK);
            return m_Handle >= 0 && SetSettings(m_Baud, m_DataBits, m_StopBits);
        }

        private bool Fail()
        {
            Close();
            m_LastError = CProtocol.ERR_OPENCOMM;
            return false;
        }

        public bool SetSettings(int baud, int dataBits, int stopBits)
        {
            byte[] termios = new byte[60];
            if (m_Handle < 0 || tcgetattr(m_Handle, termios) != 0) return false;
            cfmakeraw(termios);
            // c_cflag: CSIZE 0x30, CSTOPB 0x40, PARENB 0x100, PARODD 0x200, CREAD|CLOCAL 0x880
            int cflag = BitConverter.ToInt32(termios, 8) & ~0x370;
            cflag |= ((dataBits - 5) << 4) | 0x880 | (stopBits == 2 ? 0x40 : 0);
            cflag |= m_Parity == 1 ? 0x100 : m_Parity == 2 ? 0x300 : 0;
            BitConverter.GetBytes(cflag).CopyTo(termios, 8);
            if (cfsetspeed(termios, (uint)baud) != 0 || tcsetattr(m_Handle, 0, termios) != 0) return false;
            m_Baud = baud;
            m_DataBits = dataBits;
            m_StopBits = stopBits;
            return true;
        }

        public bool SetReadTimeOut(int interval, int multiplier, int constant)
        {
            m_ReadInterval = interval;
            m_ReadMultiplier = multiplier;
            m_ReadConstant = constant;
            return true;
        }

        public bool SetWriteTimeOut(int multiplier, int constant)
        {
            m_WriteMultiplier = multiplier;
            m_WriteConstant = constant;
            return true;
        }

        public int GetDataSizeInBuffer()
        {
            int count = 0;
            return m_Handle >= 0 && ioctl(m_Handle, (UIntPtr)FIONREAD, out count) == 0 ? count : 0;
        }

        public void ClearInputBuffer()
        {
            if (m_Handle >= 0) tcflush(m_Handle, 0);
        }

        public void ClearOutputBuffer()
        {
            if (m_Handle >= 0) tcflush(m_Handle, 1);
        }

        public override void Close()
        {
            if (m_Handle >= 0) close(m_Handle);
            m_Handle = -1;
        }

        public override bool Read(byte[] buffer, int length)
        {
            return Transfer(buffer, length, POLLIN, m_ReadMultiplier * length + m_ReadConstant, m_ReadInterval, CProtocol.ERR_RXTIMEOUT);
        }

        public override bool Write(byte[] buffer, int length)
        {
            if (!Transfer(buffer, length, POLLOUT, m_WriteMultiplier * length + m_WriteConstant, 0, CProtocol.ERR_TXTIMEOUT))
                return false;
            return !m_EchoCancel || Read(new byte[length], length);
        }

        /// <summary>
        /// Moves length bytes in one direction before the deadline; once a byte has come, interval
        /// (when not 0) bounds the wait for the next.
        /// </summary>
        private unsafe bool Transfer(byte[] buffer, int length, short events, int total, int interval, int timeoutError)
        {
            if (m_Handle < 0)
            {
                m_LastError = CProtocol.ERR_OPENCOMM;
                return false;
            }
            int deadline = Environment.TickCount + total;
            int done = 0;
            while (done < length)
            {
                int wait = deadline - Environment.TickCount;
                if (done > 0 && interval > 0) wait = Math.Min(wait, interval);
                PollFd fd = new PollFd { fd = m_Handle, events = events };
                int ready = wait < 0 ? 0 : poll(ref fd, 1, wait);
                if (ready == 0)
                {
                    m_LastError = timeoutError;
                    return false;
                }
                if (ready < 0) continue; // interrupted by a signal (the runtime's own)
                long n;
                fixed (byte* p = buffer)
                {
                    n = (long)(events == POLLIN ? read(m_Handle, p + done, (IntPtr)(length - done))
                                                : write(m_Handle, p + done, (IntPtr)(length - done)));
                }
                if (n > 0) done += (int)n;
                else Thread.Sleep(10); // the other end is gone: wait until the deadline
            }
            m_LastError = 0;
            return true;
        }

        private const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, FIONREAD = 0x541B;
        private const short POLLIN = 1, POLLOUT = 4;

        private struct PollFd
        {
            public int fd;
            public short events, revents;
        }

        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern unsafe IntPtr read(int fd, byte* buffer, IntPtr count);
        [DllImport("libc")] private static extern unsafe IntPtr write(int fd, byte* buffer, IntPtr count);
        [DllImport("libc")] private static extern int poll(ref PollFd fd, uint count, int timeout);
        [DllImport("libc")] private static extern int ioctl(int fd, UIntPtr request, out int value);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int cfsetspeed(byte[] termios, uint speed);
        [DllImport("libc")] private static extern int tcflush(int fd, int queue);
    }

    /// <summary>
    /// The code only tests a connection for this type; no Ethernet link is opened anywhere.
    /// </summary>
    public class CEthernet : CConnection { }
}
