using System.IO;

namespace UpFW.Classes
{
    /// <summary>
    /// The device the tool works with: its address, its serial number when known (the device
    /// must then report the same), and the firmware versions TCPtool reads from it.
    /// </summary>
    public class DeviceID
    {
        public string IPAddress { get; set; }
        public ushort? Serial { get; set; }
        public ushort version_Set { get; set; }
        public ushort build_Set { get; set; }
        public ushort fwbeforeUpdate { get; set; }
        public ushort buildb4Update { get; set; }
    }

    // The files the tool sends. Their formats are the device's business: they are sent as they are.

    /// <summary>
    /// A firmware file (.upd, .bot).
    /// </summary>
    public class updFile
    {
        public updFile(string fileName) { getBot = File.ReadAllBytes(fileName); }
        public byte[] getBot { get; }
    }

    /// <summary>
    /// A firmware package (.ppf).
    /// </summary>
    public class ppfFile
    {
        public ppfFile(string fileName) { getPPf = File.ReadAllBytes(fileName); }
        public byte[] getPPf { get; }
    }

    /// <summary>
    /// A UA or IPsec file, or the IEC 61850 package (.tar) sent over SSH.
    /// </summary>
    public class FileUpdate
    {
        public FileUpdate(string fileName) { Filename = fileName; getBot = File.ReadAllBytes(fileName); }
        public string Filename { get; }
        public byte[] getBot { get; }
    }

    /// <summary>
    /// A data package (dat-ppf).
    /// </summary>
    public class ppfDatfile
    {
        public ppfDatfile(string fileName) { getdatPPf = File.ReadAllBytes(fileName); }
        public byte[] getdatPPf { get; }
    }
}
