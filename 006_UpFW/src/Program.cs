using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using UpFW.Classes;

[assembly: InternalsVisibleTo("Tests")]

namespace UpFW
{
    /// <summary>
    /// The start of the firmware upload tool: runs one job of TCPtool against one device on a
    /// BackgroundWorker and prints its progress and result.
    /// </summary>
    static class Program
    {
        private const string Usage =
            "UpFW ADDRESS PORT JOB [serial=N], JOB one of:\n" +
            "  upload FILE ID VER BUILD   firmware (.upd/.bot, or .ppf) as file ID, then verify that the device runs VER.BUILD\n" +
            "  file FILE ID               a UA/IPsec file as file ID (a .ppf goes as dat-ppf)\n" +
            "  tar FILE                   an IEC 61850 package, installed over SSH (port 22)\n" +
            "  version                    read serial, version and build\n" +
            "  get ID FILE                download the device's file ID (e.g. its CID)\n" +
            "  datalog ID FILE            download the datalog ID as a COMTRADE pair, then clear it";

        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine(Usage);
                return 2;
            }
            DeviceID device = new DeviceID { IPAddress = args[0] };
            string last = args[args.Length - 1];
            if (last.StartsWith("serial=")) device.Serial = ushort.Parse(last.Substring(7));
            int port = int.Parse(args[1]);

            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.ProgressChanged += (sender, e) => Console.WriteLine(e.ProgressPercentage + "%");
            worker.DoWork += (sender, e) => e.Result = Run(args, port, device, worker);
            int result = 0;
            ManualResetEvent finished = new ManualResetEvent(false);
            worker.RunWorkerCompleted += (sender, e) =>
            {
                if (e.Error != null) Console.WriteLine(e.Error.Message);
                else result = (int)e.Result;
                finished.Set();
            };
            worker.RunWorkerAsync();
            finished.WaitOne();
            bool done = result == 1 || result == 2 || result == 10;
            Console.WriteLine("Result " + result + (done ? " (done)" : " (failed)") + ", device firmware " + device.version_Set + "." + device.build_Set);
            return done ? 0 : 1;
        }

        private static int Run(string[] args, int port, DeviceID device, BackgroundWorker worker)
        {
            switch (args[2])
            {
                case "upload":
                    TCPtool update = new TCPtool(port, device, ushort.Parse(args[5]), ushort.Parse(args[6]), worker, false);
                    bool package = Path.GetExtension(args[3]).ToLower() == ".ppf";
                    int a = update.doUpdate(package ? null : new updFile(args[3]), package ? new ppfFile(args[3]) : null, int.Parse(args[4]));
                    return a > 0 ? update.verifyUpdate() : a;
                case "file":
                    bool dat = Path.GetExtension(args[3]).ToLower() == ".ppf";
                    return new TCPtool(port, device, worker).doUpdateUAandIPsec(dat ? null : new FileUpdate(args[3]), dat ? new ppfDatfile(args[3]) : null, int.Parse(args[4]));
                case "tar":
                    return new TCPtool(port, device, worker).UpdateTarFile(device, new FileUpdate(args[3]));
                case "version":
                    return new TCPtool(port, device, worker).GetVersionTxt_ppf();
                case "get":
                    return new TCPtool(port, device, worker).Get_CID(device, int.Parse(args[3]), args[4]);
                case "datalog":
                    TCPtool tool = new TCPtool(port, device, worker);
                    int r = tool.get_datalog(device, int.Parse(args[3]), args[4]);
                    if (r == 2) tool.sendconfirm();
                    return r;
            }
            Console.WriteLine(Usage);
            return 0;
        }
    }
}
