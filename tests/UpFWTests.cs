using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using SshStandIn;
using UpFW;
using UpFW.Classes;
using Xunit;

public class UpFWTests : IDisposable
{
    private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "upfw-" + Guid.NewGuid().ToString("N"));
    private readonly UpFWDevice.Device m_Device;
    private readonly int m_Port;
    private readonly DeviceID m_ID = new DeviceID { IPAddress = "127.0.0.1", Serial = 1234 };
    private readonly BackgroundWorker m_Worker = new BackgroundWorker { WorkerReportsProgress = true };

    // A device stand-in on a free port, as the start program's user gives it.
    public UpFWTests()
    {
        m_Device = new UpFWDevice.Device(Path.Combine(m_Folder, "device"), 1234, 100, 1) { Cid = 7 };
        m_Port = m_Device.Start(IPAddress.Loopback, 0);
    }

    public void Dispose() => Directory.Delete(m_Folder, true);

    private TCPtool Tool() => new TCPtool(m_Port, m_ID, m_Worker);

    private string Sample(string name, int length)
    {
        byte[] bytes = new byte[length];
        new Random(length).NextBytes(bytes);
        string path = Path.Combine(m_Folder, name);
        File.WriteAllBytes(path, bytes);
        return path;
    }

    [Fact]
    public void FirmwareArrivesWholeAndIsVerified()
    {
        string firmware = Sample("firmware.upd", 3000); // a short last block
        TCPtool tool = new TCPtool(m_Port, m_ID, 100, 1, m_Worker, false);
        Assert.Equal(1, tool.doUpdate(new updFile(firmware), null, 1));
        Assert.Equal(File.ReadAllBytes(firmware), File.ReadAllBytes(m_Device.FilePath(1)));
        Assert.Equal(-1, m_Device.Waiting); // restarted into it
        Assert.Equal(2, tool.verifyUpdate());
    }

    [Fact]
    public void UAFileArrivesAndTheDeviceRestarts()
    {
        string file = Sample("ua.bin", 2500);
        Assert.Equal(2, Tool().doUpdateUAandIPsec(new FileUpdate(file), null, 6));
        Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(m_Device.FilePath(6)));
        Assert.Equal(-1, m_Device.Waiting);
    }

    [Fact]
    public void VersionIsRead()
    {
        m_Device.Version = 205;
        m_Device.Build = 3;
        Assert.Equal(10, Tool().GetVersionTxt_ppf());
        Assert.Equal(205, m_ID.version_Set);
        Assert.Equal(3, m_ID.build_Set);
    }

    [Fact]
    public void CidFileIsDownloaded()
    {
        string cid = Sample("device.cid", 2100);
        File.Copy(cid, m_Device.FilePath(5));
        string target = Path.Combine(m_Folder, "copy.cid");
        Assert.Equal(2, Tool().Get_CID(m_ID, 5, target));
        Assert.Equal(File.ReadAllBytes(cid), File.ReadAllBytes(target));
    }

    [Fact]
    public void DatalogBecomesComtradeAndIsCleared()
    {
        m_Device.RecordDatalog(3);
        TCPtool tool = Tool();
        string target = Path.Combine(m_Folder, "log.cfg");
        Assert.Equal(2, tool.get_datalog(m_ID, 3, target));
        tool.sendconfirm();
        string[] cfg = File.ReadAllLines(target);
        Assert.Equal("Serial 1234,CID 7 firmware 100.1,1999", cfg[0]);
        Assert.Equal("4,4A,0D", cfg[1]);
        Assert.StartsWith("1,VA,,,V,0.01,", cfg[2]);
        Assert.StartsWith("4,IA,,,A,0.01,", cfg[5]);
        Assert.Equal(40, File.ReadAllLines(Path.ChangeExtension(target, "dat")).Length);
        Assert.Empty(File.ReadAllBytes(m_Device.FilePath(3)));
    }

    [Fact]
    public void TruncatedDatalogIsRefused()
    {
        m_Device.RecordDatalog(3);
        byte[] log = File.ReadAllBytes(m_Device.FilePath(3));
        Array.Resize(ref log, log.Length - 2);
        File.WriteAllBytes(m_Device.FilePath(3), log);
        string target = Path.Combine(m_Folder, "log.cfg");
        Assert.Equal(3, Tool().get_datalog(m_ID, 3, target));
        Assert.False(File.Exists(target));
    }

    [Fact]
    public void PackageIsExtractedAndInstalledOverSsh()
    {
        string home = Path.Combine(m_Folder, "root");
        Task serving = new SshDevice(home).Serve(IPAddress.Loopback, 22);
        Assert.False(serving.IsFaulted, "port 22 is taken");
        File.WriteAllText(Path.Combine(m_Folder, "install.sh"), "#!/bin/sh\necho installed > installed.txt\n");
        Process.Start(new ProcessStartInfo("tar", "-cf package.tar install.sh") { WorkingDirectory = m_Folder, UseShellExecute = false }).WaitForExit();
        string package = Path.Combine(m_Folder, "package.tar");
        Assert.Equal(2, Tool().UpdateTarFile(m_ID, new FileUpdate(package)));
        Assert.Equal(File.ReadAllBytes(package), File.ReadAllBytes(Path.Combine(home, "iec61850pack.tar")));
        Assert.Equal("installed\n", File.ReadAllText(Path.Combine(home, "installed.txt")));
    }

    [Fact]
    public void WrongHandshakeKeyIsAFailure()
    {
        m_Device.Key = "OTHERKEY";
        Assert.Equal(-3, Tool().GetVersionTxt_ppf());
    }

    [Fact]
    public void OtherDeviceIsRefused()
    {
        m_ID.Serial = 999;
        Assert.Equal(-4, Tool().GetVersionTxt_ppf());
    }
}
