// Device stand-in for the firmware tool (a replacement for the device, not part of the program):
// start it, then give the tool its address and port.
namespace UpFWDevice
{
    using System;
    using System.Collections.Generic;
    using System.Net;

    public static class Program
    {
        /// <summary>
        /// UpFWDevice ADDRESS PORT FOLDER [serial=1234] [ver=100] [build=1] [cid=7] [frq=0] [log=3]
        /// [key=CHANGEME]: answers the tool on ADDRESS:PORT (0: a free port) as the device whose
        /// files are those in FOLDER, with that serial number, firmware version and build, CID
        /// number, frequency option, datalog file id and handshake key.
        /// </summary>
        public static void Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>
            {
                { "serial", "1234" }, { "ver", "100" }, { "build", "1" }, { "cid", "7" }, { "frq", "0" }, { "log", "3" }, { "key", "CHANGEME" }
            };
            for (int i = 3; i < args.Length; i++) options[args[i].Split('=')[0]] = args[i].Split('=')[1];
            Device device = new Device(args[2], ushort.Parse(options["serial"]), ushort.Parse(options["ver"]), ushort.Parse(options["build"]))
            {
                Cid = ushort.Parse(options["cid"]),
                Frequency = byte.Parse(options["frq"]),
                Key = options["key"]
            };
            device.RecordDatalog(ushort.Parse(options["log"]));
            int port = device.Start(IPAddress.Parse(args[0]), int.Parse(args[1]));
            Console.WriteLine("Device " + options["serial"] + " on " + args[0] + ":" + port + ", files in " + args[2]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
