// Relay stand-in (a replacement for the device, not part of the program): start it, then connect
// the program to the serial port it names.
namespace RelayStandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using DeviceDataSet;
    using Setpoint;

    public static class Program
    {
        /// <summary>
        /// RelayStandIn LINK DEFINITION [id=310] [ver=100,0] [lock=CODE] [pass=P1,P2,P3]
        /// [extlock=TEXT] [extpass=T1,T2,T3]: links a
        /// new line as LINK (e.g. /dev/ttyS5) and answers as the relay whose setpoint definition
        /// file is DEFINITION, with that device id, firmware (VER words), communication access code
        /// (0: unlocked) and level passwords (9999: none asked); the M-3311A's extended ones are
        /// text (extlock: its text communication code, extpass: the text passwords, then enabled).
        /// </summary>
        public static void Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string> { { "id", "310" }, { "ver", "100,0" }, { "lock", "0" } };
            for (int i = 2; i < args.Length; i++) options[args[i].Split('=')[0]] = args[i].Split('=')[1];
            string[] version = options["ver"].Split(',');

            CSetpointsSet definition = new CSetpointsSet();
            CArchive.LoadSetpointsSetFromString(definition, File.ReadAllText(args[1]));
            Pty line = new Pty();
            Relay relay = new Relay(line, definition, int.Parse(options["id"]), int.Parse(version[0]), int.Parse(version[1]), int.Parse(options["lock"]));
            if (options.ContainsKey("pass"))
            {
                string[] pass = options["pass"].Split(',');
                for (int i = 0; i < 3; i++) relay.Registers[relay.Reg("ACCESS", "PASS" + (i + 1))] = int.Parse(pass[i]);
            }
            if (options.ContainsKey("extlock") || options.ContainsKey("extpass"))
                relay.SetExtendedAccess(options.ContainsKey("extlock") ? options["extlock"] : null,
                    (options.ContainsKey("extpass") ? options["extpass"] : "9999,9999,9999").Split(','));
            line.Link(args[0]);
            Console.WriteLine("Relay " + options["id"] + " on " + args[0] + " (" + line.SlavePath + ")");
            relay.Serve();
        }
    }
}
