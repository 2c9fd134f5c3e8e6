/*
 * Builds an HTML report in the embedded browser that shows how the settings in a chosen setpoints
 * file differ from the settings the program currently holds for the device. On load the form asks
 * for a file and refuses it if its set ID, CT type or frequency differ from the current set. When
 * the data flow is not local, it then downloads every listed group behind a progress dialog.
 * GenerateFunctionList fills m_List with group ids paired with print methods, and that one list
 * drives both the download loop and the report loop, so a group added there is both fetched and
 * printed. Each print method writes one block through doc, a CFileDifference bound to the browser
 * and the file's setpoints, and a failed file load, download or print closes the form.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Utility;

namespace M3311A
{
    public partial class FormFileCompare : Form
    {
        /// <summary>
        /// Report writer created in Load once both setpoint sets are ready. Every print method
        /// writes through it, so none of them may run before Load assigns it.
        /// </summary>
        protected CFileDifference doc;
        /// <summary>
        /// Function table of the current device. Print methods look it up by group id to skip
        /// disabled functions and to caption each sub-block from the function's channels.
        /// </summary>
        DeviceDataSet.CFunctions m_Functions;

        /// <summary>
        /// Every entry in m_List has this signature. The argument is the key under which the entry
        /// was added, which lets one method serve several ids.
        /// </summary>
        public delegate void PrintFunction(string id);

        /// <summary>
        /// Ordered map from group id to print method, filled by GenerateFunctionList. Its order
        /// sets the order of both the download and the report, and during download its keys also
        /// index groups of m_SetpointsSet.
        /// </summary>
        protected Setpoint.CCollection<PrintFunction> m_List;
        /// <summary>
        /// Set after a successful download, so a later call to LoadAllSetpoints on the same form
        /// skips the download.
        /// </summary>
        bool m_Loaded;
        /// <summary>
        /// Setpoints read from the chosen file; they form the file side of every comparison.
        /// </summary>
        protected Setpoint.CSetpointsSet m_FileSetpointsSet;
        /// <summary>
        /// Current setpoints set, assigned in Load after LoadFile succeeds and before the download,
        /// which loads its groups.
        /// </summary>
        Setpoint.CSetpointsSet m_SetpointsSet;
        /// <summary>
        /// Path picked in the open dialog, printed as the file side of the File: row.
        /// </summary>
        string m_FileName;
        /// <summary>
        /// Captions indexed by a 0/1 value: 0 shows Disabled and 1 shows Enabled.
        /// </summary>
        string[] m_DisEnable = new string[] { "Disabled", "Enabled" };

        #region Construction
        public FormFileCompare()
        {
            // All loading waits for the Load event, so constructing the form opens no dialog.
            InitializeComponent();
        }

        /// <summary>
        /// The order of the steps matters. m_SetpointsSet and m_List must both exist before
        /// LoadAllSetpoints, because OnDownloading walks the keys of m_List into m_SetpointsSet,
        /// and doc must exist before the header rows and the print methods run.
        /// </summary>
        private void FormFileCompare_Load(object sender, EventArgs e)
        {
            if (!LoadFile()) {
                // Closing from Load ends the form before it is ever shown.
                Close();
                return;
            }
            // Captured only after the file passed its checks, and kept in the field because the
            // download callback and the print methods read it.
            m_SetpointsSet = DeviceDataSet.CDataSet.DataSet.SetpointsSet;
            m_Functions = DeviceDataSet.CDataSet.DataSet.Device.Functions;

            // Must come before LoadAllSetpoints, because OnDownloading reads m_List.Count and its
            // keys.
            GenerateFunctionList();

            // Returns true at once for a local data flow. Otherwise it fails when the download
            // dialog does not end with OK, and the form then closes.
            if (!LoadAllSetpoints())
            {
                Close();
                return;
            }

            // The browser receives the output and the file set becomes the file side of every
            // comparison; BeginHtml opens the page that EndHtml closes.
            doc = new CFileDifference(browser, m_FileSetpointsSet);
            doc.BeginHtml("M-3311A");

            doc.AppendLine("<H1>File Difference</H1>");
            string fileName;
            // In local mode the current setpoints come from a file, so that file's path labels the
            // current column; otherwise the label is Device. A null or empty path is replaced by
            // New File.
            if (DeviceDataSet.CDataSet.DataSet.DataFlow.IsLocalMode)
            {
                fileName = (DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CLocalDataFlow).LocalFileName;
            }
            else
            {
                fileName = "Device";
            }
            if (fileName == null || fileName.Length < 1)
            {
                fileName = "New File";
            }
            doc.PrintValue("File:", fileName, m_FileName);
            // Firmware and user line are strings from each set's Settings rather than setpoint
            // values, so they are passed directly instead of by id.
            doc.PrintValue("Version:", m_SetpointsSet.Settings["SYSTEM"]["FIRMWARE"],
                m_FileSetpointsSet.Settings["SYSTEM"]["FIRMWARE"]);
            // The file's serial number setpoint is looked up first so that when it is null the
            // file side prints 0 instead of the code dereferencing a null value.
            Setpoint.CSetpoint stp = m_FileSetpointsSet["INIT"]["SN"];
            doc.PrintValue("Serial Number:", m_SetpointsSet["INIT"]["SN"].Value.ToString(),
                stp == null ? "0" : stp.Value.ToString());
            doc.PrintValue("User Line:", m_SetpointsSet.Settings["SYSTEM"]["USER1"],
                m_FileSetpointsSet.Settings["SYSTEM"]["USER1"]);
            doc.AppendLine("<BR>");
            // Calls each print method in list order with its own key. An exception from any of
            // them is swallowed and the form closes without EndHtml being written.
            try
            {
                for (int i = 0; i < m_List.Count; i++)
                {
                    m_List[i](m_List.GetKey(i));
                }
            }
            catch {
                Close();
                return;
            }

            // Closes the page opened by BeginHtml; it is reached only when every print method
            // returned.
            doc.EndHtml();
        }
        #endregion

        /// <summary>
        /// Returns true only when the user picks a file that loads, has the same set ID as the
        /// current device set and passes OnCheckSetpointsSet. Cancelling the dialog returns false
        /// with no message, and every other failure shows an error first.
        /// </summary>
        bool LoadFile() {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Utility.CSetpointsFile.SetpointsFileFilterString;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A new set is created for each pick, so nothing from an earlier load can remain
                // in m_FileSetpointsSet.
                m_FileSetpointsSet = new Setpoint.CSetpointsSet();
                // Processes pending window messages before the load runs on this thread.
                Application.DoEvents();
                m_FileName = dlg.FileName;
                if (DeviceDataSet.CArchive.LoadSetpointsSet(m_FileSetpointsSet,  m_FileName))
                {
                    // The file's set ID must equal the current device set's ID. Otherwise the file
                    // is refused with a message naming the current device.
                    if (DeviceDataSet.CDataSet.DataSet.SetpointsSet.ID != m_FileSetpointsSet.ID)
                    {
                        Utility.CMessages.ShowErrorMessage("  The file is not a " +
                            DeviceDataSet.CDataSet.DataSet.Device.DeviceName + " setting file. ");
                        return false;
                    }

                    if (!OnCheckSetpointsSet(m_FileSetpointsSet))
                    {
                        return false;
                    }
                }
                else
                {
                    Utility.CMessages.ShowErrorMessage(" Not a supported setting file.   ");

                    return false;
                }

            }
            else
            {
                return false;
            }
            return true;
        }

        #region Check SetpointsSet File
        /// <summary>
        /// Compares the CT and FREQ setpoint values in the INIT group of the file with the current
        /// set, and collects one line per mismatch so that both appear in a single message. Returns
        /// true only when both values match. Any exception while reading the setpoints is caught
        /// and yields false with no message.
        /// </summary>
        private bool OnCheckSetpointsSet(Setpoint.CSetpointsSet tempSet)
        {
            try
            {
                Setpoint.CSetpointsSet tagSet = DeviceDataSet.CDataSet.DataSet.SetpointsSet;
                // Begins with the Error: heading, and each failed check appends its own line under
                // it. For example, if only FREQ differs, the message is that heading followed by
                // the frequency line.
                StringBuilder strError = new StringBuilder(200);
                strError.AppendLine("Error:");
                bool success = true;

                // Check parameters
                if (tempSet["INIT"]["CT"].Value != tagSet["INIT"]["CT"].Value)
                {
                    strError.AppendLine(" - The CT type is different. ");
                    success = false;
                }
                if (tempSet["INIT"]["FREQ"].Value != tagSet["INIT"]["FREQ"].Value)
                {
                    strError.AppendLine(" - The frequency setting is different. ");
                    success = false;
                }

                if (!success)
                {
                    Utility.CMessages.ShowErrorMessage(strError.ToString());
                    return false;
                }
                return success;
            }
            catch
            {
            }

            return false;
        }
        #endregion

        #region Load Setpoints
        /// <summary>
        /// Nothing is downloaded for a local data flow, and the check passes. Otherwise the
        /// download runs once per form through a DialogWorker whose work callback is OnDownloading.
        /// An OK result marks the load as done both in m_Loaded and in the device's ALLSETLOADED
        /// entry.
        /// </summary>
        bool LoadAllSetpoints()
        {
            if (DeviceDataSet.CDataSet.DataSet.DataFlow is DeviceDataSet.CLocalDataFlow)
            {
                return true;
            }
            if (!m_Loaded)
            {
                Utility.DialogWorker dlg = new Utility.DialogWorker();
                dlg.CancelButtonDisabled = true;
                dlg.Message = "Loading data ... ";
                dlg.OnWorking += new Utility.DialogWorker.Delegate_Download(OnDownloading);

                // The data flow stays locked for the whole dialog and is unlocked afterwards
                // whatever the result. OnDownloading also clears the lock itself when a group
                // fails to load.
                DeviceDataSet.CDataSet.DataSet.DataFlow.Lock = true;
                DialogResult result = dlg.ShowDialog();
                DeviceDataSet.CDataSet.DataSet.DataFlow.Lock = false;
                if (result == DialogResult.OK)
                {
                    m_Loaded = true;
                    DeviceDataSet.CDataSet.DataSet.Device["ALLSETLOADED"] = m_Loaded;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads the current-device setpoints of each group in m_List, in list order, and reports
        /// progress after each one. It stops at the first group that fails to load, shows the load
        /// error and returns false, which ends the download without setting m_Loaded.
        /// </summary>
        bool OnDownloading(Utility.DialogWorker sender, object args) {
            int total = m_List.Count;
            for (int i = 0; i < total; i++)
            {
                // Each key in m_List is used here as a group name of the current set, so the
                // download covers the same groups the report prints.
                if (!DeviceDataSet.CDataSet.DataSet.DataFlow.LoadData(m_SetpointsSet[m_List.GetKey(i)]))
                {
                    DeviceDataSet.CDataSet.DataSet.DataFlow.Lock = false;
                    Utility.CMessages.ShowLoadSetpointsErrorMessage();
                    // Sets the DialogResult of this form, not of sender.
                    DialogResult = DialogResult.Abort;
                    return false;
                }
                // Integer percentage of groups done, multiplied before dividing so the quotient is
                // not truncated to 0. With the 22 groups listed below, the first step gives 100 *
                // 1 / 22 = 4 and the last gives exactly 100. An empty list skips the loop, so no
                // division by zero occurs.
                int i1 = 100 * (i + 1) / total;
                sender.Percentage = i1;
                sender.Message = "Loading data: " + i1.ToString() + "%";
            }
            return true;
        }

        /// <summary>
        /// The M-3311A's groups; a relay built on this context lists its own.
        /// </summary>
        protected virtual void GenerateFunctionList() {
            // The order of the Add calls sets both the download order and the report order. 50N
            // and 51N reuse PrintF50 and PrintF51 and differ only in the id passed, which selects
            // the function in m_Functions and titles the block. An override must still assign
            // m_List, because Load and OnDownloading use it directly.
            m_List = new Setpoint.CCollection<PrintFunction>();

            m_List.Add("SYSTEM", PrintSystem);
            m_List.Add("24", PrintF24);
            m_List.Add("27", PrintF27);
            m_List.Add("46", PrintF46);
            m_List.Add("49", PrintF49);
            m_List.Add("50", PrintF50);
            m_List.Add("50N", PrintF50);
            m_List.Add("50G", PrintF50G);
            m_List.Add("50BF", PrintF50BF);
            m_List.Add("51", PrintF51);
            m_List.Add("51N", PrintF51);
            m_List.Add("51G", PrintF51G);
            m_List.Add("59G", PrintF59G);
            m_List.Add("81", PrintF81);
            m_List.Add("87", PrintF87);
            m_List.Add("87GD", PrintF87GD);
            m_List.Add("IPSlogic", PrintIPSLogic);
            m_List.Add("BM", PrintBM);
            m_List.Add("TCM", PrintTCM);
            m_List.Add("TF", PrintTF);

            // SERSetup and OSCSetup, like SYSTEM, print without consulting m_Functions, so they
            // appear in every report.
            m_List.Add("SERSetup", PrintSERSetup);
            m_List.Add("OSCSetup", PrintOSCSetup);
        }
        #endregion

        #region Print Functions
        /// <summary>
        /// Prints the system block without any enabled check. Rows either name a setpoint id or
        /// work from the setpoint left current in doc by the previous call. For example, after
        /// CTRW1 the six ShowNext rows each step to the following setpoint, so their order must
        /// match the setpoint order in the group.
        /// </summary>
        void PrintSystem(string id) {
            CDevice device = (CDevice)DeviceDataSet.CDataSet.DataSet.Device;
            doc.BeginBlock(id, "Setup System");
            // Setpoints of the group opened by BeginBlock; the connection lookups below index it
            // by the first CT and PT setpoint ids.
            Setpoint.CSetpoints setGroup = doc.Setpoints;

            doc.BeginSubBlock("Setup");
            doc.ShowSelection("Phase Rotation:", "ROTATION", new string[] { "ACB", "ABC" });
            // EIO belongs to the INIT group rather than to the block's group, so both setpoints
            // are passed explicitly, and their 0/1 values are captioned through m_DisEnable.
            doc.ShowDifference("Expanded I/O:", m_SetpointsSet["INIT"]["EIO"], m_FileSetpointsSet["INIT"]["EIO"], m_DisEnable);
            doc.ShowDifference("Nominal Voltage:", "NV");
            doc.ShowSelection("VT Config:", "Vx", device.m_Voltage_Name);
            doc.ShowDifference("V.T. Ratio:", "VT");
            doc.ShowDifference("V.T. Ground Ratio:", "VGR");
            doc.ShowDifference("C.T. W1 Phase Ratio:", "CTRW1");
            doc.ShowNext("C.T. W2 Phase Ratio:");
            doc.ShowNext("C.T. W3 Phase Ratio:");
            doc.ShowNext("C.T. W4 Phase Ratio:");
            
            doc.ShowNext("C.T. W2 Ground Ratio:");
            doc.ShowNext("C.T. W3 Ground Ratio:");
            doc.ShowNext("C.T. W4 Ground Ratio:");

            doc.ShowSelection("Demand Timing Method:", "DEMAND", 1, new string[] { "15 Minutes", "30 Minutes", "60 Minutes" });
            doc.ShowSelection("Disabled Winding:", "W_DIS", new string[] { "None", "W1", "W2", "W3", "W4" });

            // Summing is compared as the winding names it produces. The current side uses the
            // parameterless call and the file side passes the file's SUMMING setpoint, so a change
            // shows up as two different name strings.
            doc.ShowChangedString("Winding Summing 1:", CWindingInformation.Winding.GetSummingWindingName(),
                CWindingInformation.Winding.GetSummingWindingName(doc.FileSetpoints["SUMMING"]));
            doc.ShowChangedString("Winding Summing 2:", CWindingInformation.Winding.GetSumming2WindingName(),
                CWindingInformation.Winding.GetSumming2WindingName(doc.FileSetpoints["SUMMING"]));

            doc.BeginSubBlock("Connection");
            // For each side, a CONNECT value of 0 counts as standard. The per-winding rows are
            // compared only when both sides use the same kind, because standard and custom rows
            // use different setpoint ids and caption lists.
            doc.SetSetpoint("CONNECT");
            bool isStandard = (doc.Setpoint.Value == 0);
            bool isFileStandard = (doc.FileSetpoint.Value == 0);
            doc.ShowBitOption("Connection:", 1, "Standard", "Custom");
            if (isStandard == isFileStandard)
            {
                string[] currentConnection = isStandard ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strCTConnection_Custom;
                string[] voltageConnection = isStandard ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strPTConnection_Custom;
                Setpoint.CSetpoint temp = setGroup[isStandard ? "CTW1" : "CTW1_"];
                // The CT rows start at CTW1 or CTW1_ and step with NextSetpoint to W2, W3 and W4.
                // The transformer rows then restart from PTW1 or PTW1_ and step the same way.
                doc.ShowSelection("CT W1:", isStandard ? "CTW1" : "CTW1_", currentConnection);
                doc.NextSetpoint();
                doc.ShowSelection("CT W2:", currentConnection);
                doc.NextSetpoint();
                doc.ShowSelection("CT W3:", currentConnection);
                doc.NextSetpoint();

                doc.ShowSelection("CT W4:", currentConnection);
                temp = setGroup[isStandard ? "PTW1" : "PTW1_"];
                doc.ShowSelection("Transformer W1:", isStandard ? "PTW1" : "PTW1_", voltageConnection);
                doc.NextSetpoint();
                doc.ShowSelection("Transformer W2:", voltageConnection);
                doc.NextSetpoint();
                doc.ShowSelection("Transformer W3:", voltageConnection);
                doc.NextSetpoint();

                doc.ShowSelection("Transformer W4:", voltageConnection);
            }

            doc.BeginSubBlock("Sealin Time");
            doc.SetSetpoint("SEAL1");
            // The row count follows the current expanded I/O setting, with one row per output
            // starting at SEAL1 and stepping through consecutive setpoints.
            int outputs = CIOExt.EnableExtendedIO ? DeviceDataSet.CIOAssign.OutputsCount : CIOExt.RegularOutputsCount;
            for (int i = 0; i < outputs; i++)
            {
                doc.ShowDifference("Output " + (i + 1).ToString() + ": ");
                doc.NextSetpoint();
            }

            doc.BeginSubBlock("I/O Settings");
            doc.ShowOutputs("Latched Outputs:", "LATCH");
            doc.ShowOutputs("Pulsed Outputs:", "PULSE");
            doc.ShowInputs("Active Inputs (Open):", "INACT");

            doc.EndBlock();
        }

        /// <summary>
        /// Opens a sub-block for one element and prints id.PU as Pickup, then the setpoint that
        /// follows it as Delay, so it relies on the delay coming right after the pickup in the
        /// group.
        /// </summary>
        void ShowPickupDelay(string caption, string id)
        {
            doc.BeginSubBlock(caption, id);
            doc.ShowDifference("Pickup:", id + ".PU");
            doc.ShowNext("Delay:");
        }

        /// <summary>
        /// Prints a row only when the two values of id differ, turning each raw value into a
        /// caption through the winding information. After IsSetpointEqual(id), doc.Setpoint and
        /// doc.FileSetpoint are read for that same id.
        /// </summary>
        void ShowWindingSumming(string id)
        {
            if (!doc.IsSetpointEqual(id))
            {
                doc.PrintChangedValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(doc.Setpoint.Value),
                    CWindingInformation.Winding.GetSelectedCurrentCaption(doc.FileSetpoint.Value));
            }
        }

        /// <summary>
        /// Like the other function printers, it returns without output when the function is
        /// disabled on the current device, so a disabled function's file settings are not compared.
        /// Sub-block captions come from the function's channels by position, so each index must
        /// match the channel order of the function.
        /// </summary>
        void PrintF24(string id) {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "DT1");
            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "DT2");

            // The inverse-time element is written out here, with curve, time dial and reset rate
            // taken as the three setpoints after IT.PU.
            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[2]).Name, "IT");
            doc.ShowDifference("Pickup:", "IT.PU");
            doc.ShowNext("Curve:");
            doc.ShowNext("Time Dial:");
            doc.ShowNext("Reset Rate:");
            doc.EndBlock();
        }

        void PrintF27(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "1");
            doc.ShowDifference("Pickup:", "1.PU");
            doc.ShowDifference("Inhibit Voltage:", "1.INHIBIT");
            // The last argument is the same kind of value that PrintIPSLogicSubBlock passes as 1
            // << index, here the lowest bit.
            doc.ShowDisabledEnabled("Inhibit", "1.INH_EN", 1);
            doc.EndBlock();
        }

        void PrintF46(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            // Each winding from W2 to W4 has a definite-time element and an inverse-time element,
            // taken from channel pairs 0-1, 2-3 and 4-5.
            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "W2DT");
            doc.ShowInverseTime(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "W2IT");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[2]).Name, "W3DT");
            doc.ShowInverseTime(((DeviceDataSet.CDigitalChannel)function.Functions[3]).Name, "W3IT");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[4]).Name, "W4DT");
            doc.ShowInverseTime(((DeviceDataSet.CDigitalChannel)function.Functions[5]).Name, "W4IT");
            doc.EndBlock();
        }

        void PrintF49(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "1");
            doc.ShowDifference("Time Constant:", "1.TC");
            doc.ShowNext("Max Overload Current:");
            // SEL prints only when the two sides differ, as a current selection caption.
            ShowWindingSumming("SEL");
            doc.EndBlock();
        }

        void PrintF50(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            // Eight channels, two per winding, each with pickup, delay and its own current
            // selection. The same method serves 50 and 50N, and m_Functions[id] decides whose
            // channels and Enabled flag apply.
            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "W11");
            ShowWindingSumming("W11.W");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "W12");
            ShowWindingSumming("W12.W");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[2]).Name, "W21");
            ShowWindingSumming("W21.W");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[3]).Name, "W22");
            ShowWindingSumming("W22.W");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[4]).Name, "W31");
            ShowWindingSumming("W31.W");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[5]).Name, "W32");
            ShowWindingSumming("W32.W");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[6]).Name, "W41");
            ShowWindingSumming("W41.W");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[7]).Name, "W42");
            ShowWindingSumming("W42.W");

            doc.EndBlock();
        }

        void PrintF50G(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            // Ground elements cover only W2 to W4, two per winding, which matches the six channels
            // read here.
            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "W21");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "W22");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[2]).Name, "W31");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[3]).Name, "W32");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[4]).Name, "W41");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[5]).Name, "W42");

            doc.EndBlock();
        }

        void PrintF50BF(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            // Each winding's rows name their ids instead of using ShowNext, so their order does
            // not depend on the setpoint order in the group.
            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "W1");
            doc.ShowDifference("Phase Pickup:", "W1.PU");
            doc.ShowDifference("Residual Pickup:", "W1.PUR");
            doc.ShowInputs("Input Initiate:", "W1.IINIT");
            doc.ShowOutputs("Output Initiate:", "W1.OINIT");
            doc.ShowDifference("Delay:", "W1.DL");

            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "W2");
            doc.ShowDifference("Phase Pickup:", "W2.PU");
            doc.ShowDifference("Residual Pickup:", "W2.PUR");
            doc.ShowInputs("Input Initiate:", "W2.IINIT");
            doc.ShowOutputs("Output Initiate:", "W2.OINIT");
            doc.ShowDifference("Delay:", "W2.DL");

            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[2]).Name, "W3");
            doc.ShowDifference("Phase Pickup:", "W3.PU");
            doc.ShowDifference("Residual Pickup:", "W3.PUR");
            doc.ShowInputs("Input Initiate:", "W3.IINIT");
            doc.ShowOutputs("Output Initiate:", "W3.OINIT");
            doc.ShowDifference("Delay:", "W3.DL");

            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[3]).Name, "W4");
            doc.ShowDifference("Phase Pickup:", "W4.PU");
            doc.ShowDifference("Residual Pickup:", "W4.PUR");
            doc.ShowInputs("Input Initiate:", "W4.IINIT");
            doc.ShowOutputs("Output Initiate:", "W4.OINIT");
            doc.ShowDifference("Delay:", "W4.DL");
            doc.EndBlock();
        }

        void PrintF51(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            // One inverse-time element per winding, each followed by its current selection row
            // when it differs.
            doc.ShowInverseTime(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "W1");
            ShowWindingSumming("W1.W");

            doc.ShowInverseTime(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "W2");
            ShowWindingSumming("W2.W");

            doc.ShowInverseTime(((DeviceDataSet.CDigitalChannel)function.Functions[2]).Name, "W3");
            ShowWindingSumming("W3.W");

            doc.ShowInverseTime(((DeviceDataSet.CDigitalChannel)function.Functions[3]).Name, "W4");
            ShowWindingSumming("W4.W");

            doc.EndBlock();
        }

        void PrintF51G(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            doc.ShowInverseTime(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "W2");

            doc.ShowInverseTime(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "W3");

            doc.ShowInverseTime(((DeviceDataSet.CDigitalChannel)function.Functions[2]).Name, "W4");

            doc.EndBlock();
        }

        void PrintF59G(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            // Two elements, with ids 1 and 2, each printed as pickup followed by delay.
            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "1");
            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "2");

            doc.EndBlock();
        }

        void PrintF81(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            // Four elements, with ids 1 to 4, each printed as pickup followed by delay.
            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "1");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "2");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[2]).Name, "3");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[3]).Name, "4");

            doc.EndBlock();
        }

        void PrintF87(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            // The H element has a pickup and a delay. For the T element, Slope 1, Slope 2 and
            // Break Point are the three setpoints that follow T.PU.
            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "H");

            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "T");
            doc.ShowDifference("Pickup:", "T.PU");
            doc.ShowNext("Slope 1:");
            doc.ShowNext("Slope 2:");
            doc.ShowNext("Break Point:");
            // Harmonic restraint enable has three states, so a value of 2 shows W/Cross Average.
            string[] FnEnableOption = new string[] { "Disabled", "Enabled", "W/Cross Average" };
            doc.ShowSelection("Even Harm. Restr.:", "T.24H.E", FnEnableOption);
            doc.ShowDifference("Even Harm. Restr.:", "T.24H");
            doc.ShowSelection("5th Harm. Restr.:", "T.5H.E", FnEnableOption);
            doc.ShowDifference("5th Harm. Restr.:", "T.5H");
            doc.ShowDifference("5th Harm. Restr. Pickup:", "T.5H.PU");
            doc.BeginSubBlock("CT Tap");
            // The W2 to W4 tap rows step onward from W1.TAP.
            doc.ShowDifference("W1:", "W1.TAP");
            doc.ShowNext("W2:");
            doc.ShowNext("W3:");
            doc.ShowNext("W4:");

            doc.EndBlock();
        }

        void PrintF87GD(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "W21");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "W22");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[2]).Name, "W31");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[3]).Name, "W32");

            ShowPickupDelay(((DeviceDataSet.CDigitalChannel)function.Functions[4]).Name, "W41");

            // The sixth element is written out instead of going through ShowPickupDelay, so its
            // delay is found by the id W42.DL rather than by stepping to the next setpoint.
            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[5]).Name, "W42");
            doc.ShowDifference("Pickup:", "W42.PU");
            doc.ShowDifference("Delay:", "W42.DL");

            doc.BeginSubBlock("Directional");
            doc.ShowDisabledEnabled("W2:", "W2.DIR", 1);
            doc.ShowDisabledEnabled("W3:", "W3.DIR", 1);
            doc.ShowDisabledEnabled("W4:", "W4.DIR", 1);

            doc.BeginSubBlock("CT Correction");
            doc.ShowDifference("W2:", "W2.CTR");
            doc.ShowDifference("W3:", "W3.CTR");
            doc.ShowDifference("W4:", "W4.CTR");

            doc.BeginSubBlock("3I0 Current Summing");
            // Current summing rows print only for windings whose selection differs.
            ShowWindingSumming("W2.W");
            ShowWindingSumming("W3.W");
            ShowWindingSumming("W4.W");

            doc.EndBlock();
        }

        void PrintBM(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            // Each winding's rows name their ids, so they do not rely on the setpoint order in the
            // group.
            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "W1");
            doc.ShowDifference("Pickup:", "W1.PU");
            doc.ShowDifference("Delay:", "W1.DL");
            doc.ShowInputs("Input Initiate:", "W1.IINIT");
            doc.ShowOutputs("Output Initiate:", "W1.OINIT");

            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "W2");
            doc.ShowDifference("Pickup:", "W2.PU");
            doc.ShowDifference("Delay:", "W2.DL");
            doc.ShowInputs("Input Initiate:", "W2.IINIT");
            doc.ShowOutputs("Output Initiate:", "W2.OINIT");

            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[2]).Name, "W3");
            doc.ShowDifference("Pickup:", "W3.PU");
            doc.ShowDifference("Delay:", "W3.DL");
            doc.ShowInputs("Input Initiate:", "W3.IINIT");
            doc.ShowOutputs("Output Initiate:", "W3.OINIT");

            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[3]).Name, "W4");
            doc.ShowDifference("Pickup:", "W4.PU");
            doc.ShowDifference("Delay:", "W4.DL");
            doc.ShowInputs("Input Initiate:", "W4.IINIT");
            doc.ShowOutputs("Output Initiate:", "W4.OINIT");

            doc.EndBlock();
        }

        void PrintTCM(string id)
        {
            // TCMCCM from the current set's system settings, read before the enabled check, sets
            // how much prints. When it is null, only element 1's delay prints. An empty string
            // adds element 1's drop delay, and any non-empty value also adds elements 2 to 4 with
            // both delays.
            string TCMType = DeviceDataSet.CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["TCMCCM"];
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "1");
            doc.ShowDifference("Delay:", "1.DL");
            if (TCMType != null)
            {
                doc.ShowDifference("Drop Delay:", "1.DRDL");

                if (TCMType.Length > 0)
                {
                    doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[1]).Name, "2");
                    doc.ShowDifference("Delay:", "2.DL");
                    doc.ShowDifference("Drop Delay:", "2.DRDL");

                    doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[2]).Name, "3");
                    doc.ShowDifference("Delay:", "3.DL");
                    doc.ShowDifference("Drop Delay:", "3.DRDL");

                    doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[3]).Name, "4");
                    doc.ShowDifference("Delay:", "4.DL");
                    doc.ShowDifference("Drop Delay:", "4.DRDL");
                }
            }
            doc.EndBlock();
        }

        void PrintTF(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            doc.BeginSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[0]).Name, "1");
            doc.ShowDifference("Through Fault Current Threshold:", "1.THRESH");
            // The cumulative limit row takes only a caption, so it works on the setpoint that
            // SetSetpoint has just made current.
            doc.SetSetpoint("1.PU_");
            doc.ShowLongValueDifference("Pickup Cumulative I²T Limit:");

            doc.ShowDifference("Pickup Operation Limit:", "1.NUM");

            doc.ShowDifference("Through Fault Current Time Delay:", "1.DL");

            // Printed only when the current selection differs.
            ShowWindingSumming("1.SEL");

            doc.ShowDisabledEnabled("Inrush Block by Even Harmonics:", "1.INRUSH", 1);

            doc.EndBlock();
        }

        void PrintIPSLogic(string id)
        {
            DeviceDataSet.CFunction function = m_Functions[id];
            if (!function.Enabled) return;

            doc.BeginBlock(id, id + ": " + function.Description);

            // Six logic elements with ids 1 to 6, derived from the loop index, each captioned from
            // its own channel. A function with fewer than six channels throws here, and Load then
            // closes the form.
            for (int i = 0; i < 6; i++)
            {
                PrintIPSLogicSubBlock(((DeviceDataSet.CDigitalChannel)function.Functions[i]).Name, i);
            }

            doc.EndBlock();
        }

        /// <summary>
        /// Compares five consecutive setpoints, starting at id, and prints a single Different row
        /// if any pair differs, without showing values. Every NextSetpoint call still runs after a
        /// mismatch, because &amp;&amp; skips only the comparison, so the setpoint left current is
        /// always five past id.
        /// </summary>
        void ShowFunction(string caption, string id)
        {
            bool success = doc.IsSetpointEqual(id);
            doc.NextSetpoint();
            success = success && doc.IsSetpointEqual();
            doc.NextSetpoint();
            success = success && doc.IsSetpointEqual();
            doc.NextSetpoint();
            success = success && doc.IsSetpointEqual();
            doc.NextSetpoint();
            success = success && doc.IsSetpointEqual();
            doc.NextSetpoint();
            if (!success)
            {
                doc.PrintChangedValue(caption, "Different");
            }
        }

        void PrintIPSLogicSubBlock(string caption, int index)
        {
            // Element number as text: index 0 gives 1, so the ids read 1.IINIT, 1.GATE and so on.
            string id = (index + 1).ToString();
            doc.BeginSubBlock(caption, id);

            doc.ShowInputs("Initiating Inputs:", id + ".IINIT");
            doc.ShowOutputs("Initiating Outputs:", id + ".OINIT");
            ShowFunction("Initiating Function Trip and 87H/T Phase:", id + ".FINIT");

            // A gate change is reported only as Different, without the two values.
            if (!doc.IsSetpointEqual(id + ".GATE"))
            {
                doc.PrintValue("Initiating Logic Gate:", "Different");
            }

            // Block via Comm is the setpoint that follows COMINIT, which is why it is reached with
            // NextSetpoint and no id.
            doc.ShowDisabledEnabled("Initiate via Comm:", id + ".COMINIT", 1);
            doc.NextSetpoint();
            doc.ShowDisabledEnabled("Block via Comm:", 1);
            doc.ShowDifference("Delay:", id + ".DL");
            doc.ShowDifference("Reset/Dropout Delay:", id + ".DRDL");

            // DROPT and OUTOPT are shared by all six elements, and each element uses its own bit.
            // For example, the element at index 2 uses the mask 1 << 2 = 4.
            doc.SetSetpoint("DROPT");
            doc.ShowBitOption("Reset/Dropout:", 1 << index, "Reset", "Drop");
            doc.ShowDisabledEnabled("Reset Latched output:", "OUTOPT", (1 << index));

            doc.ShowSelection("Profile:", id + ".PROFILE", new string[] { "Not Activated", "#1", "#2", "#3", "#4" });
        }

        /// <summary>
        /// Printed in every report. FPU, FTO and FDR each cover five consecutive setpoints through
        /// ShowFunction.
        /// </summary>
        void PrintSERSetup(string id)
        {
            doc.BeginBlock(id, "Setup Sequence of Events Recorder");
            doc.BeginSubBlock("Setup");
            ShowFunction("Function Pickup:", "FPU");
            ShowFunction("Function Trip:", "FTO");
            ShowFunction("Function Dropout:", "FDR");

            doc.ShowInputs("Inputs Pickup:", "INPU");
            doc.ShowOutputs("Outputs Pickup:", "OUTPU");
            doc.ShowInputs("Inputs Drop:", "INDR");
            doc.ShowOutputs("Outputs Drop:", "OUTDR");
            doc.EndBlock();
        }

        void PrintOSCSetup(string id) {
            doc.BeginBlock(id, "Setup Oscillograph Recorder");
            doc.BeginSubBlock("Setup");
            ShowFunction("Function Pickup:", "FPU");
            ShowFunction("Function Trip:", "FTO");

            doc.ShowInputs("Triggered Inputs:", "IN");
            doc.ShowOutputs("Triggered Outputs:", "OUT");

            // The raw values of PART are passed to the comparison directly instead of being looked
            // up by id.
            doc.SetSetpoint("PART");
            doc.ShowDifference("Partitions:", doc.Setpoint.Value, doc.FileSetpoint.Value);
            doc.ShowDifference("Post Delay:", "DL");
            // The three winding configuration captions follow the WINDING value: 0 shows Store All
            // Windings.
            doc.ShowSelection("Winding Config:", "WINDING", new string[] { "Store All Windings", "Store W1 and W2", "Store W1, W2 and W3" });
            doc.EndBlock();
        }
        #endregion

        private void MenuItem_PrintPreview_Click(object sender, EventArgs e)
        {
            // Previews the report page that is loaded in the browser.
            browser.ShowPrintPreviewDialog();
        }

        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            // Opens the browser's own print dialog for the loaded report page.
            browser.ShowPrintDialog();
        }
    }
}
