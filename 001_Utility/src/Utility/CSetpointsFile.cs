/*
 * Moves the device's setpoint set between the program, files and the connected device. The static
 * members save the live set through CArchive, read every setpoint group from the device under a
 * progress DialogWorker, prompt to save unsaved changes and compare file and device firmware
 * versions. An instance loads a file into a separate set, copies its values into the live set for
 * the groups in FunctionsForWrite, and then writes them register by register under a DialogWorker.
 * During that write, listed setpoints are disabled and write failures are collected.
 * m_CommDataFlow is assigned only in WriteFileToDevice, so the user-line writers depend on that
 * call having set it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    public class CSetpointsFile
    {

        #region Static methods.

        // Setpoints file.
        public static string SetpointsFileFilterString
        {
            // This filter is shared by the save dialog and the open dialog in WriteFileToDevice.
            get { return m_SetpointsFileFilterString; }
            set { m_SetpointsFileFilterString = value; }
        }

        /// <summary>
        /// Saves the whole live set using the device's name list; on failure it shows an error and
        /// returns false. DoEvents first lets queued window messages run before the blocking save.
        /// </summary>
        public static bool Save(string fileName)
        {
            Application.DoEvents();
            if (!CArchive.SaveSetpointsSet(CDataSet.DataSet.SetpointsSet, fileName, CDataSet.DataSet.Device.SetpointsNameArrayForFileSave))
            {
                MessageBox.Show(
                " Cannot save settings to the file ", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Works only when data comes from a local file. The result reports whether a file name was
        /// chosen, while the stored file name and the window title change only if Save succeeds.
        /// </summary>
        public static bool SaveAs()
        {
            CLocalDataFlow dataFlow = CDataSet.DataSet.DataFlow as CLocalDataFlow;
            if (dataFlow == null)
                return false;


            string fileName = CSetpointsFile.ShowSaveFileDialog(null);
            if (fileName != null)
            {
                if (CSetpointsFile.Save(fileName))
                {
                    dataFlow.LocalFileName = fileName;
                    // The title is rebuilt after LocalFileName changes, so it shows the current
                    // connection name.
                    CDeviceContext.DeviceContext.MainForm.Text = CDeviceContext.DeviceContext.MainFormTitle + " (" + dataFlow.ConnectionName + ") ";
                }
                return true;
            }
            return false;
        }

        // Save with file dialog.
        public static bool SaveWithFileDialog()
        {
            // With a known file name it saves without asking; otherwise it behaves like SaveAs but
            // returns true only on a successful save.
            CLocalDataFlow dataFlow = CDataSet.DataSet.DataFlow as CLocalDataFlow;
            if (dataFlow == null)
            {
                return false;
            }

            if (dataFlow.LocalFileName != null)
            {
                if (CSetpointsFile.Save(dataFlow.LocalFileName))
                {
                    MessageBox.Show(
                        " Settings were saved to " + dataFlow.LocalFileName + ".  ", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
            }
            else
            {
                string fileName = CSetpointsFile.ShowSaveFileDialog(null);
                if (fileName != null)
                {
                    if (CSetpointsFile.Save(fileName))
                    {
                        dataFlow.LocalFileName = fileName;
                        CDeviceContext.DeviceContext.MainForm.Text = CDeviceContext.DeviceContext.MainFormTitle + " (" + dataFlow.ConnectionName + ") ";
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A null filter falls back to m_SetpointsFileFilterString. Returning null on cancel is how
        /// every caller here detects that no file was chosen.
        /// </summary>
        public static String ShowSaveFileDialog(string fileFilter)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.AddExtension = true;
            saveFileDialog.Filter = (fileFilter == null) ? CSetpointsFile.m_SetpointsFileFilterString : fileFilter;
            saveFileDialog.ShowHelp = true;
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                return saveFileDialog.FileName;
            }
            else
            {
                return null;
            }
        }

        // Read the data from the device and save it to a file.
        public static bool ReadFileFromDevice()
        {
            // Reading needs a live communication flow; a local file flow returns false at once.
            CCommDataFlow dataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            if (dataFlow == null)
            {
                return false;
            }

            DialogWorker dialogWorker = new DialogWorker();
            dialogWorker.Message = "Reading data from the device ....";
            dialogWorker.Text = "Read Data";
            dialogWorker.OnWorking += OnReadingFileFromDevice;

            // Lock and IgnoreReadDataError are set before ShowDialog, because the worker runs
            // during ShowDialog, and are reset only after the dialog and the optional save finish.
            dataFlow.Lock = true;
            dataFlow.IgnoreReadDataError = true;
            if (dialogWorker.ShowDialog() == DialogResult.OK)
            {
                // The user picks a target file only after a complete read (OK); a cancelled or
                // failed read saves nothing.
                string fileName = ShowSaveFileDialog(null);
                if (fileName != null)
                {
                    if (CSetpointsFile.Save(fileName))
                    {
                        MessageBox.Show(" Successfully read data from the device.  ", "Read", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            dataFlow.IgnoreReadDataError = false;
            dataFlow.Lock = false;
            return true;
        }

        // Read the data from the device.
        public static bool OnReadingFileFromDevice(DialogWorker sender, object args)
        {
            try
            {
                // Reads groups in the order of the "SETPOINTS" name list; names not found in the
                // set are skipped but still count toward progress. Cancellation is checked before
                // each group, and any load failure or exception returns false.
                CSetpointsSet set = CDataSet.DataSet.SetpointsSet;
                CStringCollection setpointsList = set.Settings["SETPOINTS"];
                int max = setpointsList.Count;
                for (int i = 0; i < max; i++)
                {
                    if (sender.IsCancelling)
                    {
                        return false;
                    }
                    CSetpoints set1 = set[setpointsList[i]];
                    if (set1 != null)
                    {
                        if (!CDataSet.DataSet.DataFlow.LoadData(set1))
                        {
                            CMessages.ShowLoadSetpointsErrorMessage();
                            return false;
                        }
                    }
                    // Progress uses i+1, so with 4 groups it reports 25, 50, 75 and 100. With no
                    // groups the loop never runs and no division happens.
                    int percentage = 100 * (i+1) / max;
                    sender.Percentage = percentage;
                    sender.Message = "Reading data: " + percentage.ToString() + "%";
                }
                return true;
            }
            catch 
            {
            }
            return false;
        }

        public static bool SaveChangedSetpointsToFile()
        {
            // Only a local file flow can have unsaved changes to offer.
            if (CDataSet.DataSet.DataFlow != null && CDataSet.DataSet.SetpointsSet != null
                && (CDataSet.DataSet.DataFlow as CLocalDataFlow) != null)
            {
                bool changed = false;
                foreach (CSetpoints sp in CDataSet.DataSet.SetpointsSet)
                {
                    if (sp.IsSetpointChanged)
                    {
                        changed = true;
                        break;
                    }
                }

                // Yes saves, and returns false if the save or its dialog fails; No returns true
                // without saving; Cancel returns false.
                if (changed)
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show(
                        "The file has been changed. Do you want to save the changed? ", "Save",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (!CSetpointsFile.SaveWithFileDialog())
                        {
                            return false;
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public static bool CheckFirmwareVersion(CSetpointsSet tempSet)
        {
            // Versions are compared as strings. A file newer than the device is allowed only
            // through the version mask; a file older than the device is checked against the
            // device's "FIRMWARE" table.
            string firmwareOfFile = tempSet.Settings["SYSTEM"]["FIRMWARE"];
            string firmwareOfDevice = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"];
            string deviceName = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["DNUMBER"];
            string id = CDataSet.DataSet.SetpointsSet.ID;
            string latestFirmware = CDeviceControl.DeviceControl.GetLatestFirmwareVersion(id);

            int ieqaul = firmwareOfDevice.CompareTo(firmwareOfFile);
            if (ieqaul < 0)
            {
                // A missing VERSIONMASKLEN counts as 0, which rejects every newer file.
                int nmaskedDigits = (int)(CDeviceControl.DeviceControl.GetDeviceSettings(id)["VERSIONMASKLEN"] ?? (object)0);
                // according to the mask digits to check the version.
                int iresult = String.Compare(firmwareOfDevice, 0, firmwareOfFile, 0, nmaskedDigits);
                if (nmaskedDigits == 0 || iresult < 0)
                {
                    MessageBox.Show(
                    "The firmware version of this file is higher and is not supported by the software.  \n\n" +
                    "The firmware version of the device is " + deviceName + firmwareOfDevice + ".  \n" +
                    "The firmware version of this file is " + deviceName + firmwareOfFile + ".  \n"
                    , "Firmware Version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            else if (ieqaul > 0)
            {
                CCollectionBase firmwareTable = CDeviceControl.DeviceControl.Devices.GetCollection("FIRMWARE").GetCollection(id);
                string maxSupportedVersionForFile = (string)firmwareTable[firmwareOfFile];
                maxSupportedVersionForFile = null;
                if (maxSupportedVersionForFile == null)
                {
                    // Walks the table keys in stored order and takes the first key not below the
                    // file version; that key is then replaced by its table value.
                    for (int i = 0; i < firmwareTable.Count; i++)
                    {
                        string firmwareVersion = firmwareTable.GetKey(i);
                        if (String.Compare(firmwareOfFile, firmwareVersion) <= 0)
                        {
                            maxSupportedVersionForFile = firmwareVersion;
                            break;
                        }
                    }
                    if (maxSupportedVersionForFile != null)
                    {
                        maxSupportedVersionForFile = (string)firmwareTable[maxSupportedVersionForFile];
                    }
                }

                // The device's entry falls back to the latest firmware's entry when its own
                // version is not in the table, and the same fallback applies to the file side at
                // the comparison.
                string maxSupportedVersionForDevice = (string)firmwareTable[firmwareOfDevice] ?? (string)firmwareTable[latestFirmware];
                if (String.Compare(maxSupportedVersionForFile ?? (string)firmwareTable[latestFirmware], maxSupportedVersionForDevice) < 0)
                {
                    MessageBox.Show(
                    "The firmware version of this file is lower and is not supported by the device.  \n\n" +
                    "The firmware version of the device is " + deviceName + firmwareOfDevice + ".  \n" +
                    "The firmware version of this file is " + deviceName + firmwareOfFile + ".  \n"
                    , "Firmware Version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;

            }
            else
            {
                return true;
            }
        }

        #endregion

        #region Class definition.

        // Max set setpoints failure times.
        private int m_MaxTry = 2;

        public CSetpointsFile()
        {
            // Requires CDataSet.DataSet.SetpointsSet to exist, because the default write list is
            // the live set's "SETPOINTS" names.
            m_DisabledSetpointList = new List<CSetpoint>();
            m_WriteErrorSetpoints = new CSetpoints();
            FunctionsForWrite = CDataSet.DataSet.SetpointsSet.Settings["SETPOINTS"];
            UseLoadedFileFunctionsSetting = false;
        }

        /// <summary>
        /// Assigned at the start of WriteFileToDevice and used by every write path afterwards.
        /// </summary>
        protected CCommDataFlow m_CommDataFlow;
        /// <summary>
        /// Setpoints switched to CanWrite = false for the duration of one WriteFileToDevice call
        /// and restored afterwards.
        /// </summary>
        protected List<CSetpoint> m_DisabledSetpointList;
        /// <summary>
        /// Receives failing setpoints through WriteSetpointError, keyed by setpoint ID.
        /// </summary>
        protected CSetpoints m_WriteErrorSetpoints;
        protected CSetpointsSet m_LoadedFileSetpointsSet;

        public CSetpoints WriteErrorSetpoints { get { return m_WriteErrorSetpoints; } }

        /// <summary>
        /// When set, OnWriteSetpointError replaces WriteSetpointError, so failures reach
        /// m_WriteErrorSetpoints only through the default handler.
        /// </summary>
        public Setpoint_Event OnWriteSetpointError = null;
        public Setpoints_Event OnWriteSetpointsError = null;

        public CSetpoint AddDisabledSetpoint(CSetpoint disabledSetpoint)
        {
            m_DisabledSetpointList.Add(disabledSetpoint);
            return disabledSetpoint;
        }

        /// <summary>
        /// Adds size consecutive setpoints and returns the one after the last, so calls can
        /// continue along the chain; for example, A with size 2 adds A and B and returns C. If the
        /// chain ends early, a null can be added before the exception, which is why the CanWrite
        /// loops skip null entries.
        /// </summary>
        public CSetpoint AddDisabledSetpoint(CSetpoint disabledSetpoint, int size)
        {
            try
            {
                for (int i = 0; i < size; i++)
                {
                    m_DisabledSetpointList.Add(disabledSetpoint);
                    disabledSetpoint = disabledSetpoint.Next;
                }
            }
            catch
            { 
            }
            return disabledSetpoint;
        }

        /// <summary>
        /// Group names whose values are copied from the file and written, in this order.
        /// </summary>
        public CStringCollection FunctionsForWrite;
        /// <summary>
        /// When true, the write list comes from the loaded file instead of the live set.
        /// </summary>
        public bool UseLoadedFileFunctionsSetting;

        /// <summary>
        /// Runs the full sequence: choose a file, load it, check the ID and optional callback, copy
        /// values, disable setpoints, write under the worker dialog, then restore. It returns false
        /// only when it stops before writing; once writing has been attempted it returns true.
        /// </summary>
        public bool WriteFileToDevice(SetpointsSet_Event OnCheckSetpointsSet)
        {
            // Validate the communication.
            m_CommDataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            if (m_CommDataFlow == null)
            {
                return false;
            }

            // Open the file.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = m_SetpointsFileFilterString;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                m_LoadedFileSetpointsSet = new CSetpointsSet();

                Application.DoEvents();
                if (CArchive.LoadSetpointsSet(m_LoadedFileSetpointsSet, dialog.FileName))
                {
                    // Rejects files whose set ID differs from the live set's ID, meaning a
                    // different device type.
                    if (CDataSet.DataSet.SetpointsSet.ID != m_LoadedFileSetpointsSet.ID)
                    {
                        CMessages.ShowErrorMessage("  The file is not a " 
                            + CDataSet.DataSet.Device.DeviceName + " setting file. ");
                        return false;
                    }

                    // A caller-supplied check can veto the loaded set before any value is copied.
                    if (OnCheckSetpointsSet != null && !OnCheckSetpointsSet(m_LoadedFileSetpointsSet))
                    {
                        return false;
                    }

                    if (UseLoadedFileFunctionsSetting)
                    {
                        FunctionsForWrite = m_LoadedFileSetpointsSet.Settings["SETPOINTS"];
                    }
                    // The worker writes the live set, so file values must be copied into it first.
                    LoadSetpoitsValue(m_LoadedFileSetpointsSet);
                }
                else
                {
                    CMessages.ShowErrorMessage(" Not a supported setting file.   ");
                    return false;
                }
            }
            else
            {
                return false;
            }

            // Write the file
            DialogWorker dialogWorker = new DialogWorker();
            dialogWorker.Message = "Writing data to the device ....";
            dialogWorker.Text = "Write Data";
            dialogWorker.OnWorking += WrittingFileToDevice;

            // The lock covers the hooks, the CanWrite changes and the whole write; it is released
            // only at the end.
            m_CommDataFlow.Lock = true;
            BeforeWriteSetpointsSet();
            for (int i = 0; i < m_DisabledSetpointList.Count; i++)
            {
                if (m_DisabledSetpointList[i] != null)
                {
                    m_DisabledSetpointList[i].CanWrite = false;
                }
            }
            bool writeOK = true;
            // With errors but no OnWriteSetpointsError handler, writeOK keeps its initial true and
            // success is reported.
            if (dialogWorker.ShowDialog() == DialogResult.OK)
            {
                if (m_WriteErrorSetpoints.Count == 0)
                {
                    writeOK = true;
                }
                else if (this.OnWriteSetpointsError != null)
                {
                    if (this.OnWriteSetpointsError(m_WriteErrorSetpoints, "ERROR"))
                    {
                        writeOK = true;
                    }
                    else
                    {
                        writeOK = false;
                    }
                }
                if (writeOK)
                {
                    MessageBox.Show(" Successfully wrote data to the device.  ", "Write", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(" Failed to write data to the device.  ", "Write", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // CanWrite is restored whether or not the write succeeded, before
            // AfterWriteSetpointsSet runs and the lock is released.
            for (int i = 0; i < m_DisabledSetpointList.Count; i++)
            {
                if (m_DisabledSetpointList[i] != null)
                {
                    m_DisabledSetpointList[i].CanWrite = true;
                }
            }
            AfterWriteSetpointsSet();
            m_CommDataFlow.Lock = false;

            return true;
        }

        /// <summary>
        /// Matches groups by name and then setpoints by ID; entries missing on either side are left
        /// unchanged, and only Value is copied.
        /// </summary>
        protected void LoadSetpoitsValue(CSetpointsSet tempSet)
        {
            for (int i = 0; i < FunctionsForWrite.Count; i++)
            {
                CSetpoints spSrc = tempSet[FunctionsForWrite[i]];
                CSetpoints spDest = CDataSet.DataSet.SetpointsSet[FunctionsForWrite[i]];
                if (spDest != null && spSrc != null)
                {
                    foreach (CSetpoint spDestItem in spDest)
                    {
                        CSetpoint spSrcItem = spSrc[spDestItem.ID];
                        if (spSrcItem != null)
                        {
                            spDestItem.Value = spSrcItem.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists at most 10 failing registers, each as "register: value".
        /// </summary>
        public void ShowWriteErrorSetpoints()
        {
            StringBuilder errorMessage = new StringBuilder();
            errorMessage.AppendLine("Registers cannot be written:");
            for (int i = 0; i < m_WriteErrorSetpoints.Count && i < 10; i++)
            {
                errorMessage.Append(m_WriteErrorSetpoints[i].Register.ToString());
                errorMessage.Append(": ");
                errorMessage.AppendLine(m_WriteErrorSetpoints[i].Value.ToString());
            }
            MessageBox.Show(errorMessage.ToString(), "Write", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// A cancel also sets CancelReadWrite to stop communication in progress. Groups whose
        /// function is disabled are skipped, groups with no function entry are written, and the
        /// first failing group ends the run with false.
        /// </summary>
        protected bool WrittingFileToDevice(DialogWorker sender, object args)
        {
            try
            {
                CSetpointsSet set = CDataSet.DataSet.SetpointsSet;
                CFunctions functions = CDataSet.DataSet.Device.Functions;
                int max = FunctionsForWrite.Count;

                for (int i = 0; i < max; i++)
                {
                    if (sender.IsCancelling)
                    {
                        m_CommDataFlow.CancelReadWrite = true;
                        return false;
                    }

                    CSetpoints set1 = set[FunctionsForWrite[i]];
                    if (set1 != null)
                    {
                        CFunction function = functions[FunctionsForWrite[i]];
                        if (function == null || function.Enabled)
                        {
                            BeforeWriteSetpoints(set1);
                            if (!this.WriteSetpoints(set1))
                                return false;
                            AfterWriteSetpoints(set1);
                        }
                    }
                    // With 3 groups the progress runs 33, 66 and 100.
                    int percentage = 100 * (i+1) / max;
                    sender.Percentage = percentage;
                    sender.Message = "Writing data: " + percentage.ToString() + "%";
                }
                return true;
            }
            catch 
            {
            }
            return false;
        }

        /// <summary>
        /// Writes two fixed-width lines as one block of 2*maxUserLineSize words, one character per
        /// word and padded with spaces (32). With max 4, "AB" and no second line, the block is
        /// 65,66,32,32,32,32,32,32. An empty first line, or a No answer, writes nothing and returns
        /// true.
        /// </summary>
        public bool WriteTwoUserLines(bool askBeforeWrite, int register, int maxUserLineSize)
        {
            try
            {
                CStringCollection systemSetpoints = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"];
                string user1 = systemSetpoints["USER1"];
                string user2 = systemSetpoints["USER2"];

                if (String.IsNullOrEmpty(user1))
                {
                    return true;
                }

                if (askBeforeWrite && CMessages.ShowQuestionYesNo(
                    "Do you want to write user lines to the device? ", "Write") != DialogResult.Yes)
                {
                    return true;
                }

                int[] buffer = new int[maxUserLineSize * 2];
                for (int i = 0; i < buffer.Length; i++)
                {
                    buffer[i] = 32;
                }

                for (int i = 0; i < user1.Length && i < maxUserLineSize; i++)
                {
                    buffer[i] = user1[i];
                }

                if (!String.IsNullOrEmpty(user2))
                {
                    for (int i = 0; i < user2.Length && i < maxUserLineSize; i++)
                    {
                        buffer[maxUserLineSize + i] = user2[i];
                    }
                }

                // If WriteFileToDevice has not set m_CommDataFlow, this throws and the catch
                // returns false.
                return m_CommDataFlow.SaveData(register, buffer);
            }
            catch 
            {
            }
            return false;
        }

        /// <summary>
        /// Unlike WriteTwoUserLines, it neither pads nor catches exceptions; it sends
        /// min(maxUserLineSize, length) characters, one per word.
        /// </summary>
        public bool WriteUserLine(int register, string userline, int maxUserLineSize)
        {
            // Allocate the buffer to store the user line.
            int maxSizeFromUserline = maxUserLineSize < userline.Length ? maxUserLineSize : userline.Length;

            int[] buffer = new int[maxSizeFromUserline];
            for (int i = 0; i < maxSizeFromUserline; i++)
            {
                buffer[i] = userline[i];
            }

            // Write the buffer to device.
            return m_CommDataFlow.SaveData(register, buffer);
        }

        protected bool WriteSetpoints(CSetpoints setpoints)
        {
            // The group's own pre-send hook runs before any register is touched.
            if (setpoints.OnBeforeSendSetpoints != null)
            {
                setpoints.OnBeforeSendSetpoints(setpoints, setpoints.ID);
            }

            foreach (CSetpoint sp in setpoints)
            {
                // Disabled setpoints are not sent; ResetValue is called on them instead.
                if (!sp.CanWrite)
                {
                    sp.ResetValue();
                }
                else
                {
                    if (!this.WriteDataToCommunction(sp))
                        return false;
                    // Runs only after a successful send. A failed send that a handler accepts
                    // returns true without running this line, and the first refused failure stops
                    // the group.
                    sp.ChangeDeviceValue(sp.Value);
                }
            }
            return true;
        }

        /// <summary>
        /// Write data to communication.
        /// Default: 2 Times.
        /// </summary>
        private bool WriteDataToCommunction(CSetpoint sp)
        {
            // Success returns true. A non-timeout failure is reported once and the handler's
            // answer decides whether writing goes on. Only timeouts retry, so with m_MaxTry 2, two
            // timeouts return false and abort the write.
            for (int i = 0; i < m_MaxTry; i++)
            {
                if (m_CommDataFlow.Protocol.WriteData(sp.Register, sp.Value))
                    return true;
                if (!m_CommDataFlow.Protocol.IsTimeout())
                {
                    if (OnWriteSetpointError != null)
                    {
                        return OnWriteSetpointError(sp, sp.Value);
                    }
                    return this.WriteSetpointError(sp, sp.Value);
                }
            }
            return false;
        }

        /// <summary>
        /// Returning true lets writing continue past the failed register.
        /// </summary>
        public virtual bool WriteSetpointError(CSetpoint setpoint, int value)
        {
            m_WriteErrorSetpoints.Put(setpoint.ID, setpoint);
            return true;
        }

        /// <summary>
        /// The default hooks return true; the shown callers ignore the results of all four.
        /// </summary>
        protected virtual bool BeforeWriteSetpointsSet()
        {
            return true;
        }
        protected virtual bool AfterWriteSetpointsSet()
        {
            return true;
        }

        protected virtual bool BeforeWriteSetpoints(CSetpoints setpoints)
        {
            return true;
        }
        protected virtual bool AfterWriteSetpoints(CSetpoints setpoints)
        {
            return true;
        }


        /// <summary>
        /// The pairs are in the "description|pattern" format used by the file dialogs.
        /// </summary>
        protected static string m_SetpointsFileFilterString = "Setting files (*.ips)|*.ips|All files (*.*)|*.*";
        #endregion
    }
}
