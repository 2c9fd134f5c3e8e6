// Relay stand-in (a replacement for the device, not part of the program): start it, then connect
// the program to the serial port it names.
namespace RelayStandIn
{
    using System;

    public static class Program
    {
        /// <summary>
        /// RelayStandIn LINK [REGISTER=VALUE ...]: links a new line as LINK (e.g. /dev/ttyS5) and
        /// answers for the registers given.
        /// </summary>
        public static void Main(string[] args)
        {
            Pty line = new Pty();
            line.Link(args[0]);
            Relay relay = new Relay(line);
            for (int i = 1; i < args.Length; i++)
            {
                string[] pair = args[i].Split('=');
                relay.Registers[int.Parse(pair[0])] = int.Parse(pair[1]);
            }
            Console.WriteLine("Relay on " + args[0] + " (" + line.SlavePath + ")");
            relay.Serve();
        }
    }
}
