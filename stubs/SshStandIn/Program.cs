// SSH stand-in (a replacement for the device's SSH server, not part of the program): start it, then
// give the firmware tool its address.
namespace SshStandIn
{
    using System;
    using System.Net;

    public static class Program
    {
        /// <summary>
        /// SshStandIn ADDRESS HOME [PORT]: serves SSH on ADDRESS:PORT (22) with HOME as the device's /root.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 2 ? int.Parse(args[2]) : 22;
            Console.WriteLine("SSH device on " + args[0] + ":" + port + ", /root = " + args[1]);
            new SshDevice(args[1]).Serve(IPAddress.Parse(args[0]), port).Wait();
        }
    }
}
