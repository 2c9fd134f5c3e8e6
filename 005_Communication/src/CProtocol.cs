namespace Communication
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Register transfers. CModbusProtocol speaks Modbus RTU (station address, PDU, CRC-16), or,
    /// after EanbleMBAP(true), the Modbus TCP MBAP header in place of address and CRC.
    /// CAlvoliaProtocol: the relays' own ALVOLIA framing is not known, so it is a plain frame of
    /// this project's own: the RTU frame, plus function 0x41 that reads one block of a file
    /// (register, block number, length). The relay stand-in speaks the same.
    /// Registers are page &lt;&lt; 8 | point. Read = 0x03, write one = 0x06, write many = 0x10, and the
    /// value-less commands (reset, factory) = 0x05, coil ON at that register.
    /// </summary>
    public partial class CProtocol
    {
        // Error codes as CCommErrorHandler.ErrorCode numbers them.
        internal const int ERR_OPENCOMM = 0x01, ERR_DEVICEADDRESS = 0x02, ERR_RXTIMEOUT = 0x04, ERR_TXTIMEOUT = 0x05,
            ERR_DATALENGTH = 0x06, ERR_RECEIVEDDATA = 0x07, ERR_WRITERESPONSE = 0x09, ERR_CHECK = 0x0f,
            ERR_DATAADDRESS = 0x12, ERR_DATA = 0x13;

        private const int FC_READ = 0x03, FC_COMMAND = 0x05, FC_WRITE = 0x06, FC_WRITEMANY = 0x10, FC_READFILE = 0x41;

        private static readonly IntPtr[] m_ErrorMessages = new IntPtr[0x14];

        protected int m_LastError;
        private int m_TransactionId;

        public void BindConnection(CConnection connection)
        {
            m_pConnection = connection;
        }

        public int GetLimitCountForRead() => 125;

        /// <summary>
        /// The protocol's own error of the last transfer, else the connection's.
        /// </summary>
        public int GetLastError() => m_LastError != 0 ? m_LastError : m_pConnection?.m_LastError ?? ERR_OPENCOMM;

        public bool IsTimeout()
        {
            int error = GetLastError();
            return error == ERR_RXTIMEOUT || error == ERR_TXTIMEOUT;
        }

        public unsafe sbyte* GetLastErrorMessage()
        {
            int error = GetLastError();
            lock (m_ErrorMessages)
            {
                if (m_ErrorMessages[error] == IntPtr.Zero)
                    m_ErrorMessages[error] = Marshal.StringToHGlobalAnsi(ErrorText(error));
                return (sbyte*)m_ErrorMessages[error];
            }
        }

        public void ShowLastErrorMessage()
        {
            MessageBox.Show(ErrorText(GetLastError()), "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private static string ErrorText(int error)
        {
            switch (error)
            {
                case 0: return "No error.";
                case ERR_OPENCOMM: return "The communication port is not open.";
                case ERR_DEVICEADDRESS: return "The reply came from another device address.";
                case ERR_RXTIMEOUT: return "No reply from the device (receive time-out).";
                case ERR_TXTIMEOUT: return "The data could not be sent (send time-out).";
                case ERR_DATALENGTH: return "The reply has a wrong data length.";
                case ERR_WRITERESPONSE: return "The device did not confirm the write.";
                case ERR_CHECK: return "The reply failed its check (CRC).";
                case ERR_DATAADDRESS: return "The device refused the data address.";
                case ERR_DATA: return "The device refused the data value.";
                default: return "The device sent an unexpected reply.";
            }
        }

        public int ReadData(int register)
        {
            int[] value = new int[1];
            return ReadData(register, value, 0, 1) ? value[0] : -1;
        }

        public bool ReadData(int register, int[] data, int count) => ReadData(register, data, 0, count);

        /// <summary>
        /// Reads count words (0..65535) into data[start..], in requests of at most
        /// GetLimitCountForRead words.
        /// </summary>
        public bool ReadData(int register, int[] data, int start, int count)
        {
            for (int done = 0; done < count;)
            {
                int n = Math.Min(count - done, GetLimitCountForRead());
                byte[] reply = Exchange(Pdu(FC_READ, register + done, n, 0));
                if (reply == null) return false;
                if (reply[1] != 2 * n) return Fail(ERR_DATALENGTH);
                for (int i = 0; i < n; i++)
                    data[start + done + i] = reply[2 + 2 * i] << 8 | reply[3 + 2 * i];
                done += n;
            }
            return true;
        }

        public bool WriteData(int register, int value) => Exchange(Pdu(FC_WRITE, register, value & 0xFFFF, 0)) != null;

        public bool WriteData(int register, int[] data, int count)
        {
            byte[] pdu = Pdu(FC_WRITEMANY, register, count, 1 + 2 * count);
            pdu[5] = (byte)(2 * count);
            for (int i = 0; i < count; i++)
            {
                pdu[6 + 2 * i] = (byte)(data[i] >> 8);
                pdu[7 + 2 * i] = (byte)data[i];
            }
            return Exchange(pdu) != null;
        }

        /// <summary>
        /// A clear or reset command on the register.
        /// </summary>
        public bool ResetData(int register) => Exchange(Pdu(FC_COMMAND, register, 0xFF00, 0)) != null;

        /// <summary>
        /// A factory command (restart, firmware update, CT rating) on the register.
        /// </summary>
        public bool FactorySet(int register) => ResetData(register);

        /// <summary>
        /// Reads the registers' bytes, high byte first, into buffer[offset..].
        /// </summary>
        public bool ReadBlock(int register, byte[] buffer, int offset, int length)
        {
            int[] words = new int[(length + 1) / 2];
            if (!ReadData(register, words, 0, words.Length)) return false;
            for (int i = 0; i < length; i++)
                buffer[offset + i] = (byte)(i % 2 == 0 ? words[i / 2] >> 8 : words[i / 2]);
            return true;
        }

        public bool ReadBlock(int register, short[] buffer, int count)
        {
            int[] words = new int[count];
            if (!ReadData(register, words, 0, count)) return false;
            for (int i = 0; i < count; i++) buffer[i] = (short)words[i];
            return true;
        }

        /// <summary>
        /// Reads block blockNumber (length bytes) of the file behind fileRegister into
        /// buffer[offset..].
        /// </summary>
        public bool ReadFileBlock(int fileRegister, int blockNumber, byte[] buffer, int length, int offset)
        {
            byte[] pdu = Pdu(FC_READFILE, fileRegister, blockNumber, 1);
            pdu[5] = (byte)length;
            byte[] reply = Exchange(pdu);
            if (reply == null) return false;
            if (reply[1] != length) return Fail(ERR_DATALENGTH);
            Array.Copy(reply, 2, buffer, offset, length);
            return true;
        }

        private static byte[] Pdu(int function, int register, int value, int extra)
        {
            byte[] pdu = new byte[5 + extra];
            pdu[0] = (byte)function;
            pdu[1] = (byte)(register >> 8);
            pdu[2] = (byte)register;
            pdu[3] = (byte)(value >> 8);
            pdu[4] = (byte)value;
            return pdu;
        }

        /// <summary>
        /// Sends one request PDU and returns the reply's PDU, or null after the error was reported.
        /// </summary>
        private unsafe byte[] Exchange(byte[] pdu)
        {
            m_LastError = 0;
            bool mbap = this is CModbusProtocol && *(bool*)((byte*)_GetProtocol() + 30);
            int head = mbap ? 7 : 1;
            byte[] frame = new byte[head + pdu.Length + (mbap ? 0 : 2)];
            int id = ++m_TransactionId & 0xFFFF;
            if (mbap)
            {
                frame[0] = (byte)(id >> 8);
                frame[1] = (byte)id;
                frame[4] = (byte)((pdu.Length + 1) >> 8);
                frame[5] = (byte)(pdu.Length + 1);
            }
            frame[head - 1] = (byte)GetAddress();
            Array.Copy(pdu, 0, frame, head, pdu.Length);
            if (!mbap) PutCrc(frame, frame.Length - 2);

            // a late reply to an earlier request must not be taken for this one
            (m_pConnection as CSerialPort)?.ClearInputBuffer();
            // Sent straight to the connection: a write that goes out is no sign of the device, so
            // only the reply may report the link as recovered.
            if (!m_pConnection.Write(frame, frame.Length))
            {
                Fail(m_pConnection.m_LastError);
                return null;
            }

            byte[] reply = new byte[head + 260];
            if (!Receive(reply, 0, head + 2)) return null;
            int function = reply[head];
            int rest = mbap ? (reply[4] << 8 | reply[5]) - 3
                     : (function & 0x80) != 0 ? 2
                     : function == FC_READ || function == FC_READFILE ? reply[head + 1] + 2 : 5;
            if (rest < 0 || rest > 258)
            {
                Fail(ERR_DATALENGTH);
                return null;
            }
            if (!Receive(reply, head + 2, rest)) return null;
            int length = head + 2 + rest;

            int error = 0;
            if (!mbap && Crc(reply, length - 2) != (reply[length - 2] | reply[length - 1] << 8)) error = ERR_CHECK;
            else if (reply[head - 1] != (byte)GetAddress() || mbap && (reply[0] << 8 | reply[1]) != id) error = ERR_DEVICEADDRESS;
            else if ((function & 0x80) != 0)
                error = reply[head + 1] == 2 ? ERR_DATAADDRESS : reply[head + 1] == 3 ? ERR_DATA : ERR_RECEIVEDDATA;
            else if (function != pdu[0]) error = ERR_RECEIVEDDATA;
            else if (function != FC_READ && function != FC_READFILE)
            {
                // a write or command is answered with its own register and value (count)
                for (int i = 1; i < 5; i++)
                    if (reply[head + i] != pdu[i]) error = ERR_WRITERESPONSE;
            }
            if (error != 0)
            {
                Fail(error);
                return null;
            }

            CheckError(true);
            byte[] answer = new byte[length - head - (mbap ? 0 : 2)];
            Array.Copy(reply, head, answer, 0, answer.Length);
            return answer;
        }

        private bool Receive(byte[] reply, int offset, int length)
        {
            byte[] part = new byte[length];
            if (!ReceiveFromCommunication(part, length)) return false;
            Array.Copy(part, 0, reply, offset, length);
            return true;
        }

        /// <summary>
        /// Reports a protocol error the way a failed transfer is reported: events, then the
        /// exception when EnableException is on.
        /// </summary>
        private bool Fail(int error)
        {
            m_LastError = error;
            CheckError(false);
            if (m_bEnableException) throw new Exception(ErrorText(error));
            return false;
        }

        private static void PutCrc(byte[] frame, int length)
        {
            int crc = Crc(frame, length);
            frame[length] = (byte)crc;
            frame[length + 1] = (byte)(crc >> 8);
        }

        /// <summary>
        /// Modbus CRC-16: polynomial 0xA001, starting at 0xFFFF.
        /// </summary>
        private static int Crc(byte[] data, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}
