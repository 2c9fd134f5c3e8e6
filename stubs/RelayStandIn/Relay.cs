// Relay stand-in (a replacement for the device, not part of the program): answers the program's
// register requests on the line, in the frame that Communication's CProtocol speaks for both of
// its protocols (address, function, data, CRC-16 low byte first).
namespace RelayStandIn
{
    using System.Collections.Generic;

    public class Relay
    {
        /// <summary>
        /// The register map: a register that is not here is refused (exception 02).
        /// </summary>
        public readonly Dictionary<int, int> Registers = new Dictionary<int, int>();
        public int Address = 1;
        private readonly Pty m_Line;

        public Relay(Pty line)
        {
            m_Line = line;
        }

        /// <summary>
        /// Answers requests until the process ends; a frame for another address or with a bad CRC
        /// gets no answer, as on a real line.
        /// </summary>
        public void Serve()
        {
            byte[] frame = new byte[300];
            while (true)
            {
                int length = ReadFrame(frame);
                if (length == 0 || frame[0] != Address || Crc(frame, length) != 0) continue;
                byte[] reply = Answer(frame, length - 2);
                int crc = Crc(reply, reply.Length - 2);
                reply[reply.Length - 2] = (byte)crc;
                reply[reply.Length - 1] = (byte)(crc >> 8);
                m_Line.Write(reply, reply.Length);
            }
        }

        /// <summary>
        /// One request; its length follows from the function code. 0 when it breaks off.
        /// </summary>
        private int ReadFrame(byte[] frame)
        {
            if (m_Line.Read(frame, 0, 1, -1) == 0 || !ReadMore(frame, 1, 1)) return 0;
            switch (frame[1])
            {
                case 0x10: return ReadMore(frame, 2, 5) && ReadMore(frame, 7, frame[6] + 2) ? 9 + frame[6] : 0;
                case 0x41: return ReadMore(frame, 2, 7) ? 9 : 0;
                default: return ReadMore(frame, 2, 6) ? 8 : 0;
            }
        }

        private bool ReadMore(byte[] frame, int offset, int length)
        {
            for (int n; length > 0; offset += n, length -= n)
                if ((n = m_Line.Read(frame, offset, length, 200)) == 0) return false;
            return true;
        }

        private byte[] Answer(byte[] request, int length)
        {
            int function = request[1];
            int register = request[2] << 8 | request[3];
            int count = function == 0x03 || function == 0x10 ? request[4] << 8 | request[5] : 1;
            if (function != 0x03 && function != 0x05 && function != 0x06 && function != 0x10)
                return Exception(function, 1);
            for (int i = 0; i < count; i++)
                if (!Registers.ContainsKey(register + i)) return Exception(function, 2);

            if (function == 0x03)
            {
                byte[] reply = new byte[5 + 2 * count];
                reply[2] = (byte)(2 * count);
                for (int i = 0; i < count; i++)
                {
                    reply[3 + 2 * i] = (byte)(Registers[register + i] >> 8);
                    reply[4 + 2 * i] = (byte)Registers[register + i];
                }
                return Head(reply, request);
            }
            if (function == 0x06) Registers[register] = request[4] << 8 | request[5];
            if (function == 0x10)
                for (int i = 0; i < count; i++)
                    Registers[register + i] = request[7 + 2 * i] << 8 | request[8 + 2 * i];
            // writes and commands are answered with their own register and value (count)
            byte[] echo = Head(new byte[8], request);
            System.Array.Copy(request, 2, echo, 2, 4);
            return echo;
        }

        private byte[] Exception(int function, int code)
        {
            return new byte[] { (byte)Address, (byte)(function | 0x80), (byte)code, 0, 0 };
        }

        private static byte[] Head(byte[] reply, byte[] request)
        {
            reply[0] = request[0];
            reply[1] = request[1];
            return reply;
        }

        /// <summary>
        /// CRC-16 (0xA001, from 0xFFFF); over a frame with its CRC it gives 0.
        /// </summary>
        public static int Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (ushort)((crc >> 1) ^ ((crc & 1) * 0xA001));
            }
            return crc;
        }
    }
}
