/*
 * Drives one networked device over a raw TCP command protocol: connect() opens the socket, answers
 * a DES-encrypted challenge and reads the device's serial, version and build, and every public
 * method except UpdateTarFile starts from it. Downloads go through ShakeHand and get_file, which
 * fetch a file block by block into rawDataArray for Get_CID to save or for get_datalog to pass on
 * with a 128-byte header; uploads go through put_file or put_file_UAandIPsec, then
 * finish_fw_update or finish_fw_update_ppf, which poll the device until it is ready and order its
 * restart. UpdateTarFile instead copies an archive over SCP and runs install commands over SSH.
 * The methods share the open stream ns, the retry counter localRetry, the success flag, the ex
 * field and the uploadFinished and firmwareUpdated flags, which change what connect checks on
 * later calls. Results are integer codes, negative for failure, and progress goes to the
 * BackgroundWorker as percentages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.IO;
using UpFW.Classes;

using System.Runtime.ExceptionServices;

using System.Windows.Forms;

using System.ComponentModel;
using System.Threading;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace UpFW
{
    /// <summary>
    /// An instance serves one device, and its connection, retry counter, success flag and
    /// downloaded data live in fields that each method overwrites, so calls on one instance must
    /// not overlap.
    /// </summary>
    class TCPtool
    {
        // to hold the password to use during encryption and decryption.
        private string passWord = "CHANGEME";
        /// <summary>
        /// Attempt budget shared by check_Ser, check_VerSer and both upload methods; each counts
        /// empty reads, wrong reply tags and exceptions against it through localRetry.
        /// </summary>
        private int totalTransRetry = 5;

        // Put 3 - retry for total communcation failure auto retry 3 times to have armstrong quality communcation

        private const int MAXTRY = 3;

        public delegate string filenameInfo(string ipaddress);

        private TcpClient server;
        /// <summary>
        /// Port number that connect passes to TcpClient together with IPadd.
        /// </summary>
        private int socket;
        /// <summary>
        /// Taken from the FRQ field of the GVS reply; keeps its earlier value when the reply has no
        /// such field, and get_datalog writes it into the header.
        /// </summary>
        private byte frequencyOpt;
        /// <summary>
        /// Stream of the current connection, replaced by each successful connect and used by every
        /// protocol method, so connect must have succeeded before any of them runs.
        /// </summary>
        private NetworkStream ns;

        /// <summary>
        /// Size of the header get_datalog builds; only its first ten bytes get values there, the
        /// rest stay zero.
        /// </summary>
        private int headerSize = 128;

        private string IPadd;

        /// <summary>
        /// DES transform for the connect handshake, rebuilt on every connect call.
        /// </summary>
        private DESCryptoServiceProvider cryptic;

        /// <summary>
        /// Set once an update has completed, or by the caller through the constructor; makes
        /// connect compare the device's version and build with newVer and newBuild.
        /// </summary>
        private bool firmwareUpdated;
        /// <summary>
        /// Set after an upload has been accepted; connect then skips its version read unless
        /// firmwareUpdated is also true.
        /// </summary>
        private bool uploadFinished;

        private DeviceID devID;
        /// <summary>
        /// Version and build read from the device by check_VerSer, low byte first in the GVS reply.
        /// </summary>
        private UInt16 oldVer;
        /// <summary>
        /// Version and build expected after the update; a newVer of zero makes connect check only
        /// the serial.
        /// </summary>
        private UInt16 newVer;
        private UInt16 oldBuild;
        private UInt16 newBuild;
        /// <summary>
        /// Value of the CID field of the GVS reply, or 0 when the reply lacks it; get_datalog puts
        /// it in the header and hands it to ComtradeBuild.
        /// </summary>
        private UInt16 dNum;

        private BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Instance fields rather than locals, shared by every retry loop, so each method resets
        /// localRetry and success before using them.
        /// </summary>
        int localRetry;
        bool success;

        /// <summary>
        /// Exception from the latest operation, kept for the caller; most public methods clear it
        /// before connecting, and the retry loops store only the exception from their first
        /// attempt.
        /// </summary>
        public Exception ex;

        /// <summary>
        /// File identifier sent in the GET and CLR requests; set by Get_CID and get_datalog, so
        /// sendconfirm uses whatever the last download set.
        /// </summary>
        private UInt16 File_Type;

        public bool IsFileEncrypted = false;

        /// <summary>
        /// Byte count announced by the device in the GET reply, and the size of rawDataArray.
        /// </summary>
        private int rawDataLenght;

        /// <summary>
        /// Downloaded file contents, filled by get_file and read by Get_CID and get_datalog
        /// afterwards.
        /// </summary>
        private Byte[] rawDataArray;

        private MemoryStream rawDataMemStream;

        /// <summary>
        /// DES key for Encrypt and Decrypt, which ShakeHand uses; separate from passWord, which
        /// serves connect.
        /// </summary>
        string m_SettingPassWord = "CHANGEME";


        /// <summary>
        /// Pieces of the header get_datalog builds; each is replaced by a BitConverter result
        /// before being copied into headerBytes.
        /// </summary>
        private byte[] serialNum;
        private byte[] cidNum;
        private byte[] versionNum;
        private byte[] buildNum;
        private byte[] frequencyDetails;
        byte[] headerBytes;

        /// <summary>
        /// Set while a file uploaded by doUpdateUAandIPsec is being finished; tells
        /// finish_fw_update_ppf to skip its initial 90-second wait.
        /// </summary>
        private bool UploadedDatPPfFile;

        /// <summary>
        /// Constructor. Stores the connection settings of the device.
        /// </summary>
        /// <param name="sock">The device socket number.</param>
        /// <param name="dID">The device to work with.</param>
        /// <param name="upVer">The version expected after the update.</param>
        /// <param name="upBuild">The build expected after the update.</param>
        /// <param name="backgroundWorker">The worker receiving the progress reports.</param>
        /// <param name="booleanStatus">Whether the firmware has already been updated.</param>
        public TCPtool(int sock, DeviceID dID, UInt16 upVer, UInt16 upBuild, BackgroundWorker backgroundWorker, bool booleanStatus)
        {
            IPadd = dID.IPAddress;
            socket = sock;
            firmwareUpdated = booleanStatus;
            uploadFinished = false;
            devID = dID;
            newVer = upVer;
            newBuild = upBuild;
            backgroundWorker1 = backgroundWorker;
        }

        /// <summary>
        /// Sets the expected version and build to 1, so connect, whose serial-only branch needs a
        /// newVer of 0, always takes the full serial and version read.
        /// </summary>
        public TCPtool(int sock, DeviceID devicID, BackgroundWorker backgroundworker_ppf)
        {
            IPadd = devicID.IPAddress;
            socket = sock;
            firmwareUpdated = false;
            uploadFinished = false;
            devID = devicID;
            newVer = 1;
            newBuild = 1;

            backgroundWorker1 = backgroundworker_ppf;
        }

        /// <returns>
        /// Error codes:
        /// -1  -> No connection to the device.
        /// -2  -> Handshake error
        /// -3  -> Handshake not confirmed by the device
        /// -4  -> Serial number different
        /// -7  -> Version read does not match
        /// Success codes:
        /// 1
        /// 2
        /// </returns>
        private int connect()
        {
            // The whole buffer is encrypted below, so its length also sets how much ciphertext is
            // produced, 2048 bytes.
            Byte[] buffer = new Byte[2048];
            String textBuffer;

            // Setup the encryptor and decryption
            cryptic = new DESCryptoServiceProvider();
            // ECB with zero padding encrypts each 8-byte block alone, so the token's ciphertext
            // depends only on the token and not on the bytes around it; the IV has no effect in
            // this mode.
            cryptic.Mode = CipherMode.ECB;
            cryptic.Padding = PaddingMode.Zeros;
            cryptic.Key = System.Text.Encoding.ASCII.GetBytes(passWord);
            cryptic.IV = System.Text.Encoding.ASCII.GetBytes(passWord);

            // Try to connect to the device.
            try
            {
                // Connects synchronously; a refused or unreachable host lands here as -1 with the
                // exception kept in ex.
                server = new TcpClient(IPadd, socket);
            }
            catch (Exception e)
            {

                ex = e;

                return -1;

            }
            System.Threading.Thread.Sleep(500);

            try
            {
                ns = server.GetStream();
                // A read or write that stalls for 15 seconds throws IOException, which the catch
                // blocks below turn into -1.
                ns.ReadTimeout = 15000;
                ns.WriteTimeout = 15000;
            }
            catch (Exception e)
            {
                ex = e;
                return -1;
            }

            try
            {
                ns.Write(System.Text.Encoding.ASCII.GetBytes("RHS"), 0, "RHS".Length);
            }
            catch (Exception e)
            {
                ex = e;
                return -1;
            }

            int bytes_read = 0;
            try
            {
                // Reads until at least 11 bytes are in: a 3-byte reply tag and the 8-byte token in
                // bytes 3 to 10. The tag is not examined here, unlike in ShakeHand, and a read of
                // zero means the peer closed, giving -2.
                while (bytes_read < 11)
                {
                    int r = ns.Read(buffer, bytes_read, buffer.Length - bytes_read);
                    if (r <= 0)
                    {
                        server.Close();
                        return -2;
                    }
                    bytes_read += r;
                }
            }
            catch (Exception e)
            {
                ex = e;
                server.Close();
                return -1;
            }

            // Copies 2045 bytes from offset 3, so the token plus the rest of the buffer is
            // encrypted; zero padding rounds this to 2048 bytes of ciphertext, and because ECB
            // works per block the first 8 output bytes are exactly the encrypted token.
            Byte[] passToEncrypt = new Byte[buffer.Length - 3];
            Array.Copy(buffer, 3, passToEncrypt, 0, passToEncrypt.Length);

            MemoryStream msEnc = new MemoryStream();
            CryptoStream csEnc = new CryptoStream(msEnc, cryptic.CreateEncryptor(), CryptoStreamMode.Write);

            csEnc.Write(passToEncrypt, 0, passToEncrypt.Length);
            csEnc.FlushFinalBlock();

            // Writes the ciphertext back from offset 3; only bytes 3 to 10, the encrypted token,
            // are sent below.
            Array.Copy(msEnc.ToArray(), 0, buffer, 3, (msEnc.ToArray().Length - 3));

            csEnc.Close();
            msEnc.Close();

            // The answer is the ATH tag followed by the 8 encrypted bytes, 11 bytes in all.
            Array.Copy(System.Text.Encoding.ASCII.GetBytes("ATH"), 0, buffer, 0, 3);
            ns.Write(buffer, 0, 11);

            bytes_read = 0;

            try
            {
                // Waits for a 3-byte confirmation; anything other than CFM is a refused handshake,
                // -3, which the calling retry loops do not retry.
                while (bytes_read < 3)
                {
                    int r = ns.Read(buffer, bytes_read, buffer.Length - bytes_read);
                    if (r <= 0)
                    {
                        server.Close();
                        return -1;
                    }
                    bytes_read += r;
                }
            }
            catch (Exception e)
            {
                ex = e;
                server.Close();
                return -1;
            }

            textBuffer = System.Text.Encoding.ASCII.GetString(buffer, 0, 3);

            if (textBuffer != "CFM")
            {
                server.Close();
                return -3;
            }
            else if (newVer != 0)
            {
                // Before any upload, serial, version and build are read through check_VerSer, and
                // on success the connection stays open for the caller's next commands.
                if (uploadFinished == false)
                {
                    int t = check_VerSer();

                    if (t > 0)
                    {
                        return t;
                    }
                    else
                    {
                        server.Close();
                        return t;
                    }
                }
                else
                {
                    // After an upload with firmwareUpdated set, the versions are compared and the
                    // connection closed, giving 2 on a match and -7 otherwise; with it unset, 1 is
                    // returned with the connection open and no version read, the state doUpdate
                    // and finish_fw_update_ppf reconnect in while finishing an update.
                    if (firmwareUpdated == true)
                    {
                        int t = check_VerSer();
                        server.Close();
                        if (t == 2)
                        {
                            return 2;
                        }
                        else
                        {
                            return -7;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            else
            {
                // With newVer zero only the serial is checked, and only when devID has one;
                // otherwise the handshake alone counts as success.
                if (devID.Serial != null)
                {
                    return check_Ser();
                }
                else
                {
                    return 1;
                }
            }
        }

        ///<exceptions>
        ///FormatException, Overflow
        /// 
        /// <returns>
        /// -1      -> Error
        /// -4      -> Serial number diferent
        /// 1       ->      Success  
        /// </returns>
        private int check_Ser()
        {
            UInt16 serial;
            Byte[] buffer = new Byte[2048];

            int bytes_read = 0;
            localRetry = 0;

            bytes_read = 0;
            success = false;

            // Each round sends GVS and waits for 15 bytes; empty reads, exceptions and a reply not
            // starting with SER use up the budget of totalTransRetry attempts, and a wrong tag
            // resends the request.
            while (localRetry < totalTransRetry)
            {
                ns.Write(System.Text.Encoding.ASCII.GetBytes("GVS"), 0, "GVS".Length);

                bytes_read = 0;
                try
                {
                    while ((bytes_read < 15) && (localRetry < totalTransRetry))
                    {

                        int r = ns.Read(buffer, bytes_read, buffer.Length - bytes_read);
                        if (r <= 0)
                        {
                            localRetry++;
                        }
                        bytes_read += r;
                    }
                }
                catch (Exception e)
                {
                    if (localRetry == 0)
                    {
                        ex = e;
                    }

                    localRetry++;
                }

                String strbuf = System.Text.Encoding.ASCII.GetString(buffer, 0, 3);
                if (strbuf != "SER")
                {
                    localRetry++;
                    continue;
                }

                // The serial sits low byte first in bytes 3 and 4: bytes 0x34 0x12 give
                // ToShort(0x12, 0x34) = 0x1234.
                serial = ToShort(buffer[4], buffer[3]);

                // A mismatch returns -4 at once, without using the remaining attempts, and connect
                // passes it on.
                if (serial != devID.Serial)
                {
                    return -4;
                }

                success = true;
                break;
            }

            // Budget used up without a valid reply: the connection is closed and -1 returned.
            if (!success)
            {
                server.Close();
                return -1;
            }

            return 1;
        }

        ///Exceptions:
        ///FormatExceptions
        /// 
        /// <returns>
        /// -1      -> Error
        /// -4      -> Serial number diferent
        /// 1       ->      Success  
        /// </returns>
        private int check_VerSer()
        {
            UInt16 serial;
            Byte[] buffer = new Byte[2048];

            int bytes_read = 0;
            localRetry = 0;

            bytes_read = 0;
            success = false;

            // Same request and retry scheme as check_Ser, but the 15 awaited bytes hold three
            // 5-byte fields, SER, VER and BUI, each a 3-letter tag followed by a 16-bit value, low
            // byte first.
            while (localRetry < totalTransRetry)
            {

                ns.Write(System.Text.Encoding.ASCII.GetBytes("GVS"), 0, "GVS".Length);

                bytes_read = 0;

                try
                {
                    while ((bytes_read < 15) && (localRetry < totalTransRetry))
                    {
                        int r = ns.Read(buffer, bytes_read, buffer.Length - bytes_read);
                        if (r <= 0)
                        {
                            localRetry++;
                        }
                        bytes_read += r;
                    }
                }
                catch (Exception e)
                {
                    if (localRetry == 0)
                    {
                        ex = e;
                    }
                    localRetry++;

                }



                String strbuf;
                // The serial is checked only when devID has one; with none, any serial in the
                // reply is accepted.
                if (devID.Serial != null)
                {
                    strbuf = System.Text.Encoding.ASCII.GetString(buffer, 0, 3);

                    if (strbuf != "SER")
                    {
                        localRetry++;
                        continue;
                    }

                    serial = ToShort(buffer[4], buffer[3]);
                    if (serial != devID.Serial)
                    {
                        return -4;
                    }
                }

                strbuf = System.Text.Encoding.ASCII.GetString(buffer, 5, 3);

                if (strbuf != "VER")
                {
                    localRetry++;
                    continue;
                }
                // Version comes from bytes 8 and 9, build from 13 and 14.
                oldVer = ToShort(buffer[9], buffer[8]);

                strbuf = System.Text.Encoding.ASCII.GetString(buffer, 10, 3);
                if (strbuf != "BUI")
                {
                    localRetry++;
                    continue;
                }
                oldBuild = ToShort(buffer[14], buffer[13]);



                // CID and FRQ lie after the 15 awaited bytes, so they are parsed only if they
                // arrived in the same reads; the buffer is new on each call and starts zeroed, so
                // a shorter reply fails both tag tests, setting dNum to 0 and leaving frequencyOpt
                // as it was.
                string cidString = System.Text.Encoding.ASCII.GetString(buffer, 15, 3);
                if (cidString == "CID")
                {
                    dNum = ToShort(buffer[19], buffer[18]);
                }
                else
                {
                    dNum = 0;
                }
                string freqString = System.Text.Encoding.ASCII.GetString(buffer, 20, 3);
                if (freqString == "FRQ")
                {
                    frequencyOpt = buffer[23];
                }

                success = true;
                break;
            }

            if (!success)
            {
                server.Close();
                return -1;
            }

            // Before an update the read values become the device's current and pre-update version
            // and build, which get_datalog later puts into its header; the result is 1 whether or
            // not they already equal the target.
            if (!firmwareUpdated)
            {
                devID.version_Set = oldVer;
                devID.build_Set = oldBuild;
                devID.fwbeforeUpdate = oldVer;
                devID.buildb4Update = oldBuild;

                if (oldVer == newVer && oldBuild == newBuild)
                    return 1;
                else
                    return 1;

            }
            else
            {
                // After an update the read values must match the target: with newVer 5 and
                // newBuild 12, a device reporting 5 and 12 gives 2 and the values are stored, one
                // reporting 5 and 11 gives -7.
                if (oldVer == newVer && oldBuild == newBuild)
                {
                    devID.version_Set = newVer;
                    devID.build_Set = newBuild;
                    return 2;
                }
                else
                    return -7;
            }
        }

        /// <summary>
        /// Connects up to MAXTRY times in a row without delay; with the usual settings connect
        /// records the device's version and build in devID. A refused handshake (-3) or a wrong
        /// serial (-4) ends at once, other failures are retried, and success closes the connection
        /// and returns 10.
        /// </summary>
        public int GetVersionTxt_ppf()
        {
            int a;

            int local_try = 0;

            ex = null;

            while (local_try < MAXTRY)
            {
                a = connect();
                if (a < 0)
                {
                    local_try++;
                    if ((a == -3) || (a == -4))
                    {
                        local_try = MAXTRY;
                        return a;
                    }
                    else if (local_try == MAXTRY)
                    {
                        return a;
                    }

                    continue;
                }

                if (a == 3)
                {
                    server.Close();
                    return a;
                }

                local_try = MAXTRY;
            }
            server.Close();
            return 10;
        }

        ///<returns>
        /// -1      -> No connection to device
        /// -3      -> Attempt to access device failed
        /// -4      -> Serial number different
        /// -5      -> File transfer error (or ShakeHand error)
        /// </returns>
        public int Get_CID(DeviceID device, int fileId, String File_name)
        {
            // Connects with the same retry rule as GetVersionTxt_ppf, downloads the file with id
            // fileId through get_file and writes its bytes unchanged to File_name, returning
            // get_file's 2 on success; any exception, such as one from the file write, gives 3.
            try
            {
                int a;
                int handle = 0;

                int local_try = 0;

                ex = null;

                while (local_try < MAXTRY)
                {
                    a = connect();
                    if (a < 0)
                    {
                        local_try++;
                        if ((a == -3) || (a == -4))
                        {
                            local_try = MAXTRY;
                            return a;
                        }
                        else if (local_try == MAXTRY)
                        {
                            return a;
                        }

                        continue;
                    }

                    if (a == 3)
                    {
                        server.Close();
                        return a;
                    }

                    local_try = MAXTRY;
                }

                // get_file sends this id in its GET request.
                File_Type = (UInt16)fileId;

                backgroundWorker1.ReportProgress(20, devID);

                if ((a = get_file()) > 0)
                {
                    if (a == 2)
                    {
                        backgroundWorker1.ReportProgress(80, devID);
                        handle = a;
                    }
                    else
                    {
                        handle = a;
                    }
                }
                else
                {
                    return a;
                }

                // Saving Waveform to user defined location...
                File.WriteAllBytes(File_name, rawDataArray);

                server.Close();

                return handle;
            }
            catch
            {
                return 3;
            }
        }


        ///<returns>
        /// -1      -> No connection to device
        /// -3      -> Attempt to access device failed
        /// -4      -> Serial number different
        /// -5      -> File transfer error (or ShakeHand error)
        /// </returns>
        public int get_datalog(DeviceID device, int fileId, String File_name)
        {

            // Same connect and download steps as Get_CID, but the data goes to ComtradeBuild
            // instead of straight to disk, together with a header describing the device.
            try
            {
                int a;
                int handle = 0;

                int local_try = 0;

                ex = null;

                while (local_try < MAXTRY)
                {
                    a = connect();
                    if (a < 0)
                    {
                        local_try++;
                        if ((a == -3) || (a == -4))
                        {
                            local_try = MAXTRY;
                            return a;
                        }
                        else if (local_try == MAXTRY)
                        {
                            return a;
                        }

                        continue;
                    }

                    if (a == 3)
                    {
                        server.Close();
                        return a;
                    }

                    local_try = MAXTRY;
                }

                serialNum = new byte[2];
                cidNum = new byte[2];
                versionNum = new byte[2];
                buildNum = new byte[2];
                frequencyDetails = new byte[1];
                headerBytes = new byte[headerSize];// 0 to 127 as 128 bytes.


                // BitConverter follows the machine's byte order, low byte first on x86 and x64:
                // serial in bytes 0-1, dNum in 2-3, pre-update version from the device argument in
                // 4-5, pre-update build from devID in 6-7.
                UInt16 deviceSerialNum = Convert.ToUInt16(device.Serial);

                serialNum = BitConverter.GetBytes(deviceSerialNum);
                cidNum = BitConverter.GetBytes(dNum);
                versionNum = BitConverter.GetBytes(device.fwbeforeUpdate);
                buildNum = BitConverter.GetBytes(devID.buildb4Update);
                // frequencyOpt is a byte, for which GetBytes resolves to its short overload, so
                // two bytes land at offsets 8 and 9: the frequency, then a zero.
                frequencyDetails = BitConverter.GetBytes(frequencyOpt);


                serialNum.CopyTo(headerBytes, 0);
                cidNum.CopyTo(headerBytes, 2);
                versionNum.CopyTo(headerBytes, 4);
                buildNum.CopyTo(headerBytes, 6);
                frequencyDetails.CopyTo(headerBytes, 8);

                File_Type = (UInt16)fileId;

                backgroundWorker1.ReportProgress(20, devID);

                if ((a = get_file()) > 0)
                {
                    if (a == 2)
                    {
                        backgroundWorker1.ReportProgress(80, devID);
                        handle = a;
                    }
                    else
                    {
                        handle = a;
                    }
                }
                else
                {
                    return a;
                }

                // get_file has already closed the socket on success; the data now lives only in
                // rawDataArray.
                server.Close();

                ComtradeBuild b = new ComtradeBuild(File_name);
                b.SetControlID(cidNum);
                // Output is written only when funcDlogCorrupted returns true, and false gives 3; a
                // false from CreateDatFile skips CreateComtrade but still returns the download
                // code.
                if (b.funcDlogCorrupted(rawDataArray))
                {
                    if (true == b.CreateDatFile(rawDataArray))
                    {
                        b.CreateComtrade(headerBytes, rawDataLenght);

                    }
                }
                else
                {
                    return 3;
                }


                return handle;
            }
            catch
            {
                return 3;
            }

        }

        /// <summary>
        /// Writes the ASCII text at the start of buffer and returns the same array so it can be
        /// passed straight to Write; the rest of the buffer is untouched, and the array must be at
        /// least as long as the text.
        /// </summary>
        protected Byte[] CommandToBuffer(String text, Byte[] buffer)
        {
            System.Text.Encoding.ASCII.GetBytes(text, 0, text.Length, buffer, 0);
            return buffer;
        }

        /// <summary>
        /// Reads the 3-byte reply tag that callers compare with the tags they expect.
        /// </summary>
        protected String ToCommand(Byte[] buffer)
        {
            return System.Text.Encoding.ASCII.GetString(buffer, 0, 3);
        }

        protected void SendErrorCommand()
        {
            ns.Write(System.Text.Encoding.ASCII.GetBytes("ERR"), 0, 3);
        }

        /// <summary>
        /// DES in ECB mode with zero padding under m_SettingPassWord: 8 input bytes give exactly
        /// one 8-byte block, since zero padding adds nothing to input that is already a multiple of
        /// 8.
        /// </summary>
        protected Byte[] Encrypt(Byte[] password, int start, int length)
        {
            MemoryStream ms = new MemoryStream();

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.Zeros;

            des.Key = System.Text.Encoding.ASCII.GetBytes(m_SettingPassWord);
            des.IV = System.Text.Encoding.ASCII.GetBytes(m_SettingPassWord);

            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            BinaryWriter bw = new BinaryWriter(cs);

            bw.Write(password, start, length);
            // Closing the writer closes the CryptoStream, which flushes the final block into ms;
            // ToArray still works afterwards on the closed MemoryStream.
            bw.Close();

            cs.Close();
            Byte[] encrypted = ms.ToArray();

            ms.Close();
            return encrypted;
        }

        /// <summary>
        /// Reverse of Encrypt over count bytes from index; returns a count-byte array, or null when
        /// anything throws.
        /// </summary>
        protected Byte[] Decrypt(Byte[] buffer, Int32 index, Int32 count)
        {
            try
            {
                MemoryStream ms = new MemoryStream(buffer, index, count);

                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.Zeros;

                des.Key = System.Text.Encoding.ASCII.GetBytes(m_SettingPassWord);
                des.IV = System.Text.Encoding.ASCII.GetBytes(m_SettingPassWord);

                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Read);
                BinaryReader br = new BinaryReader(cs);

                Byte[] buffer1 = new Byte[count];
                br.Read(buffer1, 0, count);

                br.Close();

                cs.Close();

                ms.Close();

                return buffer1;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Repeats the RHS, ATH, CFM handshake on the already open stream, this time under
        /// m_SettingPassWord and with stricter reads: each reply must arrive whole in one Read, and
        /// the challenge must carry the SHR tag. Any mismatch sends ERR and returns false.
        /// </summary>
        protected bool ShakeHand()
        {

            try
            {
                Byte[] buf = new Byte[16];

                // Send Request Handshake
                ns.Write(CommandToBuffer("RHS", buf), 0, 3);

                // Expects 11 bytes: the SHR tag plus the 8-byte token at offsets 3 to 10.
                Int32 bytes_read = ns.Read(buf, 0, 11);
                if (bytes_read != 11)
                {
                    SendErrorCommand();
                    return false;
                }

                if (ToCommand(buf) != "SHR")
                {
                    SendErrorCommand();
                    return false;
                }

                // Encrypts only the token, giving the 8 bytes sent after ATH.
                Byte[] enPass = Encrypt(buf, 3, 8);

                Decrypt(enPass, 0, 8);

                CommandToBuffer("ATH", buf);
                for (int i = 0; i < 8; i++) buf[i + 3] = enPass[i];

                // Send Answer Handshake
                ns.Write(buf, 0, 11);

                bytes_read = ns.Read(buf, 0, 3);
                if (bytes_read != 3)
                {
                    SendErrorCommand();
                    return false;
                }
                if (ToCommand(buf) != "CFM")
                {
                    SendErrorCommand();
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The message box gets the exception; the catch variable hides the ex field, so
                // that field is not set here.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lets the catch below also receive corrupted-state exceptions such as access violations,
        /// which .NET Framework otherwise keeps from catch blocks.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void sendconfirm()
        {
            // Reconnects up to five times, five seconds apart, then sends CLR with File_Type and
            // counts a CFM reply as success, closing the connection either way. When all five
            // connects fail the code still goes on to the send, and any exception from it only
            // shows a message box.
            try
            {
                int a;
                int local_try = 0;
                while (local_try < 5)
                {
                    a = connect();
                    if (a < 0)
                    {
                        if (local_try < 5)
                        {
                            Thread.Sleep(5000);
                            local_try++;
                        }

                        continue;
                    }
                    else
                    {
                        local_try = 5;
                    }

                }


                Byte[] buffer = new Byte[7];
                CommandToBuffer("CLR", buffer);

                unsafe
                {
                    // Writes File_Type into bytes 3 and 4 in the machine's byte order, low byte
                    // first on x86 and x64; fixed pins the array so the pointer stays valid.
                    fixed (Byte* p = &buffer[0])
                    {
                        *((UInt16*)(p + 3)) = File_Type;
                    }
                }

                // Five bytes go out, the tag and the 2-byte id; the last two bytes of the 7-byte
                // array are not sent.
                ns.Write(buffer, 0, 5);

                Byte[] buffer2 = new Byte[13];
                // One Read of up to 13 bytes, of which only the first three are compared.
                ns.Read(buffer2, 0, 13);
                if (ToCommand(buffer2) != "CFM")
                {
                    success = false;
                }
                else
                {
                    success = true;
                }

                if (!success)
                {
                    server.Close();
                }

                server.Close();

            }
            catch
            {
                MessageBox.Show("CLR_DLOG_ERR");
            }

        }

        [HandleProcessCorruptedStateExceptions]
        private int get_file()
        {
            try
            {
                // Needs the open connection from connect and repeats the handshake on it before
                // GET; a handshake failure gives -5.
                if (!ShakeHand()) return -5;

                Byte[] buffer = new Byte[7];
                CommandToBuffer("GET", buffer);

                unsafe
                {
                    fixed (Byte* p = &buffer[0])
                    {
                        *((UInt16*)(p + 3)) = File_Type;
                    }
                }

                ns.Write(buffer, 0, 5);

                Byte[] buffer2 = new Byte[13];
                // The CFM reply must arrive as one 13-byte read: tag, UInt32 total size at offset
                // 3, UInt16 block length at 7 and UInt32 block count at 9.
                int bytes_read = ns.Read(buffer2, 0, 13);

                if (bytes_read != 13 || ToCommand(buffer2) != "CFM")
                {
                    success = false;
                }
                else
                {
                    success = true;
                }

                if (!success)
                {
                    server.Close();
                    return -5;
                }

                backgroundWorker1.ReportProgress(30, devID);

                Int32 buflen;

                UInt16 blkLen;

                UInt32 transfer_size, iterations;

                unsafe
                {
                    fixed (Byte* p = &buffer2[0])
                    {
                        // Unaligned pointer reads in the machine's byte order, little-endian on
                        // x86 and x64.
                        transfer_size = *((UInt32*)(p + 3));
                        blkLen = *((UInt16*)(p + 7));
                        iterations = *((UInt32*)(p + 9));
                    }
                }

                rawDataLenght = (int)transfer_size;

                // The array is sized to the announced total and filled in place through a
                // fixed-size MemoryStream; a write past its end throws, which the outer catch
                // turns into -1.
                rawDataArray = new Byte[rawDataLenght];

                rawDataMemStream = new MemoryStream(rawDataArray);

                BinaryWriter bw;

                bw = new BinaryWriter(rawDataMemStream);

                // Each block reply carries 4 leading bytes before the data, so the receive buffer
                // is blkLen + 4; those bytes are skipped, not checked.
                Byte[] buffer21 = new Byte[blkLen + 4];

                for (UInt32 u = 0; u < iterations; u++)
                {
                    // Reports 60% on the middle block: block 1 of 3, or block 2 of 4.
                    if (u == (iterations / 2))
                    {
                        backgroundWorker1.ReportProgress(60, devID);
                    }

                    // GBK request: tag plus the UInt32 block index in bytes 3 to 6, 7 bytes in
                    // all, with up to 3 tries per block.
                    CommandToBuffer("GBK", buffer);
                    unsafe
                    {
                        fixed (Byte* p = &buffer[0])
                        {
                            *((UInt32*)(p + 3)) = u;
                        }
                    }

                    success = false;
                    for (int t = 0; t < 3; t++)
                    {
                        ns.Write(buffer, 0, 7);
                        bytes_read = ns.Read(buffer21, 0, buffer21.Length);

                        // The last block may be short, so any non-empty read is accepted and only
                        // the remainder is copied: total 2500, block length 1024 and 3 blocks give
                        // 2500 - 2 × 1024 = 452 bytes from offset 4.
                        if (u == (iterations - 1))
                        // last iteration
                        {
                            if (bytes_read == 0)
                            {
                                continue;
                            }
                            else
                            {
                                bw.Write(buffer21, 4, (int)(transfer_size - ((iterations - 1) * blkLen)));
                                success = true;
                                break;
                            }
                        }

                        // Every other block must arrive whole in a single Read; a shorter read
                        // counts as a failed try and the request is sent again.
                        if (bytes_read != buffer21.Length)
                        {
                            continue;
                        }
                        else
                        {
                            bw.Write(buffer21, 4, blkLen);
                            success = true;
                            break;
                        }
                    }

                    // Three failed tries on one block abandon the transfer with -5; the bytes
                    // written so far stay in rawDataArray.
                    if (!success)
                    {
                        bw.Flush();
                        bw.Close();
                        server.Close();
                        return -5;
                    }
                }

                bw.Flush();
                bw.Close();

                // The connection is closed on success, so callers must reconnect before any
                // further command.
                server.Close();

                return 2;

            }
            catch { return -1; }
        }

        /// <summary>
        /// Uploads the update file's getBot when file is given, otherwise the ppf file's getPPf. A
        /// PUT header announces the size, fixed 1024-byte PBK blocks follow, each confirmed by CFM,
        /// and the connection is closed at the end, so doUpdate reconnects before finishing.
        /// </summary>
        private int put_file(updFile file, ppfFile ppfFile, int file_id)
        {

            int handle;
            uint lenBytes, iterations;

            UInt16 blkLen = 1024;

            Byte[] fileBuffer;
            Byte[] buffer = new Byte[2048];
            Byte[] buffer2 = new Byte[2048];


            if (file == null)
            {
                fileBuffer = ppfFile.getPPf;
            }
            else
            {
                fileBuffer = file.getBot;
            }

            lenBytes = (uint)fileBuffer.Length;
            // Ceiling division: 2500 bytes give (1023 + 2500) / 1024 = 3 blocks, 2048 bytes give
            // 2.
            iterations = (uint)((((uint)blkLen - 1) + ((uint)lenBytes)) / blkLen);

            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            // 15-byte PUT header with every multi-byte field written low byte first by explicit
            // shifts, so the order does not depend on the machine: tag, file id (2), total length
            // (4), block length (2), block count (4).
            Array.Copy(asciiEncoding.GetBytes("PUT"), buffer2, 3);
            buffer2[3] = (Byte)file_id;
            buffer2[4] = (Byte)(file_id >> 8);
            buffer2[5] = (Byte)lenBytes;
            buffer2[6] = (Byte)(lenBytes >> 8);
            buffer2[7] = (Byte)(lenBytes >> 16);
            buffer2[8] = (Byte)(lenBytes >> 24);
            buffer2[9] = (Byte)blkLen;
            buffer2[10] = (Byte)(blkLen >> 8);
            buffer2[11] = (Byte)iterations;
            buffer2[12] = (Byte)(iterations >> 8);
            buffer2[13] = (Byte)(iterations >> 16);
            buffer2[14] = (Byte)(iterations >> 24);

            localRetry = 0;

            handle = 0;

            success = false;

            // Sends the header until a CFM arrives; empty reads, other tags and exceptions each
            // use one of totalTransRetry attempts, and once the budget runs out the upload stops
            // with -5.
            while (localRetry < totalTransRetry)
            {
                try
                {
                    ns.Write(buffer2, 0, 15);

                    handle = 0;

                    while ((handle < 3) && (localRetry < totalTransRetry))
                    {
                        int r;
                        if ((r = ns.Read(buffer, handle, buffer.Length - handle)) <= 0)
                        {
                            localRetry++;
                        }
                        handle += r;

                        // The tag is checked only when the running count lands exactly on 3.
                        if (handle == 3)
                        {
                            String strbuf = asciiEncoding.GetString(buffer, 0, 3);
                            if (strbuf != "CFM")
                            {
                                localRetry++;
                            }
                            else
                            {
                                success = true;
                            }
                        }
                    }

                    if (success)
                    {
                        break;
                    }
                }
                catch (Exception e)
                {
                    if (localRetry == 0)
                    {
                        ex = e;
                    }

                    localRetry++;
                }
            }

            if (!success)
            {
                server.Close();
                return -5;
            }

            backgroundWorker1.ReportProgress(40, devID);

            for (uint i = 0; i < iterations; i++)
            {
                try
                {
                    // PBK block: tag, UInt32 index low byte first, then the data from offset 7.
                    Array.Copy(asciiEncoding.GetBytes("PBK"), buffer2, 3);
                    buffer2[3] = (Byte)i;
                    buffer2[4] = (Byte)(i >> 8);
                    buffer2[5] = (Byte)(i >> 16);
                    buffer2[6] = (Byte)(i >> 24);
                    // lenBytes counts what is still unsent: for 2500 bytes it goes 2500, 1476,
                    // 452, and the third block copies the last 452.
                    if (lenBytes > blkLen)
                    {
                        Array.Copy(fileBuffer, i * blkLen, buffer2, 7, blkLen);
                        lenBytes -= blkLen;
                    }
                    else
                    {
                        Array.Copy(fileBuffer, i * blkLen, buffer2, 7, lenBytes);
                    }

                    localRetry = 0;

                    handle = 0;

                    success = false;

                    while (localRetry < totalTransRetry)
                    {
                        // Every block goes out at the full 1031 bytes; after a short last block,
                        // the payload bytes past the copied data still hold data of the previous
                        // block, and the true length was sent in the PUT header.
                        ns.Write(buffer2, 0, blkLen + 7);

                        handle = 0;

                        try
                        {
                            while ((handle < 3) && (localRetry < totalTransRetry))
                            {
                                int r;
                                if ((r = ns.Read(buffer, handle, buffer.Length - handle)) <= 0)
                                {
                                    localRetry++;
                                }
                                handle += r;

                                if (handle == 3)
                                {
                                    String strbuf = asciiEncoding.GetString(buffer, 0, 3);
                                    if (strbuf != "CFM")
                                    {
                                        localRetry++;
                                    }
                                    else
                                    {
                                        success = true;
                                    }
                                }
                            }

                            if (success)
                            {
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            if (localRetry == 0)
                            {
                                ex = e;
                            }

                            localRetry++;
                        }
                    }

                    if (!success)
                    {
                        server.Close();
                        return -5;
                    }
                }
                catch
                {
                    return -1;
                }
            }

             server.Close();

            return 1;
        }

        /// <summary>
        /// Same PUT and PBK exchange as put_file, with the sources chosen the other way round:
        /// file.getBot when file is given, otherwise datfile.getdatPPf. The last block is sent at
        /// its true size, the connection stays open afterwards, and after the header no block write
        /// is guarded, so a failing write leaves this method as an exception.
        /// </summary>
        private int put_file_UAandIPsec(FileUpdate file, ppfDatfile datfile, int file_id)
        {
            int handle, loopCount = 0;
            uint lenBytes, iterations;

            UInt16 blkLen = 1024;

           Byte[] buffer = new Byte[2048];
            Byte[] buffer2 = new Byte[2048];

            byte[] fileBuffer;

            if (file != null)
            {
                fileBuffer = file.getBot;
            }
            else
            {
                fileBuffer = datfile.getdatPPf;
            }

            lenBytes = (uint)fileBuffer.Length;
            iterations = (uint)((((uint)blkLen - 1) + ((uint)lenBytes)) / blkLen);

            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            Array.Copy(asciiEncoding.GetBytes("PUT"), buffer2, 3);
            buffer2[3] = (Byte)file_id;
            buffer2[4] = (Byte)(file_id >> 8);
            buffer2[5] = (Byte)lenBytes;
            buffer2[6] = (Byte)(lenBytes >> 8);
            buffer2[7] = (Byte)(lenBytes >> 16);
            buffer2[8] = (Byte)(lenBytes >> 24);
            buffer2[9] = (Byte)blkLen;
            buffer2[10] = (Byte)(blkLen >> 8);
            buffer2[11] = (Byte)iterations;
            buffer2[12] = (Byte)(iterations >> 8);
            buffer2[13] = (Byte)(iterations >> 16);
            buffer2[14] = (Byte)(iterations >> 24);

            localRetry = 0;

            handle = 0;

            success = false;

            while (localRetry < totalTransRetry)
            {
                try
                {
                    ns.Write(buffer2, 0, 15);

                    handle = 0;

                    while ((handle < 3) && (localRetry < totalTransRetry))
                    {
                        int r;
                        if ((r = ns.Read(buffer, handle, buffer.Length - handle)) <= 0)
                        {
                            localRetry++;
                        }
                        handle += r;

                        if (handle == 3)
                        {
                            String strbuf = asciiEncoding.GetString(buffer, 0, 3);
                            if (strbuf != "CFM")
                            {
                                localRetry++;
                            }
                            else
                            {
                                success = true;
                            }
                        }
                    }

                    if (success)
                    {
                        break;
                    }
                }
                catch (Exception e)
                {
                    if (localRetry == 0)
                    {
                        ex = e;
                    }

                    localRetry++;
                }
            }

            if (!success)
            {
                server.Close();
                return -5;
            }

            backgroundWorker1.ReportProgress(40, devID);

            for (uint i = 0; i < iterations; i++)
            {
                Array.Copy(asciiEncoding.GetBytes("PBK"), buffer2, 3);
                buffer2[3] = (Byte)i;
                buffer2[4] = (Byte)(i >> 8);
                buffer2[5] = (Byte)(i >> 16);
                buffer2[6] = (Byte)(i >> 24);
                if (lenBytes > blkLen)
                {
                    Array.Copy(fileBuffer, i * blkLen, buffer2, 7, blkLen);
                    lenBytes -= blkLen;
                }
                else
                {
                    Array.Copy(fileBuffer, i * blkLen, buffer2, 7, lenBytes);
                    loopCount++;
                }

                localRetry = 0;

                handle = 0;

                success = false;

                while (localRetry < totalTransRetry)
                {
                    // The last block is sent as 7 + remainder bytes: for 2500 bytes lenBytes is
                    // 452 by then, so 459 bytes go out; for 2048 bytes it is 1024, giving the full
                    // 1031.
                    if (i == (iterations - 1))
                    {
                        ns.Write(buffer2, 0, (int)lenBytes + 7);
                        handle = 0;
                    }
                    else
                    {
                        ns.Write(buffer2, 0, blkLen + 7);
                        handle = 0;
                    }

                    try
                    {
                        while ((handle < 3) && (localRetry < totalTransRetry))
                        {
                            int r;
                            if ((r = ns.Read(buffer, handle, buffer.Length - handle)) <= 0)
                            {
                                localRetry++;
                            }
                            handle += r;

                            if (handle == 3)
                            {
                                String strbuf = asciiEncoding.GetString(buffer, 0, 3);
                                if (strbuf != "CFM")
                                {
                                    localRetry++;
                                }
                                else
                                {
                                    success = true;
                                }
                            }
                        }

                        if (success)
                        {
                            break;
                        }
                    }
                    catch (Exception e)
                    {
                        if (localRetry == 0)
                        {
                            ex = e;
                        }

                        localRetry++;
                    }
                }

                if (!success)
                {
                    server.Close();
                    return -5;
                }
            }

            return 1;
        }

        // Finish firmware upgrade
        private int finish_fw_update_ppf()
        {
            // Waits for the device to finish installing: after a 90-second pause, skipped when
            // UploadedDatPPfFile is set, it reconnects up to 20 times a second apart, polls with
            // GFS, and on RDY orders a restart with RST and expects TSR.
            Byte[] buffer = new Byte[2048];
            String strbuf = "";
            int handle;
            int local_counter = 0;
            int new_con_ret = 0;
            bool success_con = false;
            if (!UploadedDatPPfFile)
            {
                Thread.Sleep(90000);
            }
            while (!success_con)
            {
                // uploadFinished is already true here, so with firmwareUpdated still false connect
                // returns 1 after the handshake without reading the version, leaving the stream
                // open for GFS.
                new_con_ret = connect();
                if (new_con_ret >= 0)
                {
                    success_con = true;
                    backgroundWorker1.ReportProgress(65, devID);
                }
                // A device that is not back after 20 more tries fails the update, as below.
                else if (++local_counter == 20) return new_con_ret;
                else { Thread.Sleep(1000); }       
            }

           while (true)
            {
                local_counter = 0;
                // One poll round sends GFS up to three times until a BSY, RDY or RST reply
                // arrives. The counter rises on empty reads and on other tags, so three unknown
                // replies end the round and lead to -6 from the final test, and an empty read once
                // the count is 3 gives -1.
                while (local_counter < 3)
                {

                Array.Copy(System.Text.Encoding.ASCII.GetBytes("GFS"), buffer, 3);
                ns.Write(buffer, 0, 3);

                Array.Clear(buffer, 0, buffer.Length);
                handle = 0;
                try
                {
                    while (handle < 3)
                    {
                        int r;
                        if ((r = ns.Read(buffer, handle, buffer.Length - handle)) <= 0)
                        {
                            if (local_counter == 3)
                            {
                                server.Close();
                                return -1;
                            }
                            else
                            {
                                local_counter++;
                            }

                        }
                        handle += r;

                        if (handle == 3)
                        {
                            strbuf = System.Text.Encoding.ASCII.GetString(buffer, 0, 3);
                            if ((strbuf != "BSY") && (strbuf != "RDY") && (strbuf != "RST"))
                            {
                                if (local_counter == 3)
                                {
                                    server.Close();
                                    return -6;
                                }
                                else
                                {
                                    local_counter++;

                                }
                            }
                            else
                            {
                                local_counter = 3;
                            }
                        }
                    }
                }
                catch
                {
                    // A read that throws, for example on the 15-second timeout, closes the socket
                    // and reconnects up to 20 times a second apart; failing that, connect's code
                    // is returned, otherwise the poll resumes.
                    server.Close();

                    int i = 0;
                    while (i < 20)
                    {
                        new_con_ret = connect();
                        if (new_con_ret >= 0)
                        {
                            i = 20;
                        }
                        else
                        {
                            Thread.Sleep(1000);
                            i++;
                        }
                    }
                    if (new_con_ret < 0)
                    {
                        return new_con_ret;
                    }
                }
                }

                // BSY repeats the poll after a second, with no overall limit; RDY and RST end it,
                // and only RDY leads to the restart request, RST giving -6.
                if (strbuf == "BSY")
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    break;
                }
            }

            if (strbuf == "RDY")
            {
                // RST must be answered by TSR for success; an empty read or another tag closes the
                // connection and gives -1.
                Array.Copy(System.Text.Encoding.ASCII.GetBytes("RST"), buffer, 3);
                ns.Write(buffer, 0, 3);
                handle = 0;
                try
                {
                    while (handle < 3)
                    {
                        int r;
                        if ((r = ns.Read(buffer, handle, buffer.Length - handle)) <= 0)
                        {

                            server.Close();
                            return -1;

                        }
                        handle += r;

                        if (handle == 3)
                        {
                            strbuf = System.Text.Encoding.ASCII.GetString(buffer, 0, 3);
                            if (strbuf != "TSR")
                            {
                                server.Close();
                                return -1;
                            }
                            else
                            {
                                return 1;

                            }
                        }
                    }
                }
                catch
                {
                    server.Close();
                    return -1;
                }
                return 1;

            }
            else
                return -6;
        }

        // Finish firmware upgrade
        private int finish_fw_update()
        {
            // Same GFS poll and RST request as finish_fw_update_ppf, on the connection the caller
            // has just opened, but with no initial wait and no reconnection: any read exception
            // closes the socket and returns -1.
            Byte[] buffer = new Byte[2048];
            String strbuf = "";
            int handle;

            while (true)
            {
                byte localCounter = 0;
                while (localCounter < 3)
                {
                    Array.Copy(System.Text.Encoding.ASCII.GetBytes("GFS"), buffer, 3);
                    ns.Write(buffer, 0, 3);

                    Array.Clear(buffer, 0, buffer.Length);
                    handle = 0;
                    try
                    {


                        while (handle < 3)
                        {
                            int r;
                            if ((r = ns.Read(buffer, handle, buffer.Length - handle)) <= 0)
                            {
                                if (localCounter == 3)
                                {
                                    server.Close();
                                    return -1;
                                }
                                else
                                {
                                    localCounter++;
                                }
                            }
                            handle += r;

                            if (handle == 3)
                            {
                                strbuf = System.Text.Encoding.ASCII.GetString(buffer, 0, 3);
                                if ((strbuf != "BSY") && (strbuf != "RDY") && (strbuf != "RST"))
                                {
                                    if (localCounter == 3)
                                    {
                                        server.Close();
                                        return -6;
                                    }
                                    else
                                    {
                                        localCounter++;
                                    }
                                }
                                else
                                {
                                    localCounter = 3;
                                }
                            }
                        }
                    }
                    catch
                    {
                        server.Close();
                        return -1;
                    }
                }

                if (strbuf == "BSY")
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    break;
                }
            }

            if (strbuf == "RDY")
            {
                Array.Copy(System.Text.Encoding.ASCII.GetBytes("RST"), buffer, 3);
                ns.Write(buffer, 0, 3);
                handle = 0;
                try
                {
                    while (handle < 3)
                    {
                        int r;
                        if ((r = ns.Read(buffer, handle, buffer.Length - handle)) <= 0)
                        {

                            server.Close();
                            return -1;

                        }
                        handle += r;

                        if (handle == 3)
                        {
                            strbuf = System.Text.Encoding.ASCII.GetString(buffer, 0, 3);
                            if (strbuf != "TSR")
                            {
                                server.Close();
                                return -1;
                            }
                            else
                            {
                                return 1;
                            }
                        }
                    }

                }
                catch
                {
                    server.Close();
                    return -1;
                }

                return 1;
            }
            else
                return -6;

        }



        // shifting bytes about
        private static UInt16 ToShort(Byte a, Byte b)
        {
            // a is the high byte, so ToShort(0x12, 0x34) = 0x1234; callers pass the later buffer
            // byte first to read low-byte-first values.
            return (UInt16)((a << 8) + b);
        }

        ///<exceptions>
        ///	ArgumentException				Argument is a null reference (Nothing in Visual Basic)
        ///	ArgumentOutOfRangeException		fileStream has a negative length.
        ///   IOException						An I/O error occurred while writing to the stream.
        ///   NotSupportedException			Stream is closed. May occur if user tries to upload
        ///       after a failed or unfinished upload.
        ///   ObjectDisposedException			The stream is closed.
        ///</exceptions>
        public int doUpdate(updFile file, ppfFile ppfFile, int fileID)
        {
            // Connects up to three times, then uploads with put_file, which closes the connection.
            // Without an update file, finish_fw_update_ppf reconnects and polls; with one, connect
            // is retried here up to five times, five seconds apart, before finish_fw_update polls.
            int a;

            int local_try = 0;

            ex = null;

            while (local_try < 3)
            {
                a = connect();
                if (a < 0)
                {
                    local_try++;
                    if ((a == -3) || (a == -4))
                    {
                        local_try = 3;
                        return a;
                    }
                    else if (local_try == 3)
                    {
                        return a;
                    }

                    continue;
                }

                if (a == 3)
                {
                    server.Close();
                    return a;
                }

                local_try = 3;
            }

            backgroundWorker1.ReportProgress(30, devID);

            if (file == null)
            {
                if ((a = put_file(file, ppfFile, fileID)) > 0)
                {
                    backgroundWorker1.ReportProgress(60, devID);
                    // Setting uploadFinished makes the next connect skip the version read, which
                    // the reconnect below depends on.
                    uploadFinished = true;
                }
                else
                {
                    return a;
                }

                backgroundWorker1.ReportProgress(50, devID);

                if ((a = finish_fw_update_ppf()) < 0)
                {
                    server.Close();
                    return a;
                }

                backgroundWorker1.ReportProgress(80, devID);
                server.Close();
                // From here on connect compares the device's version and build with the target, as
                // verifyUpdate does.
                firmwareUpdated = true;

                return 1;
            }
            else
            {
                if ((a = put_file(file, ppfFile, fileID)) > 0)
                {
                    backgroundWorker1.ReportProgress(60, devID);
                    uploadFinished = true;
                }
                else
                {
                    return a;
                }

                local_try = 0;
                while (local_try < 5)
                {
                    a = connect();
                    if (a < 0)
                    {
                        if (local_try < 5)
                        {
                            Thread.Sleep(5000);
                            local_try++;
                        }

                        continue;
                    }
                    else
                    {
                        local_try = 5;
                    }
                }

                // All five reconnects failed, so the last connect code is returned.
                if (a < 0)
                {
                    return a;
                }

                backgroundWorker1.ReportProgress(70, devID);

                if ((a = finish_fw_update()) < 0)
                {
                    server.Close();
                    return a;
                }

                backgroundWorker1.ReportProgress(80, devID);
                server.Close();
                firmwareUpdated = true;


                return 1;
            }
        }

        /// <summary>
        /// Sends RST and reads one reply of up to 3 bytes; the reply is compared with TSR, but the
        /// result is 2 on every path, exceptions included, and the caller ignores it.
        /// </summary>
        private int SendRebootCommand()
        {
            byte[] buffer = new byte[3];
            byte[] buffer2 = new byte[3];
            ASCIIEncoding ascii = new ASCIIEncoding();

            Array.Copy(ascii.GetBytes("RST"), buffer2, 3);
            success = false;
            try
            {
                ns.Write(buffer2, 0, 3);
                ns.Read(buffer, 0, buffer.Length);
                String strbuf = ascii.GetString(buffer, 0, 3);
                if (strbuf != "TSR")
                {
                    return 2;
                }
                else
                {
                    return 2;
                }
            }
            catch (Exception)
            {
                return 2;
            }
        }



        /// <summary>
        /// Connects as doUpdate does, then uploads with put_file_UAandIPsec. With a file, the
        /// upload alone completes the call, followed by RST for file ids 6 and 10000; without one,
        /// the ppf data goes up under id 20000 and finish_fw_update_ppf polls and restarts the
        /// device before a 55-second wait. Both successful paths return 2.
        /// </summary>
        public int doUpdateUAandIPsec(FileUpdate file, ppfDatfile ppf_datFile, int fileID)
        {
            int a;

            int local_try = 0;

            ex = null;

            while (local_try < 3)
            {
                a = connect();
                if (a < 0)
                {
                    local_try++;
                    if ((a == -3) || (a == -4))
                    {
                        local_try = 3;
                        return a;
                    }
                    else if (local_try == 3)
                    {
                        return a;
                    }

                    continue;
                }

                if (a == 3)
                {
                    server.Close();
                    return a;
                }

                local_try = 3;
            }

            backgroundWorker1.ReportProgress(30, devID);

            if (file != null)
            {
                if ((a = put_file_UAandIPsec(file, ppf_datFile, fileID)) > 0)
                {
                    backgroundWorker1.ReportProgress(60, devID);
                    if ((fileID == 6) || (fileID == 10000))
                    {
                        SendRebootCommand();
                    }
                    uploadFinished = true;
                    return 2;
                }
                else
                {
                    return a;
                }
            }
            else
            {
                if ((a = put_file_UAandIPsec(file, ppf_datFile, 20000)) > 0)
                {
                    uploadFinished = true;
                    // Tells finish_fw_update_ppf to skip its 90-second wait; cleared again once
                    // finishing has succeeded.
                    UploadedDatPPfFile = true;
                }
                else
                {
                    return a;
                }

                backgroundWorker1.ReportProgress(60, devID);

                if ((a = finish_fw_update_ppf()) < 0)
                {
                    server.Close();
                    return a;
                }

                backgroundWorker1.ReportProgress(80, devID);
                server.Close();
                UploadedDatPPfFile = false;
                Thread.Sleep(55000);
                return 2;
            }
        }

        /// <summary>
        /// Up to three connects, 20 seconds apart after each failure, returning the last result.
        /// After doUpdate has set both uploadFinished and firmwareUpdated, connect gives 2 when the
        /// device reports the expected version and build and -7 when not, and -7 is retried like
        /// any other failure.
        /// </summary>
        public int verifyUpdate()
        {

            int local_try = 0;
            int a=0;
            while (local_try != 3)
            {
                backgroundWorker1.ReportProgress(90, devID);

                a = connect();
                if (a > 0)
                {
                    local_try = 3;
                }
                else
                {
                    local_try++;
                    Thread.Sleep(20000);
                }

            }

            return a;
        }

        /// <summary>
        /// Installs an archive over SSH instead of the TCP protocol: uploads file.Filename by SCP
        /// to a fixed remote path, then, if the upload reported completion, extracts it, runs its
        /// install script and reboots the device.
        /// </summary>
        public int UpdateTarFile(DeviceID device, FileUpdate file)
        {
            int a = -1;
            int local_try = 0;

            ex = null;
            PasswordAuthenticationMethod pswdAuthentification = null;
            ConnectionInfo conInfo = null;
            SshClient conUpload = null;
            ScpClient uploadSession = null;
            FileStream filestream = null;
            try
            {

                // Creating the clients does not contact the device, and a constructor that throws
                // goes to the catch below, so the loop ends after its first pass with the progress
                // handler attached.
                while (local_try < 3)
                {
                    if (conInfo == null)
                    {
                        pswdAuthentification = new PasswordAuthenticationMethod("root", "CHANGE_ME");
                        conInfo = new ConnectionInfo(device.IPAddress, 22, "root", pswdAuthentification);
                        if (conInfo != null)
                        {
                            conUpload = new SshClient(conInfo);
                        }
                        uploadSession = new ScpClient(device.IPAddress, 22, "root", "CHANGE_ME");

                        local_try++;
                    }

                    if ((conInfo != null) && (conUpload != null) && (uploadSession != null))
                    {
                        // Upload progress set
                        uploadSession.Uploading += new EventHandler<Renci.SshNet.Common.ScpUploadEventArgs>(scpsession_Uploading);
                        break;
                    }
                    else if (local_try == 3)
                    {
                        a = -3;
                        filestream = null;
                        uploadSession = null;
                        conInfo = null;
                        return a;
                    }
                }

                backgroundWorker1.ReportProgress(30, devID);

                    if (file != null)
                    {
                        // A missing file throws here and ends in the catch with -1.
                        filestream = new FileStream(file.Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                        if (filestream != null)
                        {
                            backgroundWorker1.ReportProgress(60, devID);

                            if (uploadSession != null)
                            {
                                uploadSession.Connect();
                                // ShellQuote makes the library quote the remote path for the
                                // server's shell when it issues the SCP command.
                                uploadSession.RemotePathTransformation = RemotePathTransformation.ShellQuote;
                                uploadSession.Upload(filestream, "/root/iec61850pack.tar");
                            }

                            // Connection extract tarfile.
                            if (uploadFinished)
                            {
                                // uploadFinished is set by scpsession_Uploading when the last
                                // progress event shows every byte sent; without it the install
                                // steps are skipped and the method returns -1.
                                SshCommand extractTarCmmd, executeCmmd, executeScriptCmmd, resetCmmd;
                                if (conUpload != null)
                                {
                                    conUpload.Connect();

                                        // Each command runs in its own channel, so relative names
                                        // resolve from the login directory every time; the
                                        // commands run in order, and their exit status is only
                                        // printed, not checked.
                                        using (extractTarCmmd = conUpload.CreateCommand("tar -xvf iec61850pack.tar"))
                                        {
                                            extractTarCmmd.Execute();
                                            Console.WriteLine("Command>" + extractTarCmmd.CommandText);
                                            Console.WriteLine("Return Value = {0}", extractTarCmmd.ExitStatus);
                                        }

                                           using (executeCmmd = conUpload.CreateCommand("chmod +x install.sh"))
                                            {
                                                executeCmmd.Execute();
                                                Console.WriteLine("Command>" + executeCmmd.CommandText);
                                                Console.WriteLine("Return Value = {0}", executeCmmd.ExitStatus);
                                            }

                                            using (executeScriptCmmd = conUpload.CreateCommand("./install.sh"))
                                            {
                                                executeScriptCmmd.Execute();
                                                Console.WriteLine("Command>" + executeScriptCmmd.CommandText);
                                                Console.WriteLine("Return Value = {0}", executeScriptCmmd.ExitStatus);
                                            }

                                            using (resetCmmd = conUpload.CreateCommand("shutdown -r"))
                                            {
                                                resetCmmd.Execute();
                                                Console.WriteLine("Command>" + resetCmmd.CommandText);
                                                Console.WriteLine("Return Value = {0}", resetCmmd.ExitStatus);
                                            }
                                    conUpload.Disconnect();
                                }

                                filestream.Close();
                                filestream = null;
                                uploadSession.Disconnect();
                                uploadSession.Dispose();
                                conInfo = null;

                                UploadedDatPPfFile = false;
                                // Pauses 55 seconds after the reboot command before reporting
                                // success with 2.
                                Thread.Sleep(55000);
                                return 2;
                            }



                        }
                        else
                        {
                            filestream.Close();
                            filestream = null;

                            uploadSession.Dispose();
                            conInfo = null;
                            uploadSession = null;

                            uploadFinished = false;
                            UploadedDatPPfFile = false;
                            a = -4;
                            return a;
                        }
                    }
                    else
                    {

                        // File to upload not found.
                        if (filestream != null)
                        {
                            filestream.Close();
                        }
                        filestream = null;

                        uploadSession.Dispose();
                        conInfo = null;
                        uploadSession = null;
                        uploadFinished = false;
                        UploadedDatPPfFile = false;
                        a = -4;
                        return a;
                    }
            }
            catch (Exception E)
            {
                // Any exception is shown to the user, then the stream and SCP session are released
                // and a, still -1, is returned.
                System.Windows.Forms.MessageBox.Show(E.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                if (filestream != null)
                {
                    filestream.Close();
                }
                filestream = null;


                if (uploadSession != null)
                {
                    uploadSession.Disconnect();
                    uploadSession.Dispose();
                }
                conInfo = null;
                uploadSession = null;

            }

            return a;
        }

        void scpsession_Uploading(object sender, Renci.SshNet.Common.ScpUploadEventArgs e)
        {
            // Fires repeatedly during Upload; only the event with every byte sent reports 80% and
            // marks the upload finished, which gates the install commands.
            if (e.Size == e.Uploaded)
            {
                backgroundWorker1.ReportProgress(80, devID);
                uploadFinished = true; // to make sure firmware is updated
            }
        }
    }
}
