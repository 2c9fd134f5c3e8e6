/*
 * Copies a block of EEPROM calibration data through a pair of protocol registers: one register
 * takes the EEPROM address and the other carries one data byte, with WriteEEPROM and ReadEEPROM as
 * the only device access here. Four public flows share that access. SaveCalibrationData reads the
 * block into m_Data and archives it to a file, and RestoreCalibrationData loads such a file back
 * into m_Data and writes it to the device. Backup copies the block into a reserved EEPROM area
 * marked by a flag string, and Recover copies it back. Each flow runs its transfer method inside a
 * DialogWorker while the data flow is locked and protocol exceptions are enabled, then clears
 * both; the virtual On... hooks can stop a flow before the transfer or extend it afterward.
 */
using System;
using System.Windows.Forms;

using Setpoint;

using DeviceDataSet;

namespace Utility
{
    public class CCalibrationRestore
    {
        // EEprom memory size
        protected int m_EEPROMTotalSize = 8192;
        /// <summary>
        /// The backup area sits one or two blocks below the top of the 8192-byte space, depending
        /// on nominal frequency: 8192 - 512 = 7680 at 50, and 8192 - 1024 = 7168 otherwise.
        /// </summary>
        protected int m_EEPROMBlockSize = 512;

        // Calibration data block setting
        protected int m_MemoryAddressOffset = 0;
        /// <summary>
        /// These are register numbers, taken from the Register values of the ADDRESS and DATA
        /// setpoints: the EEPROM address is written to the first, and the data byte is read from or
        /// written to the second.
        /// </summary>
        protected int m_RegisterAddress     = 0;
        protected int m_RegisterData        = 0;
        /// <summary>
        /// This is the number of entries transferred. In word mode each entry spans two consecutive
        /// EEPROM addresses, so the save and restore loops walk twice this many addresses, while
        /// backup and recover copy exactly this many single addresses.
        /// </summary>
        protected int m_TotalSizeOfData     = 0; //  bytes 

        /// <summary>
        /// False makes save and restore combine two bytes, low byte first, into each stored value;
        /// both constructors leave it false.
        /// </summary>
        protected bool m_DataSizeIsByteNotWord = false;

        protected CCommDataFlow m_DataFlow;
        /// <summary>
        /// Archive tree shared between a flow and its worker callback, holding a SYSTEM collection
        /// and a DATA collection; it is replaced at the start of each save and each restore.
        /// </summary>
        protected CCollectionBase m_Data;

        /// <summary>
        /// Marker written as the first eight bytes of the backup area; its characters are compared
        /// one by one when checking for a backup, and at most eight of them are used.
        /// </summary>
        protected string m_BackupFlagString = "BECOCALI";      // 8 bytes



        /// <summary>
        /// The range of the ADDRESS setpoint defines the block: Min is the first EEPROM address and
        /// Max - Min is the entry count. For example, Min 256 and Max 384 give 128 entries starting
        /// at address 256. A data flow that is not a CCommDataFlow leaves m_DataFlow null, which
        /// makes the public flows return false.
        /// </summary>
        public CCalibrationRestore( CSetpoints calibrationSetpoints )
        {
            m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            m_DataSizeIsByteNotWord = false;

            CSetpoint spAddressLow;
            CSetpoint spData;

            spAddressLow = calibrationSetpoints["ADDRESS"];
            spData = calibrationSetpoints["DATA"];

            m_MemoryAddressOffset = spAddressLow.Min;
            m_TotalSizeOfData = spAddressLow.Max - spAddressLow.Min;

            m_RegisterAddress = spAddressLow.Register;
            m_RegisterData = spData.Register;
        }

        /// <summary>
        /// Leaves the addresses, registers and size at zero, so the transfer loops run no
        /// iterations until those fields are set.
        /// </summary>
        public  CCalibrationRestore()
        {
            m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            m_DataSizeIsByteNotWord = false;
        }



        /// <summary>
        /// Returns true only when the block was read, written to a chosen .clb file and
        /// OnAfterDownload agrees; a failure, a cancel or a declined file dialog returns false.
        /// </summary>
        public virtual bool SaveCalibrationData()
        {
            if (m_DataFlow == null)
                return false;

            // Starts a fresh tree; OnDownloading adds the DATA collection to it later, inside the
            // worker dialog.
            m_Data = new CCollectionBase();
            
            try
            {
                CStringCollection deviceSettings;

                deviceSettings = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"];

                // Add system data
                CCollectionBase systemData = new CCollectionBase(3);
                // The SYSTEM collection records the firmware, software, serial number and nominal
                // ratings; OnBeforeRestore later compares the stored nominal current and frequency
                // with the connected device.
                m_Data.Add("SYSTEM", systemData);
                systemData.Add("FIRMWARE", deviceSettings["FIRMWARE"]);
                systemData.Add("SOFTWARE", deviceSettings["SOFTWARE"]);
                systemData.Add("SN", deviceSettings["SN"]);
                systemData.Add("NORMINALCURRENT", CDataSet.DataSet.Device.NominalCurrent);
                systemData.Add("NORMINALFREQUENCY", CDataSet.DataSet.Device.NominalFrequency);
                systemData.Add("NORMINALVOLTAGE", CDataSet.DataSet.Device.NominalVoltage);

                // An exception while gathering the settings is swallowed, which skips this hook,
                // and the read still goes ahead; only an explicit false from the hook stops the
                // save here.
                if (OnBeforeDownload() == false)
                    return false;
            }
            catch
            {
            }

            DialogWorker dialogWorker = new DialogWorker();
            dialogWorker.Text = "Calibration";
            dialogWorker.OnWorking += new DialogWorker.Delegate_Download(OnDownloading);
            // Lock and EnableException are switched on only for the time the worker dialog is open
            // and switched off right after ShowDialog returns.
            m_DataFlow.Lock = true;

            m_DataFlow.Protocol.EnableException = true;
            DialogResult result = dialogWorker.ShowDialog();
            m_DataFlow.Protocol.EnableException = false;

            m_DataFlow.Lock = false;

            // Abort is reported as a retrieval failure; any other non-OK result, such as a cancel,
            // returns false without a message.
            if (result == DialogResult.Abort)
            {
                CMessages.ShowErrorMessage("  Failed to retrieve calibration data.    ");
                return false;
            }
            else
                if (result != DialogResult.OK)
                return false;

            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.AddExtension = true;
            fileDialog.Filter = "Calibration files (*.clb)|*.clb|All files (*.*)|*.*";
            fileDialog.FilterIndex = 0;
            fileDialog.ShowHelp = true;
            fileDialog.RestoreDirectory = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // An empty file name counts as a declined save.
                if (fileDialog.FileName.Length < 1)
                    return false;

                // The archive is tagged with the CALIBRATION section name and the device ID
                // string; RestoreCalibrationData passes the same two values when loading.
                if (CArchive.SaveObjects(fileDialog.FileName, m_Data, "CALIBRATION", CDataSet.DataSet.Device.DeviceID.ToString()) == false)
                {
                    CMessages.ShowErrorMessage("  Failed to save calibration data.    ");
                    return false;
                }
            }
            else
                return false;

            return OnAfterDownload();
        }


        protected virtual bool OnAfterDownload()
        {
            return true;
        }

        protected virtual bool OnBeforeDownload()
        {
            return true;
        }

        /// <summary>
        /// Worker callback that reads the block into a DATA collection keyed "0", "1", "2" and so
        /// on; it returns false on a cancel or on any exception, including the protocol exceptions
        /// enabled around the dialog.
        /// </summary>
        protected bool OnDownloading(DialogWorker sender, object args)
        {
            int address;
            int val;

            CCollectionBase m_CollectionCalibration;

            try
            {
                address = m_MemoryAddressOffset;
                val = 0;

                m_CollectionCalibration = new CCollectionBase(m_TotalSizeOfData);
                // The DATA collection is attached to m_Data before it is filled, so a cancel or an
                // exception leaves a partly filled collection in m_Data.
                m_Data.Add("DATA", m_CollectionCalibration);
                if (sender != null) sender.Message = "Retrieving calibration data ... ";

                for (int i = 0, index=0; i < m_TotalSizeOfData; i++)
                {
                    // In word mode the low byte comes from the current address and the high byte
                    // from the next one: bytes 0x34 then 0x12 yield 0x1234.
                    val = ReadEEPROM(address++) & 0xff;
                    if (!m_DataSizeIsByteNotWord)
                    {
                        val |= (ReadEEPROM(address++) << 8);
                    }

                    m_CollectionCalibration.Add(index.ToString(), val);
                    index++;

                    if (sender != null)
                    {
                        if (sender.IsCancelling)
                            return false;

                        // Integer percentage of entries done: with 128 entries, entry 1 shows 0%
                        // and entry 128 shows 100%.
                        sender.Percentage = ((i + 1) * 100 / m_TotalSizeOfData);
                        sender.Message = "Retrieving calibration data:  " + sender.Percentage.ToString() + "%";
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Fetches the data flow again instead of using the one from construction, then loads a
        /// .clb file, checks it through OnBeforeRestore and writes it to the device.
        /// </summary>
        public virtual bool RestoreCalibrationData()
        {
            m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            if (m_DataFlow == null)
                return false;

            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Calibration files (*.clb)|*.clb|All files (*.*)|*.*";
            fileDialog.FilterIndex = 0;
            fileDialog.RestoreDirectory = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                if (fileDialog.FileName.Length < 1)
                    return false;

                // m_Data is replaced before loading; the SYSTEM and DATA collections read here are
                // what OnBeforeRestore and OnUploading use.
                m_Data = new CCollectionBase();
                if(CArchive.LoadObjects(fileDialog.FileName, m_Data, "CALIBRATION", CDataSet.DataSet.Device.DeviceID.ToString()) == false)
                {
                    CMessages.ShowErrorMessage("  Failed to load calibration data.   ");
                    return false;
                }
            }
            else
                return false;


            // Runs after the file is loaded and before the device is locked, so a rejected file
            // stops the restore with nothing written.
            if (OnBeforeRestore() == false)
                return false;


            DialogWorker dialogWorker = new DialogWorker();
            dialogWorker.Text = "Calibration";
            dialogWorker.OnWorking += new DialogWorker.Delegate_Download(OnUploading);
            m_DataFlow.Lock = true;

            m_DataFlow.Protocol.EnableException = true;
            DialogResult result = dialogWorker.ShowDialog();
            m_DataFlow.Protocol.EnableException = false;

            m_DataFlow.Lock = false;


            if (result == DialogResult.Abort)
            {
                CMessages.ShowErrorMessage("  Failed to restore calibration data.    ");
                return false;
            }

            // Only an OK result reaches OnAfterRestore; other results return false without a
            // message.
            if (result == DialogResult.OK)
                return OnAfterRestore();

            return false;
        }


        /// <summary>
        /// Rejects a file whose stored nominal current or frequency differs from the device. A
        /// missing entry falls back to the device value through ??, so it passes. Any exception
        /// while checking, such as an InvalidCastException from a stored value that is not a boxed
        /// int, is swallowed and the restore is allowed.
        /// </summary>
        protected virtual bool OnBeforeRestore()
        {
            try
            {
                CCollectionBase systemData;

                systemData = m_Data.GetCollection("SYSTEM");

                if (((int)(systemData["NORMINALCURRENT"] ?? CDataSet.DataSet.Device.NominalCurrent)) != CDataSet.DataSet.Device.NominalCurrent)
                {
                    CMessages.ShowErrorMessage("Different norminal current setting.     ");
                    return false;
                }

                if (((int)(systemData["NORMINALFREQUENCY"] ?? CDataSet.DataSet.Device.NominalFrequency)) != CDataSet.DataSet.Device.NominalFrequency)
                {
                    CMessages.ShowErrorMessage("Different norminal frequency setting.     ");
                    return false;
                }
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Always returns true. On Yes it restarts the unit with a 30-second wait and a reset
        /// command; if that reset dialog does not end with OK, it closes the child forms and
        /// switches the UI back to the main context.
        /// </summary>
        protected virtual bool OnAfterRestore()
        {
            DialogResult result;
            result = CMessages.ShowQuestionYesNo("Successfully restored calibration data.     \nDo you want to restart the relay?   ", "Calibration");

            if (result == DialogResult.Yes)
            {
                Application.DoEvents();

                CResetUnit restUnit = new CResetUnit();

                if (restUnit.Reset(30, true) != DialogResult.OK)
                {
                    CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
                    CDeviceContext.DeviceContext.SwitchContextToMain();
                }
                
            }
            return true;
        }


        /// <summary>
        /// Writes the DATA entries back starting at m_MemoryAddressOffset, at most
        /// m_TotalSizeOfData of them: a file with 200 entries on a device set for 128 writes 128,
        /// and a file with 100 entries writes 100.
        /// </summary>
        protected bool OnUploading(DialogWorker sender, object args)
        {

            int address;
            int val;

            CCollectionBase calibrationData;

            try
            {
                address = m_MemoryAddressOffset;
                val = 0;

                calibrationData = m_Data.GetCollection("DATA");
                int size = calibrationData.Count < m_TotalSizeOfData ? calibrationData.Count : m_TotalSizeOfData;

                if (sender != null) sender.Message = "Restoring calibration data ... ";

                for (int i = 0; i < size; i++ )
                {
                    // Entries are read by position. In word mode 0x1234 is written as 0x34 at the
                    // current address and 0x12 at the next, because WriteEEPROM keeps only the low
                    // byte of each value.
                    val = (int)calibrationData[i];
                    WriteEEPROM(address++, val);
                    if (!m_DataSizeIsByteNotWord)
                    {
                        WriteEEPROM(address++, val >> 8);
                    }

                    if (sender != null)
                    {
                        if (sender.IsCancelling)
                            return false;

                        // Inside the loop size is at least 1, so this division cannot be by zero.
                        sender.Percentage = ((i+1) * 100/size);
                        sender.Message = "Restoring calibration data:  " + sender.Percentage.ToString() + "%";
                    }
                }

            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// An OK from CheckBackupFlag means a backup already exists and the user must confirm
        /// overwriting it. Abort stops the backup. Any other result means no flag was found, and
        /// the backup proceeds without asking.
        /// </summary>
        public virtual bool Backup()
        {
            if (m_DataFlow == null)
                return false;

            // Backup
            DialogResult result = CheckBackupFlag();

            if (result == DialogResult.Abort)
                return false;

            if( result == DialogResult.OK )
            {
                if (CMessages.ShowQuestionYesNo("There exists a backup of the calibration data. Do you want to overwrite? ", "Calibration") != DialogResult.Yes)
                    return false;
            }

            DialogWorker dialogWorker = new DialogWorker();
            dialogWorker.Text = "Calibration";
            dialogWorker.OnWorking += new DialogWorker.Delegate_Download(OnBackuping);
            m_DataFlow.Lock = true;
            m_DataFlow.Protocol.EnableException = true;

            result = dialogWorker.ShowDialog();

            m_DataFlow.Protocol.EnableException = false;
            m_DataFlow.Lock = false;

            if (result == DialogResult.Abort)
            {
                CMessages.ShowErrorMessage("  Failed to backup the calibration data.    ");

                return false;
            }
            else
            if (result != DialogResult.OK)
            return false;

            CMessages.ShowInformationMessage("The backup of the calibration data was created. ", "Calibration");

            return true;
        }

        /// <summary>
        /// Backup area layout, counted from its base: 8 flag bytes, then 4 firmware bytes, then the
        /// copied block from offset 12. The block is copied one address at a time for
        /// m_TotalSizeOfData addresses whatever the word mode, and progress is scaled to
        /// m_TotalSizeOfData + 12 steps.
        /// </summary>
        protected bool OnBackuping(DialogWorker sender, object args)
        {
            int source;
            int target;
            int val;

            int backupMemoryTargetOffset;

            try
            {
                // OnCheckingFlag and OnRecovering derive the same base from the nominal frequency,
                // so a backup is found again only under the same frequency setting.
                backupMemoryTargetOffset = m_EEPROMTotalSize
                                            - m_EEPROMBlockSize 
                                            - ((CDataSet.DataSet.Device.NominalFrequency == 50) ? (0) : m_EEPROMBlockSize);    // target memory offset 

                target = backupMemoryTargetOffset + 12;
                source = m_MemoryAddressOffset;
                val = 0;

                int size = m_TotalSizeOfData + 12;

                if (sender != null) sender.Message = "Backup in Process ... ";

                for (int i = 0; i < m_TotalSizeOfData; i++)
                {
                    val = ReadEEPROM(source++);
                    WriteEEPROM(target++, val);

                    if (sender != null)
                    {
                        if (sender.IsCancelling)
                            return false;

                        sender.Percentage = (((i + 1) * 100) / size);
                        sender.Message = "Backup in Process: " + sender.Percentage.ToString() + "%";
                    }
                }

                // The flag is written only after the copy loop completes, so a cancel or a failure
                // during the copy returns before any flag byte is touched.
                for (int i = 0; (i < m_BackupFlagString.Length) && (i < 8); i++)
                {
                    WriteEEPROM(backupMemoryTargetOffset + i, (int)m_BackupFlagString[i]);

                    if (sender != null)
                    {
                        sender.Percentage = (((m_TotalSizeOfData + i) * 100) / size);
                        sender.Message = "Backup in Process: " + sender.Percentage.ToString() + "%";
                    }
                }

                target = backupMemoryTargetOffset + 8;           // target memory offset

                // A firmware string "a.b.c" packs as ((a*100 + b) << 16) + c. For example, "1.2.3"
                // gives (102 << 16) + 3 = 6684675, which is stored low byte first as 3, 0, 102, 0
                // at offsets 8 to 11. Fewer than three parts or a non-numeric part throws, and the
                // method returns false after the data and flag are already written.
                string[] strArray = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"].Split('.');
                int firmware = ((Int32.Parse(strArray[0])*100 + Int32.Parse(strArray[1]) )<< 16) + Int32.Parse(strArray[2]);

                WriteEEPROM(target++, firmware );
                firmware >>= 8;
                WriteEEPROM(target++, firmware);
                firmware >>= 8;
                WriteEEPROM(target++, firmware);
                firmware >>= 8;
                WriteEEPROM(target++, firmware);
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Proceeds only when CheckBackupFlag returns OK and the user confirms; any other result
        /// except Abort reports that no backup is available.
        /// </summary>
        public virtual bool Recover()
        {
            if (m_DataFlow == null)
                return false;

            // Backup
            DialogResult result = CheckBackupFlag();

            if (result == DialogResult.Abort)
                return false;

            if (result == DialogResult.OK)
            {
                if (CMessages.ShowQuestionYesNo("Recovery will overwrite the current calibration data. Do you want to continue?  ", "Calibration") != DialogResult.Yes)
                {
                    return false;
                }
            }
            else
            {
                CMessages.ShowInformationMessage("No backup of the calibration data available.  ", "Calibration");
                return false;
            }


            DialogWorker dialogWorker = new DialogWorker();
            dialogWorker.Text = "Calibration";
            dialogWorker.OnWorking += new DialogWorker.Delegate_Download(OnRecovering);
            m_DataFlow.Lock = true;
            m_DataFlow.Protocol.EnableException = true;

            result = dialogWorker.ShowDialog();

            m_DataFlow.Protocol.EnableException = false;
            m_DataFlow.Lock = false;

            if (result == DialogResult.Abort)
            {
                CMessages.ShowErrorMessage("  Failed to recover the calibration data.    ");

                return false;
            }
            else
                if (result != DialogResult.OK)
                    return false;

            return OnAfterRecover();
        }

        /// <summary>
        /// Shows the same restart prompt and handles it the same way as OnAfterRestore, and
        /// likewise always returns true.
        /// </summary>
        protected virtual bool OnAfterRecover()
        {
            DialogResult result;
            result = CMessages.ShowQuestionYesNo("Successfully recover calibration data.     \nDo you want to restart the relay?   ", "Calibration");

            if (result == DialogResult.Yes)
            {
                Application.DoEvents();

                CResetUnit restUnit = new CResetUnit();

                if (restUnit.Reset(30, true) != DialogResult.OK)
                {
                    CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
                    CDeviceContext.DeviceContext.SwitchContextToMain();
                }

            }
            return true;
        }

        /// <summary>
        /// Copies m_TotalSizeOfData single addresses from backup base + 12 back to
        /// m_MemoryAddressOffset, reversing the copy loop in OnBackuping; the flag and firmware
        /// bytes are not read here.
        /// </summary>
        protected bool OnRecovering(DialogWorker sender, object args)
        {
            int source;
            int target;
            int val;

            int backupMemorySourceOffset;

            try
            {
                target = m_MemoryAddressOffset;
                val = 0;


                backupMemorySourceOffset = m_EEPROMTotalSize
                                            - m_EEPROMBlockSize
                                            - ((CDataSet.DataSet.Device.NominalFrequency == 50) ? (0) : m_EEPROMBlockSize)
                                            + 12;

                source = backupMemorySourceOffset;

                if (sender != null) sender.Message = "Recover in Process ... ";

                for (int i = 0; i < m_TotalSizeOfData; i++)
                {
                    val = ReadEEPROM(source++);
                    WriteEEPROM(target++, val);

                    if (sender != null)
                    {
                        if (sender.IsCancelling)
                            return false;

                        sender.Percentage = (((i + 1) * 100) / m_TotalSizeOfData) ;
                        sender.Message = "Recover in Process: " + sender.Percentage.ToString() + "%";
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Runs OnCheckingFlag in a worker dialog with the same lock and exception switching as the
        /// transfers, shows an error only on Abort, and returns the raw result for Backup and
        /// Recover to interpret.
        /// </summary>
        protected virtual DialogResult CheckBackupFlag()
        {
            DialogWorker dialogWorker = new DialogWorker();
            dialogWorker.Text = "Calibration";
            dialogWorker.OnWorking += new DialogWorker.Delegate_Download(OnCheckingFlag);
            m_DataFlow.Lock = true;
            m_DataFlow.Protocol.EnableException = true;

            DialogResult result = dialogWorker.ShowDialog();

            m_DataFlow.Protocol.EnableException = false;
            m_DataFlow.Lock = false;

            if (result == DialogResult.Abort)
                CMessages.ShowErrorMessage("Failed to check the backup. ");


            return result;
        }

        /// <summary>
        /// Compares the first 8 bytes at the backup base with the flag characters. The first
        /// mismatch cancels the worker and returns false, a full match returns true, and an
        /// exception returns false.
        /// </summary>
        protected bool OnCheckingFlag(DialogWorker sender, object args)
        {
            int backupMemoryTargetOffset;

            try
            {
                backupMemoryTargetOffset = m_EEPROMTotalSize
                                            - m_EEPROMBlockSize
                                            - ((CDataSet.DataSet.Device.NominalFrequency == 50) ? (0) : m_EEPROMBlockSize);              // target memory offset


                if (sender != null) sender.Message = "Checking the backup ...";

                for (int i = 0; i < m_BackupFlagString.Length && i < 8; i++)
                {
                    if (ReadEEPROM(backupMemoryTargetOffset++) != (int)m_BackupFlagString[i])
                    {
                        sender.Cancel();
                        return false;
                    }


                    if (sender != null)
                    {
                        // Progress counts the 8 flag bytes: after 1 of 8 it shows 12%.
                        sender.Percentage = (((i + 1) * 100) / 8);
                    }
                }

                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Two-step register access: the address register is written first, then only the low byte
        /// of data goes to the data register; it returns false if either write fails.
        /// </summary>
        public bool WriteEEPROM(int address, int data)
        {
            if (m_DataFlow.Protocol.WriteData(m_RegisterAddress, address) == false)
                return false;

            if (m_DataFlow.Protocol.WriteData(m_RegisterData, data & 0xff) == false)
                return false;

            return true;
        }

        /// <summary>
        /// Selects the address the same way, then returns the value of the data register, or -1
        /// when the address write fails.
        /// </summary>
        public int ReadEEPROM(int address)
        {
            if (m_DataFlow.Protocol.WriteData(m_RegisterAddress, address) == false)
                return -1;

            return m_DataFlow.Protocol.ReadData(m_RegisterData);
        }
    }
}
