// Device stand-in for the firmware tool (a replacement for the device, not part of the program):
// answers the tool's three-letter commands over TCP. A session starts with the handshake (RHS:
// SHR and an 8-byte challenge; ATH and the challenge DES-encrypted with the key: CFM). Files are
// kept in a folder, one file per id: PUT/PBK store one, GET/GBK read one, CLR empties one. GVS
// tells serial, version, build, CID and frequency option; GFS tells whether an upload waits to be
// taken into use (RDY) or not (RST); RST restarts the device (TSR, then the line drops).
namespace UpFWDevice
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;

    public class Device
    {
        private const int BlockLength = 1024;

        public readonly string Folder;
        public ushort Serial, Version, Build, Cid;
        public byte Frequency;
        public string Key = "CHANGEME";

        /// <summary>
        /// The id of the last file uploaded and not yet taken into use by a restart (-1: none).
        /// </summary>
        public int Waiting = -1;

        public Device(string folder, ushort serial, ushort version, ushort build)
        {
            Folder = folder;
            Directory.CreateDirectory(folder);
            Serial = serial;
            Version = version;
            Build = build;
        }

        public string FilePath(int id) => Path.Combine(Folder, id.ToString());

        /// <summary>
        /// Records a datalog as file id, if none is kept: 4 channels, 40 samples 1 ms apart of a
        /// 50 Hz system (see the tool's ComtradeBuild for the layout).
        /// </summary>
        public void RecordDatalog(int id)
        {
            if (File.Exists(FilePath(id))) return;
            string[] names = { "VA", "VB", "VC", "IA" };
            MemoryStream log = new MemoryStream();
            BinaryWriter w = new BinaryWriter(log);
            w.Write((ushort)names.Length);
            w.Write((ushort)40);
            w.Write((uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
            foreach (string name in names)
            {
                w.Write(Encoding.ASCII.GetBytes(name.PadRight(12, '\0')));
                w.Write(Encoding.ASCII.GetBytes((name[0] == 'V' ? "V" : "A").PadRight(4, '\0')));
            }
            for (int s = 0; s < 40; s++)
            {
                w.Write((uint)(s * 1000));
                for (int c = 0; c < names.Length; c++)
                    w.Write((short)((c < 3 ? 6350 : 500) * Math.Sin(2 * Math.PI * (50 * s / 1000.0 - c / 3.0))));
            }
            File.WriteAllBytes(FilePath(id), log.ToArray());
        }

        /// <summary>
        /// Listens on the address and port (0: a free one), answering each connection on its own
        /// thread; returns the port.
        /// </summary>
        public int Start(IPAddress address, int port)
        {
            TcpListener listener = new TcpListener(address, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() =>
                    {
                        try { Session(client); }
                        catch (SocketException) { } // the line dropped
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private void Session(TcpClient client)
        {
            using (client)
            {
                Socket socket = client.Client;
                byte[] challenge = null, data = null;
                int uploadId = 0, uploadBlock = 0, received = 0;
                bool authorized = false;
                byte[] command = new byte[3];
                while (Read(socket, command, 3))
                {
                    string name = Encoding.ASCII.GetString(command);
                    if (name == "RHS")
                    {
                        challenge = new byte[8];
                        new Random().NextBytes(challenge);
                        Send(socket, "SHR", challenge);
                        continue;
                    }
                    if (name == "ATH")
                    {
                        byte[] answer = new byte[8];
                        authorized = Read(socket, answer, 8) && challenge != null && answer.SequenceEqual(Encrypt(challenge));
                        Send(socket, authorized ? "CFM" : "ERR");
                        if (!authorized) return;
                        continue;
                    }
                    if (name == "ERR" || !authorized) return;
                    byte[] args = new byte[name == "PUT" ? 12 : name == "GET" || name == "CLR" ? 2 : name == "GBK" || name == "PBK" ? 4 : 0];
                    if (!Read(socket, args, args.Length)) return;
                    switch (name)
                    {
                        case "GVS":
                            Send(socket, "SER", BitConverter.GetBytes(Serial), Encoding.ASCII.GetBytes("VER"), BitConverter.GetBytes(Version),
                                Encoding.ASCII.GetBytes("BUI"), BitConverter.GetBytes(Build), Encoding.ASCII.GetBytes("CID"), BitConverter.GetBytes(Cid),
                                Encoding.ASCII.GetBytes("FRQ"), new[] { Frequency });
                            break;
                        case "GET":
                            string path = FilePath(BitConverter.ToUInt16(args, 0));
                            if (!File.Exists(path))
                            {
                                Send(socket, "ERR", new byte[10]);
                                break;
                            }
                            data = File.ReadAllBytes(path);
                            Send(socket, "CFM", BitConverter.GetBytes(data.Length), BitConverter.GetBytes((ushort)BlockLength),
                                BitConverter.GetBytes((data.Length + BlockLength - 1) / BlockLength));
                            break;
                        case "GBK":
                            int at = BitConverter.ToInt32(args, 0) * BlockLength;
                            if (data == null || at >= data.Length) return;
                            Send(socket, "", args, data.Skip(at).Take(BlockLength).ToArray());
                            break;
                        case "CLR":
                            string cleared = FilePath(BitConverter.ToUInt16(args, 0));
                            bool kept = File.Exists(cleared);
                            if (kept) File.WriteAllBytes(cleared, new byte[0]);
                            Send(socket, kept ? "CFM" : "ERR", new byte[10]);
                            break;
                        case "PUT":
                            uploadId = BitConverter.ToUInt16(args, 0);
                            data = new byte[BitConverter.ToUInt32(args, 2)];
                            uploadBlock = BitConverter.ToUInt16(args, 6);
                            received = 0;
                            Send(socket, "CFM");
                            break;
                        case "PBK":
                            int offset = BitConverter.ToInt32(args, 0) * uploadBlock;
                            int length = Math.Min(uploadBlock, data.Length - offset);
                            if (!Read(socket, data, length, offset)) return;
                            // a short last block may come padded to the full block length
                            byte[] padding = new byte[uploadBlock];
                            if (length < uploadBlock && socket.Poll(200000, SelectMode.SelectRead)) socket.Receive(padding, Math.Min(socket.Available, uploadBlock - length), SocketFlags.None);
                            if ((received += length) == data.Length)
                            {
                                File.WriteAllBytes(FilePath(uploadId), data);
                                Waiting = uploadId;
                                Console.WriteLine("stored file " + uploadId + ", " + data.Length + " bytes");
                            }
                            Send(socket, "CFM");
                            break;
                        case "GFS":
                            Send(socket, Waiting >= 0 ? "RDY" : "RST");
                            break;
                        case "RST":
                            Waiting = -1;
                            Send(socket, "TSR");
                            Console.WriteLine("restart");
                            return;
                        default:
                            Send(socket, "ERR");
                            break;
                    }
                }
            }
        }

        private byte[] Encrypt(byte[] challenge)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider { Mode = CipherMode.ECB, Padding = PaddingMode.None };
            des.Key = Encoding.ASCII.GetBytes(Key);
            return des.CreateEncryptor().TransformFinalBlock(challenge, 0, 8);
        }

        private static bool Read(Socket socket, byte[] buffer, int length, int offset = 0)
        {
            for (int n; length > 0; offset += n, length -= n)
                if ((n = socket.Receive(buffer, offset, length, SocketFlags.None)) <= 0) return false;
            return true;
        }

        // One answer in one write, as the tool reads most of them with a single read.
        private static void Send(Socket socket, string command, params byte[][] data)
        {
            socket.Send(Encoding.ASCII.GetBytes(command).Concat(data.SelectMany(d => d)).ToArray());
        }
    }
}
