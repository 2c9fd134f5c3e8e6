/*
 * Compares two .ips setting files for a relay and shows the differences as an HTML page in a
 * WebBrowser, with edit dialogs reachable by clicking a block. The Load event drives the setup in
 * order. FirstCheck picks and validates the files, puts the newer firmware on the edit side and
 * loads the device assembly, then calls BeginCompare to generate functions and create both
 * setpoint files. The Load handler then loads both setting sets, takes winding data from the
 * reference set and registers the block printers, and ClearDoc renders the page by running every
 * printer into a CFileDifference. A link click goes through browser_Navigating to ShowFunction,
 * which opens the device's dialog by reflection and prints that block again. State is shared
 * through this form's fields and the global CDataSet.DataSet (Device, SetpointsSet, DataFlow) and
 * CWindingInformation objects, and ContextBlocks lets other code run the same printers over its
 * own sets.
 */
#region using

using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;
using Utility;

#endregion

namespace M3311B
{
    /// <summary>
    /// The form holds both the page-building state and the edit flow. m_SetpointFile and
    /// m_FileSetpointsSet belong to the reference side, and the names ending in 1 belong to the
    /// edit side. Most print methods read the shared doc, m_fs and dispdevice1 fields instead of
    /// taking arguments, so those fields must be set before any print delegate runs.
    /// </summary>
    public class FormMainFileCompare : Form
    {
        #region instance variable

        /// <summary>
        /// Function names for the loaded device, taken from one of the two arrays below in
        /// FirstCheck. LoadFunctionUsedArray reads it by position up to the length of the device's
        /// complete function list, so it must hold at least that many entries.
        /// </summary>
        private string[] m_functionSearchStrings;
        /// <summary>
        /// Reference-side setpoint file. BeginCompare creates it from m_ipsOldFile, and the Load
        /// handler uses it again to fill m_FileSetpointsSet.
        /// </summary>
        private CSetpointFileFC m_SetpointFile;
        /// <summary>
        /// Edit-side counterpart of m_SetpointFile, built from the newer file chosen in FirstCheck.
        /// </summary>
        private CSetpointFileFC m_SetpointFile1;
        /// <summary>
        /// Reference (older) settings. CFileDifference receives this set as its first set, and
        /// LoadFactoryPoints reads the winding setup from it.
        /// </summary>
        private CSetpointsSet m_FileSetpointsSet;
        /// <summary>
        /// Edit (newer) settings. The print methods look up their groups here, and ClearDoc
        /// publishes this set as CDataSet.DataSet.SetpointsSet, so the edit dialogs change this
        /// side.
        /// </summary>
        private CSetpointsSet m_FileSetpointsSet1;
        /// <summary>
        /// Page builder that every print method writes through. ClearDoc replaces it on each
        /// rebuild, so a reference taken earlier points at the old page afterwards.
        /// </summary>
        private CFileDifference doc;
        /// <summary>
        /// Function tree generated for the edit firmware in BeginCompare; every printer looks up
        /// its block here by key.
        /// </summary>
        private CFunctions m_fs;
        private CFunctions m_subfunctions;
        /// <summary>
        /// Ordered map from block key to print method. ClearDoc walks it by index, so the insertion
        /// order in GenerateFunctionList or GenerateFunctionList4Winding is the order of the blocks
        /// on the page. The keys are also the ids that CallFunction receives from clicks.
        /// </summary>
        private CCollection<PrintFunction> m_ListFileCompare;
        public CSetpoints Setpoints;
        /// <summary>
        /// Mask with one bit set, at position CFunction.SetpointEnableBitField. The StartSubBlock
        /// overloads treat a sub-block as enabled only when this bit is set in its enable setpoint.
        /// </summary>
        protected int m_FunctionEnableMask;
        /// <summary>
        /// Complete function list reported by the device; its length sizes m_FunctionIsUsed.
        /// </summary>
        private string[] m_FullFuntionList;
        /// <summary>
        /// One flag per entry of m_FullFuntionList. A flag is true when the name at the same
        /// position in m_functionSearchStrings matches a channel name in m_fs.
        /// </summary>
        private bool[] m_FunctionIsUsed;
        /// <summary>
        /// Latest firmware known for device number "205". FirstCheck fetches it for every pair of
        /// files, whichever device number they carry.
        /// </summary>
        private string LatestVersion;
        /// <summary>
        /// Parity toggle flipped at the end of every browser_Navigating call. Only a call that
        /// starts with it true acts on the click.
        /// </summary>
        private bool m_displayOnce;
        /// <summary>
        /// One-shot clone mode. The Options menu sets it, and browser_Navigating clears it again
        /// once a click has been handled.
        /// </summary>
        private bool m_bCloneNextFunctionClicked;
        /// <summary>
        /// Set true by FirstCheck once both file paths are known.
        /// </summary>
        public bool fileIsIPS;
        /// <summary>
        /// Form type from the loaded device assembly. ShowFunctionFormString creates it with one
        /// string argument and calls its ShowFunctionDiaglog method. It stays null when the
        /// assembly or the type could not be found.
        /// </summary>
        public Type ContextType;

        private System.ComponentModel.IContainer components;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem cloneNextFunctionClickedToolStripMenuItem;
        /// <summary>
        /// Shows the generated HTML. Clicks on block links arrive here as Navigating events.
        /// </summary>
        private WebBrowser browser;
        private ToolStrip toolStrip1;
        private ToolStripMenuItem MenuItem_Print;
        private ToolStripMenuItem MenuItem_PrintPreview;
        private ToolStripMenuItem toolStripMenuItem_Save;
        private ToolStripMenuItem showIfNotEqualToolStripMenuItem;

        /// <summary>
        /// Search names for a device number containing "205": 21 entries, including 32, 59 and 59X.
        /// FirstCheck copies this array into m_functionSearchStrings.
        /// </summary>
        private string[] m_function23windStrings = { "24", "27", "32", "46", "49", "50", "50BF", "50G", "50N", "51", "51G", "51N", "59", "59X", "81", "87", "87GD", "TF", "TCM", "IPSlogic", "BM" };
        /// <summary>
        /// Search names for a device number containing "179": 19 entries, without 32, 59 and 59X
        /// but with 59G.
        /// </summary>
        private string[] m_function4windStrings = { "24", "27", "46", "49", "50", "50BF", "50G", "50N", "51", "51G", "51N", "59G", "81", "87", "87GD", "TF", "TCM", "IPSlogic", "BM" };
        /// <summary>
        /// Device numbers of the edit and reference sides as FirstCheck assigns them.
        /// LoadFactoryPoints and the Device header row read these.
        /// </summary>
        private string dispdevicenew = "";
        private string dispdeviceold = "";
        /// <summary>
        /// Raw DNUMBER values of the first and second chosen file. dispdevice1 also chooses the
        /// device assembly and the function list, and it is the layout argument passed to every
        /// ShowInputsOutputs call.
        /// </summary>
        private string dispdevice1 = "";
        private string dispdevice2 = "";
        /// <summary>
        /// Paths in the order the user chose them, after the optional swap dialog.
        /// </summary>
        private string m_ipsFile2 = "";
        private string m_ipsFile1 = "";
        private string m_deviceName = "";
        /// <summary>
        /// The same two paths reordered by firmware: the higher version becomes the edit (new) side
        /// and the other the reference (old) side.
        /// </summary>
        private string m_ipsNewFile = "";
        private string m_ipsOldFile = "";
        /// <summary>
        /// Working directory saved at load and restored when the form closes, because FirstCheck
        /// moves it to the reference file's folder.
        /// </summary>
        private string m_initDir = "";
        /// <summary>
        /// Compare mode from the constructor. Value 1 adds the Original Files and Temp File header
        /// rows and lets FormClosed delete paths containing "extracted". Any other value shows a
        /// single File row.
        /// </summary>
        private int m_TypeOfCompare = 1;
        /// <summary>
        /// Firmware strings read from the FIRMWARE setpoint of each chosen file; the New and Old
        /// pair holds the same values reordered to match m_ipsNewFile and m_ipsOldFile.
        /// </summary>
        private string m_firmVersion1 = "";
        private string m_firmVersion2 = "";
        private string m_firmVersionNew = "";
        private string m_firmVersionOld = "";
        private string m_datfilename1 = "";
        private string m_datfilename2 = "";
        /// <summary>
        /// Local data flow that BeginCompare installs as CDataSet.DataSet.DataFlow. FormClosed
        /// closes it through that global.
        /// </summary>
        public CLocalDataFlow m_dataFlow = new CLocalDataFlow();

        /// <summary>
        /// Twelve curve captions with a blank first entry, passed to ShowSelection for every
        /// inverse-time curve row in the 46, 51, 51G and 51N blocks.
        /// </summary>
        private static readonly string[] m_CurveNames =
        {
            "", "ALVOLIA Definite Time", "ALVOLIA Inverse", "ALVOLIA Very Inverse", "ALVOLIA Extremely Inverse",
            "IEC Inverse", "IEC Very Inverse", "IEC Extremely Inverse", "IEC Long Time",
            "IEEE Moderately Inverse", "IEEE Very Inverse", "IEEE Extremely Inverse"
        };

        #endregion

        /// <summary>
        /// Signature shared by every block printer. id is the block key, or the full dotted id, and
        /// profile is the digit CallFunction extracts, which is 0 for undotted ids.
        /// </summary>
        public delegate void PrintFunction(string id, int profile);

        /// <summary>
        /// IsFunctionUsed casts a member to int and reads that slot of m_FunctionIsUsed, whose
        /// order comes from m_functionSearchStrings.
        /// </summary>
        private enum funcEnum
        {
            F24 = 0,
            F27 = 1,
            F32 = 2,
            F46 = 3,
            F50 = 4,
            F50BF = 5,
            F50G = 6,
            F50N = 7,
            F51 = 8,
            F51G = 9,
            F51N = 10,
            F59G = 11,
            F59 = 12,
            F59X = 13,
            F81 = 14,
            F87 = 15,
            F87GD = 16,
            FTF = 17,
            FTCM = 18,
            IPS = 19,
            BM = 20,
        }

        /// <summary>
        /// Stores the compare mode and builds the enable mask. All file picking and loading waits
        /// for the Load event.
        /// </summary>
        public FormMainFileCompare(int type)
        {
            InitializeComponent();
            m_TypeOfCompare = type;
            m_FunctionEnableMask = 1 << CFunction.SetpointEnableBitField;
        }

        /// <summary>
        /// Runs the whole setup. FirstCheck picks the files and runs BeginCompare, then both
        /// setting sets are loaded, winding data is read from the reference set, the block list for
        /// the device is built, and ClearDoc renders the first page. When FirstCheck fails it has
        /// usually called Close already; this Close and return keep the rest from running on
        /// missing state.
        /// </summary>
        private void FormMainFileCompare_Load(object sender, EventArgs e)
        {
            // Saved before FirstCheck changes the working directory, so FormClosed can put it
            // back.
            m_initDir = Directory.GetCurrentDirectory();
            if (!FirstCheck())
            {
                Close();
                return;
            }

            // These loads depend on BeginCompare having created m_SetpointFile and
            // m_SetpointFile1. They run only after FirstCheck returned true.
            m_FileSetpointsSet = m_SetpointFile.LoadSetpointsSetFromFile(m_ipsOldFile, m_deviceName, m_firmVersionOld);
            m_FileSetpointsSet1 = m_SetpointFile1.LoadSetpointsSetFromFile(m_ipsNewFile, m_deviceName, m_firmVersionNew);
            // Winding configuration comes from the reference set, not the edit set.
            LoadFactoryPoints(m_FileSetpointsSet);

            // The branch follows the first chosen file's device number. FirstCheck has already
            // required both numbers to contain "205" or both to contain "179", so one of these
            // branches runs and m_ListFileCompare is set before ClearDoc reads it.
            if (dispdevice1.Contains("205"))
            {
                GenerateFunctionList();
            }
            else if (dispdevice1.Contains("179"))
            {
                GenerateFunctionList4Winding();
            }

            // false marks the first build, which also adds the second Navigating subscription that
            // the toggle in browser_Navigating relies on.
            ClearDoc(false);
        }

        /// <summary>
        /// Collects two .ips paths and prepares the compare. The first dialog accepts one or two
        /// files, and with one file a second dialog asks for the reference. It then refuses a file
        /// compared with itself and pairs whose device numbers do not both contain "179" or both
        /// "205". Next it puts the higher firmware on the edit side, loads the matching device
        /// assembly and returns BeginCompare's result. An exception from the archive reads or from
        /// BeginCompare returns false without a message.
        /// </summary>
        private bool FirstCheck()
        {
            int fileCount = 0;
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Title = "Open - File to Edit or Both Files.";
            dlgOpen.Filter = "Setting files (*.ips)|*.ips";
            dlgOpen.InitialDirectory = Directory.GetCurrentDirectory();
            dlgOpen.RestoreDirectory = true;
            // Multiselect lets the user pick both files in one dialog.
            dlgOpen.Multiselect = true;

            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                fileCount = dlgOpen.FileNames.Length;
                // More than two picks are refused outright, not trimmed to two.
                if (fileCount > 2)
                {
                    MessageBox.Show("Only two files can be selected");
                    Close();
                    return false;
                }

                // With two picks, the first name is the edit file unless the swap dialog returns
                // OK, which exchanges the two.
                if (fileCount == 2)
                {
                    FormSwapFiles swapForm = new FormSwapFiles();
                    m_ipsFile1 = dlgOpen.FileNames[0];
                    m_ipsFile2 = dlgOpen.FileNames[1];
                    swapForm.FileSource = Path.GetFileName(m_ipsFile2);
                    swapForm.FileEdit = Path.GetFileName(m_ipsFile1);
                    if (swapForm.ShowDialog() == DialogResult.OK)
                    {
                        m_ipsFile1 = dlgOpen.FileNames[1];
                        m_ipsFile2 = dlgOpen.FileNames[0];
                    }
                }
                else
                {
                    m_ipsFile1 = dlgOpen.FileNames[0];
                }
            }
            else
            {
                Close();
                return false;
            }

            // Only the one-file case reaches this dialog; a cancelled first dialog has already
            // returned.
            if (fileCount == 1)
            {
                OpenFileDialog dlgReference = new OpenFileDialog();
                dlgReference.Title = "Open - Reference File or Older File";
                dlgReference.Filter = "Setting files (*.ips)|*.ips";
                dlgReference.InitialDirectory = Path.GetDirectoryName(m_ipsFile1);
                if (dlgReference.ShowDialog(this) == DialogResult.OK)
                {
                    m_ipsFile2 = dlgReference.FileName;
                }
                else
                {
                    Close();
                    return false;
                }
            }

            fileIsIPS = true;
            // From here on the working directory is the reference file's folder, until FormClosed
            // restores m_initDir.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(m_ipsFile2));

            // Plain ordinal string equality, so the same file reached through paths that differ in
            // case or form is not caught by this test.
            if (m_ipsFile1 == m_ipsFile2)
            {
                MessageBox.Show("A file can't be compared to itself!");
                Close();
                return false;
            }

            try
            {
                m_firmVersion1 = CArchive.GetIndividualSetpoint(m_ipsFile1, "FIRMWARE");
                m_firmVersion2 = CArchive.GetIndividualSetpoint(m_ipsFile2, "FIRMWARE");
                dispdevice1 = CArchive.GetIndividualDeviceName(m_ipsFile1, "DNUMBER");
                dispdevice2 = CArchive.GetIndividualDeviceName(m_ipsFile2, "DNUMBER");

                // Passes only when both numbers contain "179" or both contain "205". Example:
                // "179" with "205" fails the first test, then fails the second, so a mixed pair is
                // refused.
                if (!dispdevice1.Contains("179") || !dispdevice2.Contains("179"))
                {
                    if (!dispdevice1.Contains("205") || !dispdevice2.Contains("205"))
                    {
                        MessageBox.Show("This feature is supported only on 3311A. Files cannot be compared!");
                        Close();
                        return false;
                    }
                }

                // Always queried for "205", even when both files carry "179".
                LatestVersion = CDeviceControl.DeviceControl.GetLatestFirmwareVersion("205");

                // CheckFile2OlderOrSame is true when the second file's firmware number is not
                // higher than the first's, so equal versions keep the user's order.
                if (CheckFile2OlderOrSame(m_firmVersion1, m_firmVersion2))
                {
                    m_ipsNewFile = m_ipsFile1;
                    m_ipsOldFile = m_ipsFile2;
                    m_firmVersionNew = m_firmVersion1;
                    m_firmVersionOld = m_firmVersion2;
                    dispdevicenew = dispdevice1;
                    dispdeviceold = dispdevice2;
                }
                else
                {
                    MessageBox.Show("The newer file has been swapped to the edit side!");
                    m_ipsNewFile = m_ipsFile2;
                    m_ipsOldFile = m_ipsFile1;
                    m_firmVersionNew = m_firmVersion2;
                    m_firmVersionOld = m_firmVersion1;
                    dispdevicenew = dispdevice1;
                    dispdeviceold = dispdevice2;
                }

                try
                {
                    // dispdevice1 chooses the assembly, the device object placed in
                    // CDataSet.DataSet.Device and the search strings. All three must be set before
                    // BeginCompare, which generates functions on that device and reads
                    // m_functionSearchStrings.
                    if (dispdevice1.Contains("205"))
                    {
                        ContextType = CreateAssembly("M-3311B", "M3311B.FormM3311B");
                        CDataSet.DataSet.Device = new CDeviceTCMCCM();
                        m_functionSearchStrings = m_function23windStrings;
                    }
                    else if (dispdevice1.Contains("179"))
                    {
                        ContextType = CreateAssembly("M-3311A", "M3311A.FormM3311A");
                        CDataSet.DataSet.Device = new M3311A.CDeviceTCMCCM();
                        m_functionSearchStrings = m_function4windStrings;
                    }
                }
                catch
                {
                    // Reports a failure while creating the device object, but the compare still
                    // goes on to BeginCompare. CreateAssembly itself returns null instead of
                    // throwing.
                    CMessages.ShowErrorMessage("Unable to load Assembly");
                }

                // BeginCompare is given the edit (newer) side's firmware, path and device number.
                return BeginCompare(m_firmVersionNew, m_ipsNewFile, dispdevicenew);
            }
            catch
            {
                // Reached when an archive read, a firmware parse or BeginCompare throws. The form
                // is still open at this point and the Load handler closes it.
                return false;
            }
        }

        /// <summary>
        /// Loads the assembly named assemblyName plus ".dll" from the application's start folder
        /// and returns the named type. It returns null when loading throws, and Assembly.GetType
        /// also gives null when the type is absent.
        /// </summary>
        private Type CreateAssembly(string assemblyName, string typeName)
        {
            try
            {
                return Assembly.LoadFrom(Path.Combine(Application.StartupPath, assemblyName + ".dll")).GetType(typeName);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Generates the device's functions for the edit firmware, records which known function
        /// names exist, and creates the two setpoint files. The numeric firmware comes from
        /// Firmware_VersionAsInt, so "02.10.05" is passed as 21005.
        /// </summary>
        private bool BeginCompare(string firmverNew, string strNewFile, string ddn)
        {
            try
            {
                // DisplayDeviceName only calls Contains, so this catch fires only for a null
                // device number.
                m_deviceName = DisplayDeviceName(ddn);
            }
            catch
            {
                MessageBox.Show("File Compare Error _1");
                return false;
            }

            CDataSet.DataSet.Device.GenerateFunctions(firmverNew, Firmware_VersionAsInt(firmverNew), DisplayDeviceName(ddn), 0x3FFFFFFFFFFFFFFFL);
            m_fs = CDataSet.DataSet.Device.Functions;
            m_subfunctions = m_fs.SubFunctions;
            m_FullFuntionList = CDataSet.DataSet.Device.GetCompleteFunctionList();
            m_FunctionIsUsed = new bool[m_FullFuntionList.Length];
            LoadFunctionUsedArray();

            // The global data flow refers to this form's own instance until FormClosed closes it
            // and sets it to null.
            CDataSet.DataSet.DataFlow = m_dataFlow;
            m_SetpointFile = new CSetpointFileFC();
            // Reference set first, edit set second. The Load handler later fills the sets from
            // these same two objects.
            m_SetpointFile.CreateSetpointsSet(m_ipsOldFile, m_deviceName, m_firmVersionOld);
            m_SetpointFile1 = new CSetpointFileFC();
            m_SetpointFile1.CreateSetpointsSet(strNewFile, m_deviceName, m_firmVersionNew);
            // LocalFileName is assigned twice; the second assignment leaves the edit file's name
            // in place.
            m_dataFlow.LocalFileName = m_SetpointFile.FileName;
            m_dataFlow.LocalFileName = m_SetpointFile1.FileName;
            return true;
        }

        /// <summary>
        /// Drops every dot, parses what is left and keeps the last six digits. Example: "02.10.05"
        /// becomes "021005", then 21005; "1.234.567" becomes 1234567, then 234567. A non-numeric
        /// remainder throws FormatException, and more than ten digits throw OverflowException.
        /// </summary>
        public int Firmware_VersionAsInt(string m_firmwareversion)
        {
            if (m_firmwareversion.Contains("."))
            {
                m_firmwareversion = m_firmwareversion.Replace(".", "");
            }

            return int.Parse(m_firmwareversion) % 1000000;
        }

        /// <summary>
        /// Maps a device number to a caption by substring. Anything containing "205" wins over
        /// "179", and a number containing neither gives "UNKNOWN".
        /// </summary>
        private string DisplayDeviceName(string dn)
        {
            string deviceName = "";
            if (dn.Contains("205"))
            {
                deviceName = "M-3311A 2/3W";
            }
            else if (dn.Contains("179"))
            {
                deviceName = "M-3311A 4W";
            }
            else
            {
                deviceName = "UNKNOWN";
            }

            return deviceName;
        }

        /// <summary>
        /// Compares the first three characters of two device numbers after "D-0" is removed.
        /// Example: "D-0205x" becomes "205x" and matches "205y". Replace removes every "D-0", not
        /// only the leading one. The first Substring calls run before the try, so a number shorter
        /// than three characters throws to the caller; a too-short result after removal shows the
        /// message and returns false.
        /// </summary>
        private bool CheckSameDevice(string dev1, string dev2)
        {
            if (dev1.Substring(0, 3).Equals("D-0"))
            {
                dev1 = dev1.Replace("D-0", "");
            }

            if (dev2.Substring(0, 3).Equals("D-0"))
            {
                dev2 = dev2.Replace("D-0", "");
            }

            try
            {
                return dev1.Substring(0, 3).Equals(dev2.Substring(0, 3));
            }
            catch
            {
                MessageBox.Show("Unable to compare files.");
                return false;
            }
        }

        /// <summary>
        /// Returns true unless dev2, with its dots removed, parses to a larger number than dev1.
        /// Example: dev1 "02.10.05" (21005) and dev2 "02.09.00" (20900) give true; swapping them
        /// gives false. Parse failures throw to the caller, where FirstCheck's catch returns false.
        /// </summary>
        private bool CheckFile2OlderOrSame(string dev1, string dev2)
        {
            bool result = true;
            if (dev1.Contains("."))
            {
                dev1 = dev1.Replace(".", "");
            }

            if (dev2.Contains("."))
            {
                dev2 = dev2.Replace(".", "");
            }

            int version1 = int.Parse(dev1);
            if (int.Parse(dev2) > version1)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// True when dev2's number is greater than or equal to dev1's, after the same dot removal.
        /// Example: "02.10.05" against itself gives true; dev2 "02.09.00" against dev1 "02.10.05"
        /// gives false.
        /// </summary>
        private bool CheckLatestFiles(string dev1, string dev2)
        {
            bool result = true;
            if (dev1.Contains("."))
            {
                dev1 = dev1.Replace(".", "");
            }

            if (dev2.Contains("."))
            {
                dev2 = dev2.Replace(".", "");
            }

            int version1 = int.Parse(dev1);
            if (int.Parse(dev2) >= version1)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Fills each slot of m_FunctionIsUsed by searching m_fs for a channel whose Name equals
        /// the search string at the same position. The scan stops at the first match, and a name
        /// the device lacks leaves the slot false. Every entry of m_fs is cast to CDigitalChannel,
        /// so each must be one.
        /// </summary>
        private void LoadFunctionUsedArray()
        {
            string functionstring = "";

            for (int i = 0; i < m_FunctionIsUsed.Length; i++)
            {
                m_FunctionIsUsed[i] = false;

                functionstring = m_functionSearchStrings[i];

                foreach (CFunction func in (CCollection<CFunction>)m_fs)
                {
                    if (((CDigitalChannel)func).Name == functionstring)
                    {
                        m_FunctionIsUsed[i] = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the shared winding information from one setting set. W_DIS and SUMMING from
        /// SYSTEM are also added to INIT under their own IDs, and extended I/O is switched on only
        /// when EIO equals 1. Then either this assembly's CWindingInformation or the M3311A one is
        /// filled and told to update.
        /// </summary>
        private void LoadFactoryPoints(CSetpointsSet SpsSet)
        {
            CSetpoints initSetpoints = ((CCollection<CSetpoints>)SpsSet)["INIT"];
            CSetpoints systemSetpoints = ((CCollection<CSetpoints>)SpsSet)["SYSTEM"];
            CSetpoint extendedIO = ((CCollection<CSetpoint>)initSetpoints)["EIO"];
            CSetpoint windingDisable = ((CCollection<CSetpoint>)systemSetpoints)["W_DIS"];
            CSetpoint summing = ((CCollection<CSetpoint>)systemSetpoints)["SUMMING"];
            initSetpoints.Add(windingDisable.ID, windingDisable);
            initSetpoints.Add(summing.ID, summing);
            CIOExt.EnableExtendedIO = extendedIO.Value == 1;

            // dispdevicenew picks the branch. "205" fills this assembly's winding object and
            // returns; any other number fills the M3311A one.
            if (dispdevicenew.Contains("205"))
            {
                CWindingInformation.Winding.WindingConfig = ((CCollection<CSetpoint>)initSetpoints)["WD"];
                CWindingInformation.Winding.VoltageSelection = ((CCollection<CSetpoint>)initSetpoints)["VOL"];
                CWindingInformation.Winding.ExcludedWinding = windingDisable;
                CWindingInformation.Winding.WindingSumming = summing;
                CSetpoint vtPhaseConfig = ((CCollection<CSetpoint>)systemSetpoints)["VTPCONFIG"];
                CSetpoint vtConfig = ((CCollection<CSetpoint>)systemSetpoints)["VTCONFIG"];
                // The VT X configuration is the setpoint stored directly after VTPCONFIG, reached
                // through Next instead of by key.
                CSetpoint vtXConfig = vtPhaseConfig.Next;
                initSetpoints.Add(vtPhaseConfig.ID, vtPhaseConfig);
                initSetpoints.Add(vtConfig.ID, vtConfig);
                initSetpoints.Add(vtXConfig.ID, vtXConfig);
                CWindingInformation.Winding.VTPhaseConfig = vtPhaseConfig;
                CWindingInformation.Winding.VTXConfig = vtXConfig;
                // Called only after every field has been assigned, so the update works from the
                // complete set.
                CWindingInformation.Winding.UpdateWindingInformation();
                return;
            }

            // Only the constructor's side effects matter here; the new form instance is discarded.
            new M3311A.FormM3311A("");
            M3311A.CWindingInformation.Winding.DisabledWinding = windingDisable;
            // The two-winding-only setting is the setpoint that follows W_DIS.
            M3311A.CWindingInformation.Winding.TwoWindingOnly = windingDisable.Next;
            M3311A.CWindingInformation.Winding.WindingSumming = summing;
            M3311A.CWindingInformation.Winding.UpdateWindingInformation();
        }

        /// <summary>
        /// Builds "V" plus characters 0-1, 3-4 and 6-7, with dots between them, skipping positions
        /// 2 and 5. Example: "02.10.05" gives "V02.10.05". A string shorter than eight characters
        /// throws IndexOutOfRangeException.
        /// </summary>
        private string DisplayVersion(string dv)
        {
            return "V" + dv[0] + dv[1] + "." + dv[3] + dv[4] + "." + dv[6] + dv[7];
        }

        /// <summary>
        /// Builds the whole compare page. With clear true the old page is dropped first. Either way
        /// a new CFileDifference is made over the two sets, the header rows are written, every
        /// registered printer runs in list order, and the document is closed and switched to modify
        /// mode.
        /// </summary>
        private void ClearDoc(bool clear)
        {
            if (clear)
            {
                doc = null;
                browser.DocumentText = "";
            }

            // Argument order matters: m_FileSetpointsSet (reference) first, m_FileSetpointsSet1
            // (edit) second.
            doc = new CFileDifference(browser, m_FileSetpointsSet, m_FileSetpointsSet1);
            // Dialogs opened later through ContextType work on CDataSet.DataSet.SetpointsSet, so
            // this points them at the edit side.
            CDataSet.DataSet.SetpointsSet = m_FileSetpointsSet1;
            // The Options item's checked state sets AlwaysShow for the whole rebuild.
            doc.AlwaysShow = showIfNotEqualToolStripMenuItem.Checked;
            doc.BeginHtml(DisplayDeviceName(dispdevicenew));
            doc.AppendLine("<H1>IPScom File Compare</H1>");
            doc.PrintValue("", "<H2>Edit</H2>", "<H2>Reference</H2>");

            // Mode 1 adds the Original Files and Temp File rows; other modes show a single File
            // row.
            if (m_TypeOfCompare == 1)
            {
                doc.PrintValue("Original Files", m_datfilename1, m_datfilename2);
                doc.PrintValue("Temp File", m_ipsNewFile, m_ipsOldFile);
            }
            else
            {
                doc.PrintValue("File:", m_ipsNewFile, m_ipsOldFile);
            }

            doc.PrintValue("Device: ", DisplayDeviceName(dispdevicenew), DisplayDeviceName(dispdeviceold));
            // DisplayVersion indexes fixed positions, so both firmware strings must be at least
            // eight characters long.
            doc.PrintValue("Version: ", DisplayVersion(m_firmVersionNew), DisplayVersion(m_firmVersionOld));
            doc.PrintLine("<BR>");

            // Each key goes through CallFunction, so a failing block shows a message box and the
            // blocks after it still print.
            for (int i = 0; i < ((NameObjectCollectionBase)m_ListFileCompare).Count; i++)
            {
                CallFunction(((CCollectionBase)m_ListFileCompare).GetKey(i));
            }

            doc.EndFile();
            doc.EndHtml();

            if (!clear && m_ipsNewFile.ToLower().Contains(".ips"))
            {
                // browser_Navigating is already subscribed in InitializeComponent, so from here on
                // every navigation raises it twice. The m_displayOnce toggle in that handler lets
                // only one call of each pair act. The subscription is added only on the first
                // build (clear false), so later ClearDoc(true) rebuilds do not add more.
                browser.Navigating += new WebBrowserNavigatingEventHandler(browser_Navigating);
                browser.AllowNavigation = true;
            }

            // Set last, after the page is complete.
            doc.ModifyMode = true;
        }

        /// <summary>
        /// Runs the printer registered under id. For a dotted id, the second character of the part
        /// before the first dot becomes the profile digit: "P3.X" gives profile 3. An undotted id
        /// such as "24" is passed as itself with profile 0. The lookup always uses the full id. Any
        /// exception, including one thrown inside the printer, ends in a single message box and is
        /// not rethrown.
        /// </summary>
        private void CallFunction(string id)
        {
            string[] parts = id.Split('.');
            try
            {
                if (parts.Length > 1)
                {
                    // parts[0][1] needs a first part of at least two characters; a shorter one
                    // throws and is caught below.
                    m_ListFileCompare[id].Invoke(id, parts[0][1] - '0');
                }
                else
                {
                    m_ListFileCompare[id].Invoke(parts[0], 0);
                }
            }
            catch
            {
                MessageBox.Show("Error in Call Function!");
            }
        }

        /// <summary>
        /// Toggles clone mode and shows the opposite action as the item's caption.
        /// browser_Navigating also calls this with null arguments to leave clone mode.
        /// </summary>
        private void cloneNextFunctionClickedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_bCloneNextFunctionClicked = !m_bCloneNextFunctionClicked;
            if (m_bCloneNextFunctionClicked)
            {
                cloneNextFunctionClickedToolStripMenuItem.Text = "Cancel Clone";
                return;
            }

            cloneNextFunctionClickedToolStripMenuItem.Text = "Clone Next Function Clicked";
        }

        /// <summary>
        /// Handles a click on a block link. The URL path after its first slash is taken as an
        /// element id. If the page has that element, the click opens the edit flow through
        /// ShowFunction, or in clone mode first copies the reference settings over with
        /// CopySetpointsOver, and the navigation is cancelled. FACTORY can never be edited or
        /// cloned, and exceptions are swallowed so a bad click leaves the page as it was.
        /// </summary>
        private void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                if (m_displayOnce)
                {
                    // Example: path "a/24" gives id "24", and "a/b/c" gives "b/c". A path without
                    // a slash is ignored.
                    int slash = e.Url.AbsolutePath.IndexOf('/');
                    if (slash < 0)
                    {
                        return;
                    }

                    string id = e.Url.AbsolutePath.Substring(slash + 1);
                    HtmlElement element = browser.Document.GetElementById(id);
                    // A link without a matching element lets the navigation go ahead unchanged.
                    if (element != null)
                    {
                        if (m_bCloneNextFunctionClicked)
                        {
                            if (id == "FACTORY")
                            {
                                MessageBox.Show("Cannot Clone Factory Settings");
                            }
                            else if (!doc.CopySetpointsOver(id))
                            {
                                MessageBox.Show("Cannot Clone Function");
                            }
                            else
                            {
                                ShowFunction(id, element);
                            }
                        }
                        else if (id == "FACTORY")
                        {
                            MessageBox.Show("Cannot edit Factory Settings");
                        }
                        else
                        {
                            ShowFunction(id, element);
                        }

                        // Cancelling keeps the browser on the generated page instead of following
                        // the link.
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The flip runs on every call, including calls that return early or throw, so the
                // pairing set up by the double subscription stays aligned.
                m_displayOnce = !m_displayOnce;
                // Clone mode is cleared on the call that flips the toggle back to true, which is
                // the second call of a pair, so cloning applies to one click only.
                if (m_displayOnce && m_bCloneNextFunctionClicked)
                {
                    cloneNextFunctionClickedToolStripMenuItem_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Opens the edit dialog for a clicked block and then refreshes it. The key before the
        /// first dot picks the dialog. Tags outside the list skip the dialog, but they still re-run
        /// the block's printer through CallFunction and finish with EndModify on the clicked
        /// element.
        /// </summary>
        protected void ShowFunction(string id, HtmlElement he)
        {
            string caseTag = id.Split('.')[0];
            Console.WriteLine("call  - " + caseTag);

            switch (caseTag)
            {
                case "24":
                case "27":
                case "32":
                case "46":
                case "49":
                case "50":
                case "50BF":
                case "50N":
                case "51N":
                case "59":
                case "59X":
                case "81":
                case "87":
                case "87GD":
                case "BM":
                case "TCM":
                case "IPSlogic":
                case "SYSTEM":
                case "OSCSetup":
                case "SERSetup":
                case "TF":
                case "51G":
                case "51":
                case "50G":
                case "59G":
                    // After the dialog closes, CallFunction below prints the block again from the
                    // changed edit set.
                    ShowFunctionFormString(id, caseTag, he);
                    break;
            }

            try
            {
                CallFunction(id);
            }
            catch
            {
                MessageBox.Show("Call Function Error!");
            }

            doc.EndModify(he);
        }

        /// <summary>
        /// Creates an instance of ContextType with a single empty-string argument and calls its
        /// ShowFunctionDiaglog method with the tag and this form. The type must offer that
        /// constructor and a public method with that exact name. A SYSTEM edit rebuilds the whole
        /// page through ClearDoc(true) instead of only the clicked block.
        /// </summary>
        protected void ShowFunctionFormString(string id, string CaseTag, HtmlElement he)
        {
            try
            {
                object form = Activator.CreateInstance(ContextType, new object[] { "" });
                // With ContextType null, or the method missing, the reflection calls throw and the
                // message box below appears; the block is still reprinted by ShowFunction
                // afterwards.
                ContextType.GetMethod("ShowFunctionDiaglog").Invoke(form, new object[] { CaseTag, this });
                doc.EndModify(he);
                if (id == "SYSTEM")
                {
                    ClearDoc(true);
                }
            }
            catch
            {
                MessageBox.Show("Failed to load Form", "Error");
            }
        }

        /// <summary>
        /// Same sequence as ShowFunctionFormString for a form that is already built: show it
        /// modally over this form, reprint the block, end modify, and rebuild the page after
        /// SYSTEM. The exception's own text is shown on failure.
        /// </summary>
        protected void ShowForm(string id, Form form, HtmlElement he)
        {
            try
            {
                form.ShowDialog(this);
                CallFunction(id);
                doc.EndModify(he);
                if (id == "SYSTEM")
                {
                    ClearDoc(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints the system block from the edit set's group named id. The CT and PT rows depend on
        /// CONNECT in the edit file only. Value 0 uses the standard lists and keys such as CTW1;
        /// any other value uses the custom lists and keys with a trailing underscore, such as
        /// CTW1_.
        /// </summary>
        private void PrintSystem(string id, int profile)
        {
            CSetpoints setpoints = ((CCollection<CSetpoints>)m_FileSetpointsSet1)[id];
            doc.BeginBlock(id, "Setup System");
            doc.BeginSubBlock("Settings");
            doc.ShowDifference("Nominal Voltage:", "NV");
            doc.ShowDifference("Nominal Current:", "NC");
            doc.ShowSelection("Phase Rotation:", "ROTATION", new string[] { "ACB", "ABC" }, 0);
            doc.ShowSelection("Demand Timing Interval:", "DEMAND", new string[] { "15 (Minutes)", "30 (Minutes)", "60 (Minutes)" }, 1);
            // Both summing rows read the same SUMMING setpoint; only the last argument, 0 or 4,
            // differs between them.
            doc.ShowChecks("Current Summing1:", "SUMMING", new string[] { "W1", "W2", "W3" }, 0);
            doc.ShowChecks("Current Summing2:", "SUMMING", new string[] { "W1", "W2", "W3" }, 4);
            doc.ShowSelection("Voltage/Power Selection:", "VWINDING", new string[] { "W1", "W2", "W3" }, 0);
            doc.ShowSelection("Positive Power Flow:", "POWERFLOW", new string[] { "In", "Out" }, 0);
            doc.ShowSelection("Disable Winding for 87:", "W_DIS", new string[] { "None", "W1", "W2", "W3" }, 0);
            doc.ShowSelection("VT Configuration:", "VTCONFIG", new string[] { "Line to Line", "Line to Ground", "Line-Ground to Line-Line" }, 0);
            doc.ShowSelection("VT Phase or GND Config:", "VTXCONFIG", new string[] { "VG", "VBC" }, 0);

            bool standard = ((CCollection<CSetpoint>)setpoints)["CONNECT"].Value == 0;
            string[] ctConnections = standard ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strCTConnection_Custom;
            string[] ptConnections = standard ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strPTConnection_Custom;
            doc.ShowSelection("Transformer/CT Connection:", "CONNECT", new string[] { "Standard", "Custom" }, 0);
            doc.ShowSelectionPT("Transformer W1", standard ? "PTW1" : "PTW1_", ptConnections);
            doc.ShowSelectionPT("Transformer W2", standard ? "PTW2" : "PTW2_", ptConnections);
            doc.ShowSelectionPT("Transformer W3", standard ? "PTW3" : "PTW3_", ptConnections);
            doc.ShowSelectionCT("C.T. W1", standard ? "CTW1" : "CTW1_", ctConnections);
            doc.ShowSelectionCT("C.T. W2", standard ? "CTW2" : "CTW2_", ctConnections);
            doc.ShowSelectionCT("C.T. W3", standard ? "CTW3" : "CTW3_", ctConnections);
            // ZSENABLE is one setpoint shown three times, with index 0, 1 and 2 for windings 1 to
            // 3.
            doc.ShowDisableEnable("W1 Zero Sequence Filter:", "ZSENABLE", new string[] { "Disable", "Enable" }, 0);
            doc.ShowDisableEnable("W2 Zero Sequence Filter:", "ZSENABLE", new string[] { "Disable", "Enable" }, 1);
            doc.ShowDisableEnable("W3 Zero Sequence Filter:", "ZSENABLE", new string[] { "Disable", "Enable" }, 2);
            doc.ShowDifference("V.T. Ratio:", "VT");
            doc.ShowDifference("V.T. VG Ratio:", "VXR");
            doc.ShowDifference("C.T. W1 Phase Ratio:", "CTRW1");
            doc.ShowDifference("C.T. W2 Phase Ratio:", "CTRW2");
            doc.ShowDifference("C.T. W3 Phase Ratio:", "CTRW3");
            doc.ShowDifference("C.T. W2 Ground Ratio:", "CTRG2");
            doc.ShowDifference("C.T. W3 Ground Ratio:", "CTRG3");

            doc.BeginSubBlock("Output Settings");
            doc.ShowOutputs("Latched Outputs", "LATCH");
            doc.ShowOutputs("Pulsed Outputs", "PULSE");
            doc.BeginSubBlock("Relay Seal-in Time");
            // Sixteen rows with keys SEAL1 to SEAL16.
            for (int output = 1; output <= 16; output++)
            {
                doc.ShowDifference("Output " + output + ":", "SEAL" + output);
            }

            doc.BeginSubBlock("Input Settings");
            doc.ShowInputs("Input Active State (Open)/(Close):", "INACT");
            doc.EndBlock();
        }

        /// <summary>
        /// Four-winding form of PrintSystem. It adds the W4 rows and W12_EN and reads VGR instead
        /// of VXR for the VG ratio. It leaves out nominal current, voltage/power selection, power
        /// flow and the two VT configuration rows.
        /// </summary>
        private void PrintSystem4Winding(string id, int profile)
        {
            CSetpoints setpoints = ((CCollection<CSetpoints>)m_FileSetpointsSet1)[id];
            doc.BeginBlock(id, "Setup System");
            doc.BeginSubBlock("Settings");
            doc.ShowDifference("Nominal Voltage:", "NV");
            doc.ShowSelection("Phase Rotation:", "ROTATION", new string[] { "ACB", "ABC" }, 0);
            doc.ShowSelection("Demand Timing Interval:", "DEMAND", new string[] { "15 (Minutes)", "30 (Minutes)", "60 (Minutes)" }, 1);
            doc.ShowChecks("Current Summing1:", "SUMMING", new string[] { "W1", "W2", "W3", "W4" }, 0);
            doc.ShowChecks("Current Summing2:", "SUMMING", new string[] { "W1", "W2", "W3", "W4" }, 4);
            doc.ShowSelection("Enable/Disable Windings for 87 Function:", "W12_EN", new string[] { "More Than 2 Windings", "Winding 1 and Winding 2 Only" }, 0);
            doc.ShowSelection("Windings for 87 Function:", "W_DIS", new string[] { "Enable All Windings", "Disable Winding 1", "Disable Winding 2", "Disable Winding 3", "Disable Winding 4" }, 0);

            bool standard = ((CCollection<CSetpoint>)setpoints)["CONNECT"].Value == 0;
            string[] ctConnections = standard ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strCTConnection_Custom;
            string[] ptConnections = standard ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strPTConnection_Custom;
            doc.ShowSelection("Transformer/CT Connection:", "CONNECT", new string[] { "Standard", "Custom" }, 0);
            doc.ShowSelectionPT("Transformer W1", standard ? "PTW1" : "PTW1_", ptConnections);
            doc.ShowSelectionPT("Transformer W2", standard ? "PTW2" : "PTW2_", ptConnections);
            doc.ShowSelectionPT("Transformer W3", standard ? "PTW3" : "PTW3_", ptConnections);
            doc.ShowSelectionPT("Transformer W4", standard ? "PTW4" : "PTW4_", ptConnections);
            doc.ShowSelectionCT("C.T. W1", standard ? "CTW1" : "CTW1_", ctConnections);
            doc.ShowSelectionCT("C.T. W2", standard ? "CTW2" : "CTW2_", ctConnections);
            doc.ShowSelectionCT("C.T. W3", standard ? "CTW3" : "CTW3_", ctConnections);
            doc.ShowSelectionCT("C.T. W4", standard ? "CTW4" : "CTW4_", ctConnections);
            doc.ShowDisableEnable("W1 Zero Sequence Filter:", "ZSENABLE", new string[] { "Disable", "Enable" }, 0);
            doc.ShowDisableEnable("W2 Zero Sequence Filter:", "ZSENABLE", new string[] { "Disable", "Enable" }, 1);
            doc.ShowDisableEnable("W3 Zero Sequence Filter:", "ZSENABLE", new string[] { "Disable", "Enable" }, 2);
            // Index 3 adds the fourth winding's filter to the same ZSENABLE setpoint.
            doc.ShowDisableEnable("W4 Zero Sequence Filter:", "ZSENABLE", new string[] { "Disable", "Enable" }, 3);
            doc.ShowDifference("V.T. Ratio:", "VT");
            doc.ShowDifference("V.T. VG Ratio:", "VGR");
            doc.ShowDifference("C.T. W1 Phase Ratio:", "CTRW1");
            doc.ShowDifference("C.T. W2 Phase Ratio:", "CTRW2");
            doc.ShowDifference("C.T. W3 Phase Ratio:", "CTRW3");
            doc.ShowDifference("C.T. W4 Phase Ratio:", "CTRW4");
            doc.ShowDifference("C.T. W2 Ground Ratio:", "CTRG2");
            doc.ShowDifference("C.T. W3 Ground Ratio:", "CTRG3");
            doc.ShowDifference("C.T. W4 Ground Ratio:", "CTRG4");

            doc.BeginSubBlock("Output Settings");
            doc.ShowOutputs("Latched Outputs", "LATCH");
            doc.ShowOutputs("Pulsed Outputs", "PULSE");
            doc.BeginSubBlock("Relay Seal-in Time");
            for (int output = 1; output <= 16; output++)
            {
                doc.ShowDifference("Output " + output + ":", "SEAL" + output);
            }

            doc.BeginSubBlock("Input Settings");
            doc.ShowInputs("Input Active State (Open)/(Close):", "INACT");
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 24 block as three sub-blocks keyed DT1, DT2 and IT. Each sub-block's title is
        /// the matching child channel's Name, and its rows use keys of the form prefix.field. Both
        /// function lists register it.
        /// </summary>
        protected void PrintF24(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            // A disabled function prints nothing, not even its heading.
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "DT1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "DT1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "DT1.PU");
            doc.ShowDifference("Time Delay:", "DT1.DL");
            // dispdevice1 is passed so the input/output rows follow the first chosen file's device
            // number.
            doc.ShowInputsOutputs("DT1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "DT2");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "DT2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "DT2.PU");
            doc.ShowDifference("Time Delay:", "DT2.DL");
            doc.ShowInputsOutputs("DT2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "IT");
            doc.ShowFunctionDisableEnable(functions[2], "Function Enable:", "IT.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "IT.PU");
            // The curve choices start with a blank entry, as m_CurveNames does.
            doc.ShowSelection("Curve:", "IT.CURVE", new string[] { "", "#1", "#2", "#3", "#4" }, 0);
            doc.ShowDifference("Time Dial:", "IT.DIAL");
            doc.ShowDifference("Reset Rate:", "IT.RESET");
            doc.ShowInputsOutputs("IT", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 27 block for the 2/3-winding list: three elements keyed 1 to 3. Each has
        /// pickup, delay, an inhibit switch read from INH_EN and an inhibit level.
        /// </summary>
        private void PrintF27(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "1.PU");
            doc.ShowDifference("Time Delay:", "1.DL");
            doc.ShowSelection("Inhibit Enable/Disable:", "1.INH_EN", new string[] { "Disable", "Enable" }, 0);
            doc.ShowDifference("Inhibit:", "1.INHIBIT");
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "2");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "2.PU");
            doc.ShowDifference("Time Delay:", "2.DL");
            doc.ShowSelection("Inhibit Enable/Disable:", "2.INH_EN", new string[] { "Disable", "Enable" }, 0);
            doc.ShowDifference("Inhibit:", "2.INHIBIT");
            doc.ShowInputsOutputs("2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "3");
            doc.ShowFunctionDisableEnable(functions[2], "Function Enable:", "3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "3.PU");
            doc.ShowDifference("Time Delay:", "3.DL");
            doc.ShowSelection("Inhibit Enable/Disable:", "3.INH_EN", new string[] { "Disable", "Enable" }, 0);
            doc.ShowDifference("Inhibit:", "3.INHIBIT");
            doc.ShowInputsOutputs("3", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// 32: three elements (pickup in PU, signed), each over- or underpower with its LED; the
        /// third also senses real or reactive power.
        /// </summary>
        private void PrintF32(string id, int profile)
        {
            // Looked up by key, so the id passed in must be a function key in m_fs.
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            // element runs from 1 to 3. functions[element - 1] titles the sub-block and element
            // itself is the key prefix, so element 2 reads 2.PU, 2.DL, 2.POW and 2.LED.
            for (int element = 1; element <= 3; element++)
            {
                doc.BeginSubBlock(((CDigitalChannel)functions[element - 1]).Name, element.ToString());
                doc.ShowFunctionDisableEnable(functions[element - 1], "Function Enable:", element + ".E", new string[] { "Disable", "Enable" });
                doc.ShowSignedDifference("Pickup:", element + ".PU");
                doc.ShowDifference("Time Delay:", element + ".DL");
                doc.ShowSelection("Selection:", element + ".POW", new string[] { "Overpower", "Underpower" }, 0);
                doc.ShowSelection("Power LED:", element + ".LED", new string[] { "Disabled", "Enabled" }, 0);
                doc.ShowInputsOutputs(element.ToString(), dispdevice1);
            }

            // Printed after the loop, so the DIR row lands in the last sub-block opened, element
            // 3.
            doc.ShowSelection("Power Sensing:", "3.DIR", new string[] { "Real", "Reactive" }, 0);
            doc.EndBlock();
        }

        /// <summary>
        /// The 27 block for the 4-winding list prints element 1 only.
        /// </summary>
        private void PrintF27Winding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "1.PU");
            doc.ShowDifference("Time Delay:", "1.DL");
            doc.ShowSelection("Inhibit Enable/Disable:", "1.INH_EN", new string[] { "Disable", "Enable" }, 0);
            doc.ShowDifference("Inhibit:", "1.INHIBIT");
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 46 block: definite-time and inverse-time sub-blocks for windings 2 and 3,
        /// keyed W2DT, W2IT, W3DT and W3IT. The inverse-time rows read TD for the time dial and
        /// take their curve names from m_CurveNames.
        /// </summary>
        protected void PrintF46(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W2DT");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W2DT.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W2DT.PU");
            doc.ShowDifference("Time Delay:", "W2DT.DL");
            doc.ShowInputsOutputs("W2DT", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W2IT");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "W2IT.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W2IT.PU");
            doc.ShowDifference("Time Dial:", "W2IT.TD");
            doc.ShowSelection("InverseTimeCurves:", "W2IT.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W2IT", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W3DT");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W3DT.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W3DT.PU");
            doc.ShowDifference("Time Delay:", "W3DT.DL");
            doc.ShowInputsOutputs("W3DT", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W3IT");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "W3IT.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W3IT.PU");
            doc.ShowDifference("Time Dial:", "W3IT.TD");
            doc.ShowSelection("InverseTimeCurves:", "W3IT.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W3IT", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 46 block for four windings, adding W4DT and W4IT titled by children 4 and 5.
        /// </summary>
        protected void PrintF46Winding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W2DT");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W2DT.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W2DT.PU");
            doc.ShowDifference("Time Delay:", "W2DT.DL");
            doc.ShowInputsOutputs("W2DT", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W2IT");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "W2IT.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W2IT.PU");
            doc.ShowDifference("Time Dial:", "W2IT.TD");
            doc.ShowSelection("InverseTimeCurves:", "W2IT.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W2IT", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W3DT");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W3DT.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W3DT.PU");
            doc.ShowDifference("Time Delay:", "W3DT.DL");
            doc.ShowInputsOutputs("W3DT", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W3IT");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "W3IT.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W3IT.PU");
            doc.ShowDifference("Time Dial:", "W3IT.TD");
            doc.ShowSelection("InverseTimeCurves:", "W3IT.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W3IT", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[4]).Name, "W4DT");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W4DT.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W4DT.PU");
            doc.ShowDifference("Time Delay:", "W4DT.DL");
            doc.ShowInputsOutputs("W4DT", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[5]).Name, "W4IT");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "W4IT.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W4IT.PU");
            doc.ShowDifference("Time Dial:", "W4IT.TD");
            doc.ShowSelection("InverseTimeCurves:", "W4IT.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W4IT", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 49 block with one element. The current selection key SEL has no element
        /// prefix, and its choices list windings 1 to 3.
        /// </summary>
        protected void PrintF49(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Time Constant:", "1.TC");
            doc.ShowDifference("Max Overload Current:", "1.MAX");
            doc.ShowSelection("Current Selection:", "SEL", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Same as PrintF49, except the current selection also offers W4.
        /// </summary>
        protected void PrintF49Winding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Time Constant:", "1.TC");
            doc.ShowDifference("Max Overload Current:", "1.MAX");
            doc.ShowSelection("Current Selection:", "SEL", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 50 block: six elements keyed W11, W12, W21, W22, W31 and W32, titled by
        /// children 0 to 5. Each has pickup, delay and a .W current selection. There is no Enabled
        /// check, so this block always prints.
        /// </summary>
        protected void PrintF50(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W11");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W11.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W11.PU");
            doc.ShowDifference("Time Delay:", "W11.DL");
            doc.ShowSelection("Current Selection:", "W11.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W11", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W12");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W12.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W12.PU");
            doc.ShowDifference("Time Delay:", "W12.DL");
            doc.ShowSelection("Current Selection:", "W12.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W12", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W21");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W21.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W21.PU");
            doc.ShowDifference("Time Delay:", "W21.DL");
            doc.ShowSelection("Current Selection:", "W21.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W21", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W22");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W22.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W22.PU");
            doc.ShowDifference("Time Delay:", "W22.DL");
            doc.ShowSelection("Current Selection:", "W22.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W22", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[4]).Name, "W31");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W31.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W31.PU");
            doc.ShowDifference("Time Delay:", "W31.DL");
            doc.ShowSelection("Current Selection:", "W31.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W31", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[5]).Name, "W32");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W32.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W32.PU");
            doc.ShowDifference("Time Delay:", "W32.DL");
            doc.ShowSelection("Current Selection:", "W32.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W32", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 50 block for four windings: eight elements, adding W41 and W42 (children 6
        /// and 7), with W4 in every current selection.
        /// </summary>
        protected void PrintF50Winding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W11");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W11.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W11.PU");
            doc.ShowDifference("Time Delay:", "W11.DL");
            doc.ShowSelection("Current Selection:", "W11.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W11", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W12");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W12.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W12.PU");
            doc.ShowDifference("Time Delay:", "W12.DL");
            doc.ShowSelection("Current Selection:", "W12.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W12", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W21");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W21.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W21.PU");
            doc.ShowDifference("Time Delay:", "W21.DL");
            doc.ShowSelection("Current Selection:", "W21.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W21", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W22");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W22.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W22.PU");
            doc.ShowDifference("Time Delay:", "W22.DL");
            doc.ShowSelection("Current Selection:", "W22.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W22", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[4]).Name, "W31");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W31.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W31.PU");
            doc.ShowDifference("Time Delay:", "W31.DL");
            doc.ShowSelection("Current Selection:", "W31.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W31", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[5]).Name, "W32");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W32.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W32.PU");
            doc.ShowDifference("Time Delay:", "W32.DL");
            doc.ShowSelection("Current Selection:", "W32.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W32", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[6]).Name, "W41");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W41.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W41.PU");
            doc.ShowDifference("Time Delay:", "W41.DL");
            doc.ShowSelection("Current Selection:", "W41.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W41", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[7]).Name, "W42");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W42.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W42.PU");
            doc.ShowDifference("Time Delay:", "W42.DL");
            doc.ShowSelection("Current Selection:", "W42.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W42", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 50BF block with one sub-block per winding W1 to W3. Each shows phase and
        /// residual pickup and delay, initiating inputs from .IINIT through ShowInitiateIO, and
        /// initiating outputs from .OINIT.
        /// </summary>
        protected void PrintF50BF(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Phase Pickup:", "W1.PU");
            doc.ShowDifference("Residual Pickup:", "W1.PUR");
            doc.ShowDifference("Time Delay:", "W1.DL");
            // ShowInitiateIO takes the device number as well, so the input layout follows
            // dispdevice1 here too.
            doc.ShowInitiateIO("W1.IINIT", dispdevice1);
            doc.ShowOutputs("Outputs Initiate", "W1.OINIT");
            doc.ShowInputsOutputs("W1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W2");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Phase Pickup:", "W2.PU");
            doc.ShowDifference("Residual Pickup:", "W2.PUR");
            doc.ShowDifference("Time Delay:", "W2.DL");
            doc.ShowInitiateIO("W2.IINIT", dispdevice1);
            doc.ShowOutputs("Outputs Initiate", "W2.OINIT");
            doc.ShowInputsOutputs("W2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W3");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Phase Pickup:", "W3.PU");
            doc.ShowDifference("Residual Pickup:", "W3.PUR");
            doc.ShowDifference("Time Delay:", "W3.DL");
            doc.ShowInitiateIO("W3.IINIT", dispdevice1);
            doc.ShowOutputs("Outputs Initiate", "W3.OINIT");
            doc.ShowInputsOutputs("W3", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 50BF block for four windings, adding W4 and passing each winding's own child
        /// to ShowFunctionDisableEnable.
        /// </summary>
        protected void PrintF50BFWinding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Phase Pickup:", "W1.PU");
            doc.ShowDifference("Residual Pickup:", "W1.PUR");
            doc.ShowDifference("Time Delay:", "W1.DL");
            doc.ShowInitiateIO("W1.IINIT", dispdevice1);
            doc.ShowOutputs("Outputs Initiate", "W1.OINIT");
            doc.ShowInputsOutputs("W1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W2");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "W2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Phase Pickup:", "W2.PU");
            doc.ShowDifference("Residual Pickup:", "W2.PUR");
            doc.ShowDifference("Time Delay:", "W2.DL");
            doc.ShowInitiateIO("W2.IINIT", dispdevice1);
            doc.ShowOutputs("Outputs Initiate", "W2.OINIT");
            doc.ShowInputsOutputs("W2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W3");
            doc.ShowFunctionDisableEnable(functions[2], "Function Enable:", "W3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Phase Pickup:", "W3.PU");
            doc.ShowDifference("Residual Pickup:", "W3.PUR");
            doc.ShowDifference("Time Delay:", "W3.DL");
            doc.ShowInitiateIO("W3.IINIT", dispdevice1);
            doc.ShowOutputs("Outputs Initiate", "W3.OINIT");
            doc.ShowInputsOutputs("W3", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W4");
            doc.ShowFunctionDisableEnable(functions[3], "Function Enable:", "W4.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Phase Pickup:", "W4.PU");
            doc.ShowDifference("Residual Pickup:", "W4.PUR");
            doc.ShowDifference("Time Delay:", "W4.DL");
            doc.ShowInitiateIO("W4.IINIT", dispdevice1);
            doc.ShowOutputs("Outputs Initiate", "W4.OINIT");
            doc.ShowInputsOutputs("W4", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 50G block: ground elements on windings 2 and 3 only, keyed W21 to W32, with
        /// no current selection row.
        /// </summary>
        protected void PrintF50G(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W21");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W21.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W21.PU");
            doc.ShowDifference("Time Delay:", "W21.DL");
            doc.ShowInputsOutputs("W21", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W22");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W22.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W22.PU");
            doc.ShowDifference("Time Delay:", "W22.DL");
            doc.ShowInputsOutputs("W22", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W31");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W31.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W31.PU");
            doc.ShowDifference("Time Delay:", "W31.DL");
            doc.ShowInputsOutputs("W31", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W32");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W32.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W32.PU");
            doc.ShowDifference("Time Delay:", "W32.DL");
            doc.ShowInputsOutputs("W32", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 50G block for four windings, adding W41 and W42 titled by children 4 and 5.
        /// </summary>
        protected void PrintF50GWinding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W21");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W21.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W21.PU");
            doc.ShowDifference("Time Delay:", "W21.DL");
            doc.ShowInputsOutputs("W21", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W22");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W22.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W22.PU");
            doc.ShowDifference("Time Delay:", "W22.DL");
            doc.ShowInputsOutputs("W22", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W31");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W31.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W31.PU");
            doc.ShowDifference("Time Delay:", "W31.DL");
            doc.ShowInputsOutputs("W31", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W32");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W32.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W32.PU");
            doc.ShowDifference("Time Delay:", "W32.DL");
            doc.ShowInputsOutputs("W32", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[4]).Name, "W41");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W41.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W41.PU");
            doc.ShowDifference("Time Delay:", "W41.DL");
            doc.ShowInputsOutputs("W41", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[5]).Name, "W42");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W42.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W42.PU");
            doc.ShowDifference("Time Delay:", "W42.DL");
            doc.ShowInputsOutputs("W42", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 50N block with the same layout and keys as PrintF50, but it returns early
        /// when the function is disabled.
        /// </summary>
        protected void PrintF50N(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W11");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W11.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W11.PU");
            doc.ShowDifference("Time Delay:", "W11.DL");
            doc.ShowSelection("Current Selection:", "W11.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W11", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W12");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W12.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W12.PU");
            doc.ShowDifference("Time Delay:", "W12.DL");
            doc.ShowSelection("Current Selection:", "W12.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W12", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W21");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W21.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W21.PU");
            doc.ShowDifference("Time Delay:", "W21.DL");
            doc.ShowSelection("Current Selection:", "W21.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W21", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W22");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W22.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W22.PU");
            doc.ShowDifference("Time Delay:", "W22.DL");
            doc.ShowSelection("Current Selection:", "W22.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W22", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[4]).Name, "W31");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W31.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W31.PU");
            doc.ShowDifference("Time Delay:", "W31.DL");
            doc.ShowSelection("Current Selection:", "W31.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W31", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[5]).Name, "W32");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W32.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W32.PU");
            doc.ShowDifference("Time Delay:", "W32.DL");
            doc.ShowSelection("Current Selection:", "W32.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowInputsOutputs("W32", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 50N block for four windings: eight elements up to W42, each current selection
        /// including W4.
        /// </summary>
        protected void PrintF50NWinding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            if (!function.Enabled)
            {
                return;
            }

            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W11");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W11.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W11.PU");
            doc.ShowDifference("Time Delay:", "W11.DL");
            doc.ShowSelection("Current Selection:", "W11.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W11", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W12");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W12.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W12.PU");
            doc.ShowDifference("Time Delay:", "W12.DL");
            doc.ShowSelection("Current Selection:", "W12.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W12", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W21");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W21.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W21.PU");
            doc.ShowDifference("Time Delay:", "W21.DL");
            doc.ShowSelection("Current Selection:", "W21.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W21", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W22");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W22.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W22.PU");
            doc.ShowDifference("Time Delay:", "W22.DL");
            doc.ShowSelection("Current Selection:", "W22.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W22", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[4]).Name, "W31");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W31.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W31.PU");
            doc.ShowDifference("Time Delay:", "W31.DL");
            doc.ShowSelection("Current Selection:", "W31.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W31", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[5]).Name, "W32");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W32.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W32.PU");
            doc.ShowDifference("Time Delay:", "W32.DL");
            doc.ShowSelection("Current Selection:", "W32.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W32", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[6]).Name, "W41");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W41.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W41.PU");
            doc.ShowDifference("Time Delay:", "W41.DL");
            doc.ShowSelection("Current Selection:", "W41.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W41", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[7]).Name, "W42");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W42.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W42.PU");
            doc.ShowDifference("Time Delay:", "W42.DL");
            doc.ShowSelection("Current Selection:", "W42.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowInputsOutputs("W42", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 51 block: one inverse-time element per winding W1 to W3 with pickup, time
        /// dial, current selection and curve. It prints whether or not the function is enabled.
        /// </summary>
        private void PrintF51(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W1.PU");
            doc.ShowDifference("Time Dial", "W1.TD");
            doc.ShowSelection("Current Selection:", "W1.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W1.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W2");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W2.PU");
            doc.ShowDifference("Time Dial", "W2.TD");
            doc.ShowSelection("Current Selection:", "W2.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W2.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W3");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W3.PU");
            doc.ShowDifference("Time Dial", "W3.TD");
            doc.ShowSelection("Current Selection:", "W3.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W3.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W3", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 51 block for four windings, adding W4 from child 3.
        /// </summary>
        private void PrintF51Winding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W1.PU");
            doc.ShowDifference("Time Dial", "W1.TD");
            doc.ShowSelection("Current Selection:", "W1.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W1.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W2");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W2.PU");
            doc.ShowDifference("Time Dial", "W2.TD");
            doc.ShowSelection("Current Selection:", "W2.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W2.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W3");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W3.PU");
            doc.ShowDifference("Time Dial", "W3.TD");
            doc.ShowSelection("Current Selection:", "W3.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W3.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W3", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W4");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W4.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W4.PU");
            doc.ShowDifference("Time Dial", "W4.TD");
            doc.ShowSelection("Current Selection:", "W4.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W4.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W4", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 51G block for windings 2 and 3 only, so child 0 titles W2 and child 1 titles
        /// W3. There is no current selection row.
        /// </summary>
        private void PrintF51G(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W2");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W2.PU");
            doc.ShowDifference("Time Dial", "W2.TD");
            doc.ShowSelection("InverseTimeCurves", "W2.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W3");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W3.PU");
            doc.ShowDifference("Time Dial", "W3.TD");
            doc.ShowSelection("InverseTimeCurves", "W3.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W3", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 51G block for four windings: W2, W3 and W4 from children 0 to 2.
        /// </summary>
        private void PrintF51GWinding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W2");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W2.PU");
            doc.ShowDifference("Time Dial", "W2.TD");
            doc.ShowSelection("InverseTimeCurves", "W2.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W3");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W3.PU");
            doc.ShowDifference("Time Dial", "W3.TD");
            doc.ShowSelection("InverseTimeCurves", "W3.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W3", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W4");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W4.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W4.PU");
            doc.ShowDifference("Time Dial", "W4.TD");
            doc.ShowSelection("InverseTimeCurves", "W4.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W4", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 51N block with the same rows and keys as PrintF51.
        /// </summary>
        private void PrintF51N(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W1.PU");
            doc.ShowDifference("Time Dial", "W1.TD");
            doc.ShowSelection("Current Selection:", "W1.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W1.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W2");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W2.PU");
            doc.ShowDifference("Time Dial", "W2.TD");
            doc.ShowSelection("Current Selection:", "W2.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W2.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W3");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W3.PU");
            doc.ShowDifference("Time Dial", "W3.TD");
            doc.ShowSelection("Current Selection:", "W3.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W3.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W3", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 51N block for four windings, with four elements and W4 in each selection.
        /// </summary>
        private void PrintF51NWinding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W1.PU");
            doc.ShowDifference("Time Dial", "W1.TD");
            doc.ShowSelection("Current Selection:", "W1.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W1.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W2");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W2.PU");
            doc.ShowDifference("Time Dial", "W2.TD");
            doc.ShowSelection("Current Selection:", "W2.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W2.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W3");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W3.PU");
            doc.ShowDifference("Time Dial", "W3.TD");
            doc.ShowSelection("Current Selection:", "W3.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W3.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W3", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W4");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W4.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "W4.PU");
            doc.ShowDifference("Time Dial", "W4.TD");
            doc.ShowSelection("Current Selection:", "W4.W", new string[] { "Sum1", "Sum2", "W1", "W2", "W3", "W4" }, 0);
            doc.ShowSelection("InverseTimeCurves", "W4.CURVE", m_CurveNames, 0);
            doc.ShowInputsOutputs("W4", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 59 block: three elements keyed 1 to 3. All three read the shared SEL
        /// setpoint, and ShowSelect gets a different pair of values for each element (8 and 1, 16
        /// and 2, 32 and 4), each value doubling from one element to the next.
        /// </summary>
        private void PrintF59(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowSelect("Input Voltage Selection:", "SEL", new string[] { "Negative Sequence Voltage", "Phase Voltage", "Positive Sequence Voltage" }, new int[] { 8, 1 });
            doc.ShowDifference("Pickup", "1.PU");
            doc.ShowDifference("Time Delay", "1.DL");
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "2");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "2.E", new string[] { "Disable", "Enable" });
            doc.ShowSelect("Input Voltage Selection:", "SEL", new string[] { "Negative Sequence Voltage", "Phase Voltage", "Positive Sequence Voltage" }, new int[] { 16, 2 });
            doc.ShowDifference("Pickup", "2.PU");
            doc.ShowDifference("Time Delay", "2.DL");
            doc.ShowInputsOutputs("2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "3");
            doc.ShowFunctionDisableEnable(functions[2], "Function Enable:", "3.E", new string[] { "Disable", "Enable" });
            doc.ShowSelect("Input Voltage Selection:", "SEL", new string[] { "Negative Sequence Voltage", "Phase Voltage", "Positive Sequence Voltage" }, new int[] { 32, 4 });
            doc.ShowDifference("Pickup", "3.PU");
            doc.ShowDifference("Time Delay", "3.DL");
            doc.ShowInputsOutputs("3", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 59X block under the caption "59G: " while keeping 59X as the block id. It has
        /// three elements keyed 1 to 3, followed by the zero-sequence selection when the reference
        /// file has it.
        /// </summary>
        protected void PrintF59X(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, "59G: " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "1.PU");
            doc.ShowDifference("Time Delay", "1.DL");
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "2");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "2.PU");
            doc.ShowDifference("Time Delay", "2.DL");
            doc.ShowInputsOutputs("2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "3");
            doc.ShowFunctionDisableEnable(functions[2], "Function Enable:", "3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "3.PU");
            doc.ShowDifference("Time Delay", "3.DL");
            doc.ShowInputsOutputs("3", dispdevice1);

            // ZEROSEQVOL (group 59X_ZSEQ) is looked up in the reference file, and its row is shown
            // only when that lookup returns an entry. The cast to object makes the null test a
            // reference comparison, so no == overload on CSetpoint is involved.
            CSetpoints setpoints = ((CCollection<CSetpoints>)m_FileSetpointsSet)["59X_ZSEQ"];
            if ((object)((CCollection<CSetpoint>)setpoints)["ZEROSEQVOL"] != null)
            {
                // The 59X_ZSEQ groups of both files become the document's current pair before the
                // row is printed, so ZEROSEQVOL is read from that group and not from the 59X
                // group.
                doc.Setpoints = m_FileSetpointsSet1["59X_ZSEQ"];
                doc.FileSetpoints = setpoints;
                doc.ShowSelection("Zero Sequence Voltage Selection:", "ZEROSEQVOL", new string[] { "VG", "3Vo" }, 0);
            }

            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 59G block for four windings. The block is opened with the literal id "59G"
        /// and has two elements keyed 1 and 2.
        /// </summary>
        protected void PrintF59GWinding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock("59G", "59G: " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "1.PU");
            doc.ShowDifference("Time Delay", "1.DL");
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "2");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup", "2.PU");
            doc.ShowDifference("Time Delay", "2.DL");
            doc.ShowInputsOutputs("2", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 81 block for both lists: four elements keyed 1 to 4, each passing its own
        /// child to ShowFunctionDisableEnable.
        /// </summary>
        private void PrintF81(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "1.PU");
            doc.ShowDifference("Time Delay:", "1.DL");
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "2");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "2.PU");
            doc.ShowDifference("Time Delay:", "2.DL");
            doc.ShowInputsOutputs("2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "3");
            doc.ShowFunctionDisableEnable(functions[2], "Function Enable:", "3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "3.PU");
            doc.ShowDifference("Time Delay:", "3.DL");
            doc.ShowInputsOutputs("3", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "4");
            doc.ShowFunctionDisableEnable(functions[3], "Function Enable:", "4.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "4.PU");
            doc.ShowDifference("Time Delay:", "4.DL");
            doc.ShowInputsOutputs("4", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 87 block. Sub-block T holds the slopes, break point and harmonic restraint
        /// settings, and sub-block H holds pickup and delay. One CT tap row per winding follows.
        /// </summary>
        protected void PrintF87(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "T");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "T.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "T.PU");
            doc.ShowDifference("Percent Slope #1:", "T.S1");
            doc.ShowDifference("Percent Slope #2:", "T.S2");
            doc.ShowDifference("Slope Break Point:", "T.BP");
            // Each harmonic restraint selection has three choices, the last being enable with
            // cross average.
            doc.ShowSelection("Even Harmonics Restraint (2nd and 4th)", "T.24H.E", new string[] { "Disable", "Enable", "Enable w/cross average" }, 0);
            doc.ShowDifference("Restraint (2nd and 4th):", "T.24H");
            doc.ShowSelection("5th Harmonic Restraint", "T.5H.E", new string[] { "Disable", "Enable", "Enable w/cross average" }, 0);
            doc.ShowDifference("Restraint (5th):", "T.5H");
            doc.ShowDifference("Pickup (5th):", "T.5H.PU");
            doc.ShowInputsOutputs("T", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "H");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "H.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "H.PU");
            doc.ShowDifference("Time Delay:", "H.DL");
            doc.ShowInputsOutputs("H", dispdevice1);
            // BeginSubBlock is called with a caption and true here instead of an element key; the
            // 87GD Settings sub-blocks use the same call shape.
            doc.BeginSubBlock("C.T Tap", true);
            doc.ShowDifference("Winding 1 C.T.Tap:", "W1.TAP");
            doc.ShowDifference("Winding 2 C.T.Tap:", "W2.TAP");
            doc.ShowDifference("Winding 3 C.T.Tap:", "W3.TAP");
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 87 block for four windings, adding the W4.TAP row.
        /// </summary>
        protected void PrintF87Winding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "T");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "T.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "T.PU");
            doc.ShowDifference("Percent Slope #1:", "T.S1");
            doc.ShowDifference("Percent Slope #2:", "T.S2");
            doc.ShowDifference("Slope Break Point:", "T.BP");
            doc.ShowSelection("Even Harmonics Restraint (2nd and 4th)", "T.24H.E", new string[] { "Disable", "Enable", "Enable w/cross average" }, 0);
            doc.ShowDifference("Restraint (2nd and 4th):", "T.24H");
            doc.ShowSelection("5th Harmonic Restraint", "T.5H.E", new string[] { "Disable", "Enable", "Enable w/cross average" }, 0);
            doc.ShowDifference("Restraint (5th):", "T.5H");
            doc.ShowDifference("Pickup (5th):", "T.5H.PU");
            doc.ShowInputsOutputs("T", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "H");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "H.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "H.PU");
            doc.ShowDifference("Time Delay:", "H.DL");
            doc.ShowInputsOutputs("H", dispdevice1);
            doc.BeginSubBlock("C.T Tap", true);
            doc.ShowDifference("Winding 1 C.T.Tap:", "W1.TAP");
            doc.ShowDifference("Winding 2 C.T.Tap:", "W2.TAP");
            doc.ShowDifference("Winding 3 C.T.Tap:", "W3.TAP");
            doc.ShowDifference("Winding 4 C.T.Tap:", "W4.TAP");
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 87GD block. For windings 2 and 3 it shows two elements each (W21/W22,
        /// W31/W32), followed by a Settings sub-block with the 3IO source, directional element and
        /// CT ratio correction keyed by winding, such as W2.W, W2.DIR and W2.CTR.
        /// </summary>
        protected void PrintF87GD(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W21");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W21.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W21.PU");
            doc.ShowDifference("Pick-up Delay:", "W21.DL");
            doc.ShowInputsOutputs("W21", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W22");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W22.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W22.PU");
            doc.ShowDifference("Pick-up Delay:", "W22.DL");
            doc.ShowInputsOutputs("W22", dispdevice1);
            doc.BeginSubBlock("Settings", true);
            // The 3IO source choices are Summing 1, Summing 2 and Winding 2.
            doc.ShowSelection("3IO Current Selection", "W2.W", new string[] { "Summing 1", "Summing 2", "Winding 2" }, 0);
            doc.ShowSelection("Directional ELement", "W2.DIR", new string[] { "Disable", "Enable" }, 0);
            doc.ShowDifference("CT Ratio Correction:", "W2.CTR");
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W31");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W31.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W31.PU");
            doc.ShowDifference("Pick-up Delay:", "W31.DL");
            doc.ShowInputsOutputs("W31", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W32");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W32.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W32.PU");
            doc.ShowDifference("Pick-up Delay:", "W32.DL");
            doc.ShowInputsOutputs("W32", dispdevice1);
            doc.BeginSubBlock("Settings", true);
            doc.ShowSelection("3IO Current Selection", "W3.W", new string[] { "Summing 1", "Summing 2", "Winding 2" }, 0);
            doc.ShowSelection("Directional ELement", "W3.DIR", new string[] { "Disable", "Enable" }, 0);
            doc.ShowDifference("CT Ratio Correction:", "W3.CTR");
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the 87GD block for four windings, adding W41, W42 and their W4 settings
        /// sub-block.
        /// </summary>
        protected void PrintF87GDWinding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W21");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W21.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W21.PU");
            doc.ShowDifference("Pick-up Delay:", "W21.DL");
            doc.ShowInputsOutputs("W21", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W22");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W22.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W22.PU");
            doc.ShowDifference("Pick-up Delay:", "W22.DL");
            doc.ShowInputsOutputs("W22", dispdevice1);
            doc.BeginSubBlock("Settings", true);
            doc.ShowSelection("3IO Current Selection", "W2.W", new string[] { "Summing 1", "Summing 2", "Winding 2" }, 0);
            doc.ShowSelection("Directional ELement", "W2.DIR", new string[] { "Disable", "Enable" }, 0);
            doc.ShowDifference("CT Ratio Correction:", "W2.CTR");
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W31");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W31.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W31.PU");
            doc.ShowDifference("Pick-up Delay:", "W31.DL");
            doc.ShowInputsOutputs("W31", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W32");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W32.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W32.PU");
            doc.ShowDifference("Pick-up Delay:", "W32.DL");
            doc.ShowInputsOutputs("W32", dispdevice1);
            doc.BeginSubBlock("Settings", true);
            doc.ShowSelection("3IO Current Selection", "W3.W", new string[] { "Summing 1", "Summing 2", "Winding 2" }, 0);
            doc.ShowSelection("Directional ELement", "W3.DIR", new string[] { "Disable", "Enable" }, 0);
            doc.ShowDifference("CT Ratio Correction:", "W3.CTR");
            doc.BeginSubBlock(((CDigitalChannel)functions[4]).Name, "W41");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W41.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W41.PU");
            doc.ShowDifference("Pick-up Delay:", "W41.DL");
            doc.ShowInputsOutputs("W41", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[5]).Name, "W42");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W42.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W42.PU");
            doc.ShowDifference("Pick-up Delay:", "W42.DL");
            doc.ShowInputsOutputs("W42", dispdevice1);
            doc.BeginSubBlock("Settings", true);
            doc.ShowSelection("3IO Current Selection", "W4.W", new string[] { "Summing 1", "Summing 2", "Winding 2" }, 0);
            doc.ShowSelection("Directional ELement", "W4.DIR", new string[] { "Disable", "Enable" }, 0);
            doc.ShowDifference("CT Ratio Correction:", "W4.CTR");
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the TF block for both lists: one element with current threshold, delay, operation
        /// limit, cumulative limit and current selection. The selection always lists four windings.
        /// </summary>
        protected void PrintTF(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Through Fault Current Threshold:", "1.THRESH");
            doc.ShowDifference("Through Fault Current Time Delay:", "1.DL");
            doc.ShowDifference("Pickup Operation Limit:", "1.NUM");
            // This row uses ShowDifference32 instead of ShowDifference for 1.PU.
            doc.ShowDifference32("Cumulative I²T Limit:", "1.PU");
            doc.ShowSelection("Current Selection:", "1.SEL", new string[] { "Sum 1", "Sum 2", "W 1", "W 2", "W 3", "W 4" }, 0);
            doc.ShowSelection("Inrush Block by Even Harmonics:", "1.INRUSH", new string[] { "Disable", "Enable" }, 0);
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the TCM/CCM block for the 4-winding list: four elements keyed 1 to 4 with delay
        /// and drop delay. The body is the same as PrintTCMCM.
        /// </summary>
        protected void PrintTCMCMWinding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, "TCM/CCM: " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Delay:", "1.DL");
            doc.ShowDifference("Drop Delay:", "1.DRDL");
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "2");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Delay:", "2.DL");
            doc.ShowDifference("Drop Delay:", "2.DRDL");
            doc.ShowInputsOutputs("2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "3");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Delay:", "3.DL");
            doc.ShowDifference("Drop Delay:", "3.DRDL");
            doc.ShowInputsOutputs("3", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "4");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "4.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Delay:", "4.DL");
            doc.ShowDifference("Drop Delay:", "4.DRDL");
            doc.ShowInputsOutputs("4", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the TCM/CCM block registered under TCM in the 2/3-winding list.
        /// </summary>
        protected void PrintTCMCM(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, "TCM/CCM: " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Delay:", "1.DL");
            doc.ShowDifference("Drop Delay:", "1.DRDL");
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "2");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Delay:", "2.DL");
            doc.ShowDifference("Drop Delay:", "2.DRDL");
            doc.ShowInputsOutputs("2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "3");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Delay:", "3.DL");
            doc.ShowDifference("Drop Delay:", "3.DRDL");
            doc.ShowInputsOutputs("3", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "4");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "4.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Delay:", "4.DL");
            doc.ShowDifference("Drop Delay:", "4.DRDL");
            doc.ShowInputsOutputs("4", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Single-element TCM layout with one enable row and one time delay row.
        /// </summary>
        protected void PrintTCM(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, "TCM/CCM: " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Time Delay:", "1.DL");
            doc.ShowInputsOutputs("1", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the IPSlogic block: six sub-blocks, one for each child 0 to 5, each printed by
        /// PrintIPSLogicSubBlock with its index.
        /// </summary>
        private void PrintIPSLogic(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            for (int i = 0; i < 6; i++)
            {
                PrintIPSLogicSubBlock(((CDigitalChannel)functions[i]).Name, i, id);
            }

            doc.EndBlock();
        }

        /// <summary>
        /// Prints one logic element. Index 0 to 5 becomes key prefix "1" to "6", so index 2 reads
        /// 3.E, 3.OINIT, 3.IINIT, 3.FINIT and so on. The function is looked up again by id1 to
        /// reach the child used for the enable row.
        /// </summary>
        private void PrintIPSLogicSubBlock(string caption, int index, string id1)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id1];
            CCollection<CFunction> functions = function.Functions;
            string number = (index + 1).ToString();
            doc.BeginSubBlock(caption, number);
            doc.ShowFunctionDisableEnable(functions[index], "Function Enable:", number + ".E", new string[] { "Disable", "Enable" });
            // Outputs are printed before the initiating inputs and the initiating function
            // selection.
            doc.ShowInputsOutputs1(number + ".OINIT", dispdevice1);
            doc.ShowInitiateIO(number + ".IINIT", dispdevice1);
            doc.SelectFunctions("Initiating Function Pickup:", number + ".FINIT");

            // The A/B/C checks on FINIT4 get 12 for a "179" device and 4 for any other.
            if (dispdevice1.Contains("179"))
            {
                doc.ShowChecks("Initiating 87H/T Phase:", number + ".FINIT4", new string[] { "A", "B", "C" }, 12);
            }
            else
            {
                doc.ShowChecks("Initiating 87H/T Phase:", number + ".FINIT4", new string[] { "A", "B", "C" }, 4);
            }

            // GATE only reports a difference, as the word "Different"; equal gates print no row.
            if (!doc.IsSetpointEqual(number + ".GATE"))
            {
                doc.PrintValue("Initiating Logic Gate:", "Different");
            }

            doc.ShowDisabledEnabled("Initiate via Communication Point:", number + ".COMINIT", 1);
            doc.ShowInputsOutputs(number, dispdevice1);
            doc.NextSetpoint();
            doc.ShowDisabledEnabled("Block via Communication Point:", number + ".COMBLOCK", 1);
            doc.ShowDifference("Time Delay:", number + ".DL");
            doc.ShowDifference("Reset/Dropout Delay:", number + ".DRDL");
            // DROPT is selected before ShowBitOption1, which gets bit 1 << index: index 0 gives 1
            // and index 5 gives 32, one bit per element.
            doc.SetSetpoint("DROPT");
            doc.ShowBitOption1("Reset/Dropout:", 1 << index, "Reset", "Drop", dispdevice1);
            // OUTOPT is shown with the element number 1 to 6, parsed back from number.
            doc.ShowDisabledEnabled("Reset Latched Outputs", "OUTOPT", (int)Convert.ToInt16(number));
            doc.ShowSelection("Profile:", number + ".PROFILE", new string[] { "Not Activated", "#1", "#2", "#3", "#4" }, 0);
        }

        /// <summary>
        /// Prints the BM block with one sub-block per winding W1 to W3: pickup, delay, timing
        /// method, three preset accumulators, initiating inputs and outputs. The timing method
        /// comes from the shared SEL setpoint with values 1, 2 and 4, one bit per winding.
        /// </summary>
        protected void PrintBM(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W1.PU");
            doc.ShowDifference("Time Delay:", "W1.DL");
            doc.ShowOption("Timing Method:", "SEL", new string[] { "IT", "I²T" }, 1);
            doc.ShowDifference("Preset Accumulator Phase A:", "W1.ARCA");
            doc.ShowDifference("Preset Accumulator Phase B:", "W1.ARCB");
            doc.ShowDifference("Preset Accumulator Phase C:", "W1.ARCC");
            doc.ShowInitiateIO("W1.IINIT", dispdevice1);
            doc.ShowInputsOutputs1("W1.OINIT", dispdevice1);
            doc.ShowInputsOutputs("W1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W2");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "W2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W2.PU");
            doc.ShowDifference("Time Delay:", "W2.DL");
            doc.ShowOption("Timing Method:", "SEL", new string[] { "IT", "I²T" }, 2);
            doc.ShowDifference("Preset Accumulator Phase A:", "W2.ARCA");
            doc.ShowDifference("Preset Accumulator Phase B:", "W2.ARCB");
            doc.ShowDifference("Preset Accumulator Phase C:", "W2.ARCC");
            doc.ShowInitiateIO("W2.IINIT", dispdevice1);
            doc.ShowInputsOutputs1("W2.OINIT", dispdevice1);
            doc.ShowInputsOutputs("W2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W3");
            doc.ShowFunctionDisableEnable(functions[2], "Function Enable:", "W3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W3.PU");
            doc.ShowDifference("Time Delay:", "W3.DL");
            doc.ShowOption("Timing Method:", "SEL", new string[] { "IT", "I²T" }, 4);
            doc.ShowDifference("Preset Accumulator Phase A:", "W3.ARCA");
            doc.ShowDifference("Preset Accumulator Phase B:", "W3.ARCB");
            doc.ShowDifference("Preset Accumulator Phase C:", "W3.ARCC");
            doc.ShowInitiateIO("W3.IINIT", dispdevice1);
            doc.ShowInputsOutputs1("W3.OINIT", dispdevice1);
            doc.ShowInputsOutputs("W3", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the BM block for four windings; W4 uses value 8 for its SEL bit.
        /// </summary>
        protected void PrintBMWinding4(string id, int profile)
        {
            CFunction function = ((CCollection<CFunction>)m_fs)[id];
            CCollection<CFunction> functions = function.Functions;
            doc.BeginBlock(id, id + ": " + function.Description);
            doc.BeginSubBlock(((CDigitalChannel)functions[0]).Name, "W1");
            doc.ShowFunctionDisableEnable(functions[0], "Function Enable:", "W1.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W1.PU");
            doc.ShowDifference("Time Delay:", "W1.DL");
            doc.ShowOption("Timing Method:", "SEL", new string[] { "IT", "I²T" }, 1);
            doc.ShowDifference("Preset Accumulator Phase A:", "W1.ARCA");
            doc.ShowDifference("Preset Accumulator Phase B:", "W1.ARCB");
            doc.ShowDifference("Preset Accumulator Phase C:", "W1.ARCC");
            doc.ShowInitiateIO("W1.IINIT", dispdevice1);
            doc.ShowInputsOutputs1("W1.OINIT", dispdevice1);
            doc.ShowInputsOutputs("W1", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[1]).Name, "W2");
            doc.ShowFunctionDisableEnable(functions[1], "Function Enable:", "W2.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W2.PU");
            doc.ShowDifference("Time Delay:", "W2.DL");
            doc.ShowOption("Timing Method:", "SEL", new string[] { "IT", "I²T" }, 2);
            doc.ShowDifference("Preset Accumulator Phase A:", "W2.ARCA");
            doc.ShowDifference("Preset Accumulator Phase B:", "W2.ARCB");
            doc.ShowDifference("Preset Accumulator Phase C:", "W2.ARCC");
            doc.ShowInitiateIO("W2.IINIT", dispdevice1);
            doc.ShowInputsOutputs1("W2.OINIT", dispdevice1);
            doc.ShowInputsOutputs("W2", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[2]).Name, "W3");
            doc.ShowFunctionDisableEnable(functions[2], "Function Enable:", "W3.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W3.PU");
            doc.ShowDifference("Time Delay:", "W3.DL");
            doc.ShowOption("Timing Method:", "SEL", new string[] { "IT", "I²T" }, 4);
            doc.ShowDifference("Preset Accumulator Phase A:", "W3.ARCA");
            doc.ShowDifference("Preset Accumulator Phase B:", "W3.ARCB");
            doc.ShowDifference("Preset Accumulator Phase C:", "W3.ARCC");
            doc.ShowInitiateIO("W3.IINIT", dispdevice1);
            doc.ShowInputsOutputs1("W3.OINIT", dispdevice1);
            doc.ShowInputsOutputs("W3", dispdevice1);
            doc.BeginSubBlock(((CDigitalChannel)functions[3]).Name, "W4");
            doc.ShowFunctionDisableEnable(functions[3], "Function Enable:", "W4.E", new string[] { "Disable", "Enable" });
            doc.ShowDifference("Pickup:", "W4.PU");
            doc.ShowDifference("Time Delay:", "W4.DL");
            doc.ShowOption("Timing Method:", "SEL", new string[] { "IT", "I²T" }, 8);
            doc.ShowDifference("Preset Accumulator Phase A:", "W4.ARCA");
            doc.ShowDifference("Preset Accumulator Phase B:", "W4.ARCB");
            doc.ShowDifference("Preset Accumulator Phase C:", "W4.ARCC");
            doc.ShowInitiateIO("W4.IINIT", dispdevice1);
            doc.ShowInputsOutputs1("W4.OINIT", dispdevice1);
            doc.ShowInputsOutputs("W4", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the oscillograph setup block on every compare, with no function lookup. It shows
        /// pickup and trip function selections, partitions, post delay, winding storage, and input
        /// and output triggers.
        /// </summary>
        private void PrintOSCSetup(string id, int profile)
        {
            doc.BeginBlock(id, "Setup Oscillograph Recorder");
            doc.BeginSubBlock("Setup");
            // SelectFunctions is used for the pickup and trip lists, which name functions and not
            // single values.
            doc.SelectFunctions("Function Pickup:", "FPU");
            doc.SelectFunctions("Function Trip:", "FTO");
            doc.ShowDifference("Partitions:", "PART");
            doc.ShowDifference("Post Delay:", "DL");
            doc.ShowSelection("Winding Config:", "WINDING", new string[] { "Store All Windings", "Store W1 and W2", "Store W1, W2 and W3" }, 0);
            doc.ShowInitiateIO("IN", dispdevice1);
            doc.ShowInputsOutputs1("OUT", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// Prints the sequence-of-events setup block: pickup, trip and dropout selections, then
        /// inputs and outputs for pickup (INPU, OUTPU) and dropout (INDR, OUTDR).
        /// </summary>
        private void PrintSERSetup(string id, int profile)
        {
            doc.BeginBlock(id, "Setup Sequence of Events Recorder");
            doc.BeginSubBlock("Setup");
            doc.SelectFunctions("Function Pickup:", "FPU");
            doc.SelectFunctions("Function Trip:", "FTO");
            doc.SelectFunctions("Function Dropout:", "FDR");
            doc.ShowInitiateIO("INPU", dispdevice1);
            doc.ShowInputsOutputs1("OUTPU", dispdevice1);
            doc.ShowInitiateIO("INDR", dispdevice1);
            doc.ShowInputsOutputs1("OUTDR", dispdevice1);
            doc.EndBlock();
        }

        /// <summary>
        /// The M-3311B's blocks for File › Compare in its own context: they print the context's
        /// set (the relay's or the open file's) against fileSet, into the Document they find
        /// when they run.
        /// </summary>
        internal CCollection<PrintFunction> ContextBlocks(CSetpointsSet fileSet)
        {
            // fileSet becomes the reference side and the current global set the edit side, in the
            // same order ClearDoc gives them to CFileDifference.
            m_FileSetpointsSet = fileSet;
            m_FileSetpointsSet1 = CDataSet.DataSet.SetpointsSet;
            m_fs = CDataSet.DataSet.Device.Functions;
            // dispdevice1 is read here because every printer passes it to ShowInputsOutputs, and
            // PrintIPSLogicSubBlock branches on it.
            dispdevice1 = m_FileSetpointsSet1.Settings["SYSTEM"]["DNUMBER"];
            // The 2/3-winding list is built whatever the device number read above.
            GenerateFunctionList();
            return m_ListFileCompare;
        }

        /// <summary>
        /// Write-only hook that lets ContextBlocks callers give the printers their target page
        /// before invoking them.
        /// </summary>
        internal CFileDifference Document
        {
            set { doc = value; }
        }

        /// <summary>
        /// Reads the flag slot whose index is the enum's integer value; LoadFunctionUsedArray must
        /// have filled m_FunctionIsUsed first.
        /// </summary>
        private bool IsFunctionUsed(funcEnum idx)
        {
            return m_FunctionIsUsed[(int)idx];
        }

        /// <summary>
        /// Registers the 2/3-winding printers. The order here is the page order: SYSTEM first, then
        /// the protection functions, then the oscillograph and event recorder setup. A key must
        /// also appear in ShowFunction's switch for its block to open a dialog when clicked.
        /// </summary>
        private void GenerateFunctionList()
        {
            m_ListFileCompare = new CCollection<PrintFunction>();
            m_ListFileCompare.Add("SYSTEM", new PrintFunction(PrintSystem));
            m_ListFileCompare.Add("24", new PrintFunction(PrintF24));
            m_ListFileCompare.Add("27", new PrintFunction(PrintF27));
            m_ListFileCompare.Add("32", new PrintFunction(PrintF32));
            m_ListFileCompare.Add("46", new PrintFunction(PrintF46));
            m_ListFileCompare.Add("49", new PrintFunction(PrintF49));
            m_ListFileCompare.Add("50", new PrintFunction(PrintF50));
            m_ListFileCompare.Add("50N", new PrintFunction(PrintF50N));
            m_ListFileCompare.Add("50G", new PrintFunction(PrintF50G));
            m_ListFileCompare.Add("50BF", new PrintFunction(PrintF50BF));
            m_ListFileCompare.Add("51", new PrintFunction(PrintF51));
            m_ListFileCompare.Add("51N", new PrintFunction(PrintF51N));
            m_ListFileCompare.Add("51G", new PrintFunction(PrintF51G));
            m_ListFileCompare.Add("59", new PrintFunction(PrintF59));
            m_ListFileCompare.Add("59X", new PrintFunction(PrintF59X));
            m_ListFileCompare.Add("81", new PrintFunction(PrintF81));
            m_ListFileCompare.Add("87", new PrintFunction(PrintF87));
            m_ListFileCompare.Add("87GD", new PrintFunction(PrintF87GD));
            m_ListFileCompare.Add("IPSlogic", new PrintFunction(PrintIPSLogic));
            m_ListFileCompare.Add("BM", new PrintFunction(PrintBM));
            // TCM is served by PrintTCMCM, the four-element layout.
            m_ListFileCompare.Add("TCM", new PrintFunction(PrintTCMCM));
            m_ListFileCompare.Add("TF", new PrintFunction(PrintTF));
            m_ListFileCompare.Add("OSCSetup", new PrintFunction(PrintOSCSetup));
            m_ListFileCompare.Add("SERSetup", new PrintFunction(PrintSERSetup));
        }

        /// <summary>
        /// Registers the 4-winding printers in the same order, without 32, 59 and 59X and with 59G
        /// added. 24, 81, IPSlogic, TF, OSCSetup and SERSetup share the 2/3-winding printers.
        /// </summary>
        private void GenerateFunctionList4Winding()
        {
            m_ListFileCompare = new CCollection<PrintFunction>();
            m_ListFileCompare.Add("SYSTEM", new PrintFunction(PrintSystem4Winding));
            m_ListFileCompare.Add("24", new PrintFunction(PrintF24));
            m_ListFileCompare.Add("27", new PrintFunction(PrintF27Winding4));
            m_ListFileCompare.Add("46", new PrintFunction(PrintF46Winding4));
            m_ListFileCompare.Add("49", new PrintFunction(PrintF49Winding4));
            m_ListFileCompare.Add("50", new PrintFunction(PrintF50Winding4));
            m_ListFileCompare.Add("50N", new PrintFunction(PrintF50NWinding4));
            m_ListFileCompare.Add("50G", new PrintFunction(PrintF50GWinding4));
            m_ListFileCompare.Add("50BF", new PrintFunction(PrintF50BFWinding4));
            m_ListFileCompare.Add("51", new PrintFunction(PrintF51Winding4));
            m_ListFileCompare.Add("51N", new PrintFunction(PrintF51NWinding4));
            m_ListFileCompare.Add("51G", new PrintFunction(PrintF51GWinding4));
            m_ListFileCompare.Add("59G", new PrintFunction(PrintF59GWinding4));
            m_ListFileCompare.Add("81", new PrintFunction(PrintF81));
            m_ListFileCompare.Add("87", new PrintFunction(PrintF87Winding4));
            m_ListFileCompare.Add("87GD", new PrintFunction(PrintF87GDWinding4));
            m_ListFileCompare.Add("IPSlogic", new PrintFunction(PrintIPSLogic));
            m_ListFileCompare.Add("BM", new PrintFunction(PrintBMWinding4));
            m_ListFileCompare.Add("TCM", new PrintFunction(PrintTCMCMWinding4));
            m_ListFileCompare.Add("TF", new PrintFunction(PrintTF));
            m_ListFileCompare.Add("OSCSetup", new PrintFunction(PrintOSCSetup));
            m_ListFileCompare.Add("SERSetup", new PrintFunction(PrintSERSetup));
        }

        /// <summary>
        /// Prints the rendered page through the browser's own print dialog.
        /// </summary>
        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            browser.ShowPrintDialog();
        }

        private void MenuItem_PrintPreview_Click(object sender, EventArgs e)
        {
            browser.ShowPrintPreviewDialog();
        }

        /// <summary>
        /// Cleans up shared state when the form closes. It closes and clears the global data flow,
        /// deletes the extracted temp files in mode 1, and restores the working directory saved at
        /// load.
        /// </summary>
        private void FormMainFileCompare_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The object cast gives a plain reference test before Close is called.
            if ((object)CDataSet.DataSet.DataFlow != null)
            {
                CDataSet.DataSet.DataFlow.Close();
            }

            CDataSet.DataSet.DataFlow = null;

            // remove the extracted temporary ips files
            try
            {
                // In mode 1, only paths containing "extracted" are deleted, so files the user
                // picked directly are kept. Any delete error is ignored.
                if (m_TypeOfCompare == 1)
                {
                    if (File.Exists(m_ipsNewFile) && m_ipsNewFile.Contains("extracted"))
                    {
                        File.Delete(m_ipsNewFile);
                    }

                    if (File.Exists(m_ipsOldFile) && m_ipsOldFile.Contains("extracted"))
                    {
                        File.Delete(m_ipsOldFile);
                    }
                }
            }
            catch
            {
            }

            // Runs even when deletion failed, undoing FirstCheck's SetCurrentDirectory.
            Directory.SetCurrentDirectory(m_initDir);
        }

        /// <summary>
        /// Saves through CSetpointsFile.SaveWithFileDialog unless the edit path contains
        /// "extracted_edit" or "extracted_reference". In that case the Save item is disabled on the
        /// first attempt and nothing is written.
        /// </summary>
        private void toolStripMenuItem_Save_Click(object sender, EventArgs e)
        {
            if (m_ipsNewFile.Contains("extracted_edit") || m_ipsNewFile.Contains("extracted_reference"))
            {
                toolStripMenuItem_Save.Enabled = false;
                return;
            }

            CSetpointsFile.SaveWithFileDialog();
        }

        /// <summary>
        /// Chooses the firmware version to open a file with, or returns null to refuse it.
        /// latest.CompareTo(version) is a culture-aware string comparison. A file newer than latest
        /// is accepted, as latest, only when VERSIONMASKLEN is above zero and that many leading
        /// characters match. An older file keeps its version when the device's FIRMWARE list has
        /// it, or else takes the nearest listed version not above it, with an optional prompt to
        /// use latest instead.
        /// </summary>
        private static string CheckFirmwareVerion(string deviceID, string version, bool convertToLatest)
        {
            try
            {
                string deviceName = (string)((CCollectionBase)(object)CDeviceControl.DeviceControl.Devices["SETTING"])["NAME"];
                string dNumber = CDeviceControl.DeviceControl.GetDNumber(deviceID);
                string latest = CDeviceControl.DeviceControl.GetLatestFirmwareVersion(deviceID);
                int compareResult = latest.CompareTo(version);

                if (compareResult < 0)
                {
                    // firmware of the file is newer than the latest supported firmware
                    int ilen = (int)(CDeviceControl.DeviceControl.GetDeviceSettings(deviceID)["VERSIONMASKLEN"] ?? 0);
                    // Example: latest "02.10.05", version "02.10.07", ilen 5. The prefixes "02.10"
                    // are equal, rLen is 0 and latest is returned; with ilen 0 the same file is
                    // refused.
                    int rLen = String.Compare(latest, 0, version, 0, ilen);
                    if (ilen == 0 || rLen < 0)
                    {
                        MessageBox.Show(deviceName + " cannot open the file that has a higher firmware version.   \n\nThe firmware version of the present device is " + dNumber + version +
                            ".  \nThe latest firmware version supported by " + deviceName + " is " + dNumber + latest + ".  \n",
                            "Firmware Version",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        return null;
                    }

                    return latest;
                }

                if (compareResult > 0)
                {
                    CCollectionBase CurrVersons = CDeviceControl.DeviceControl.Devices.GetCollection("FIRMWARE").GetCollection(deviceID);

                    // A null entry means the file's version is not listed for this device.
                    string compatible = (string)(object)CurrVersons[version];
                    if (compatible == null)
                    {
                        if (convertToLatest)
                        {
                            if (MessageBox.Show("The firmware version of the device is " + dNumber + version + ".  \nThe latest firmware version supported by " +
                                deviceName + " is " + dNumber + latest + ".  \n\nDo you want to convert this file to the latest firmwareware verison?    ",
                                "Firmware Version", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                return latest;
                            }
                        }

                        // Scans from the last key down and keeps the first key not above version.
                        // Example: keys 01.00.00, 02.00.00, 03.00.00 with version 02.05.00: index
                        // 2 compares below, index 1 is accepted, so 02.00.00 is returned.
                        for (int index = ((NameObjectCollectionBase)CurrVersons).Count - 1; index >= 0; index--)
                        {
                            string key = CurrVersons.GetKey(index);
                            if (String.Compare(version, key) >= 0)
                            {
                                compatible = key;
                                break;
                            }
                        }

                        if (compatible != null)
                        {
                            return compatible;
                        }

                        // Reached when version is below every key: the first key is returned, or
                        // latest when that key is null.
                        return CurrVersons.GetKey(0) ?? latest;
                    }
                    else
                    {
                        if (convertToLatest)
                        {
                            if (MessageBox.Show("The firmware version of the device is " + version + " that is supported by IPSCom.  \nThe latest firmware version supported by " +
                                deviceName + " is " + latest + ".  \n\nDo you want to use the latest verison to open it?    ",
                                "Firmware Version", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                return latest;
                            }
                        }

                        return version;
                    }
                }

                // compareResult 0: the file already has the latest version.
                return latest;
            }
            catch
            {
            }

            // Any exception in the lookups above refuses the file.
            return null;
        }

        /// <summary>
        /// Single-file picker that starts in the current working directory; a cancelled dialog
        /// returns an empty string.
        /// </summary>
        private string GetFilename(string title, string filter)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Title = title;
            dlgOpen.Filter = filter;
            dlgOpen.InitialDirectory = Directory.GetCurrentDirectory();

            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                return dlgOpen.FileName;
            }

            return "";
        }

        /// <summary>
        /// Rebuilds the page so the item's new checked state, which ClearDoc reads into AlwaysShow,
        /// applies to every block.
        /// </summary>
        private void showIfNotEqualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearDoc(true);
        }

        /// <summary>
        /// Packs two setpoints into one value: this setpoint's value as the low part and the next
        /// setpoint's value shifted left 16. Example: 0x0005 and 0x0002 give 0x20005 for
        /// GetActiveInput.
        /// </summary>
        private string InputsToString(CSetpoint inputs)
        {
            return CIOExt.GetActiveInput(inputs.Value | (inputs.Next.Value << 16));
        }

        /// <summary>
        /// Same packing with an explicit second setpoint; a null second setpoint contributes 0.
        /// </summary>
        private string InputsToString(CSetpoint input, CSetpoint input1)
        {
            return CIOExt.GetActiveInput(input.Value | ((object)input1 != null ? input1.Value << 16 : 0));
        }

        /// <summary>
        /// Initiating inputs are shifted 8 bits up: value 3 becomes 0x300, and the optional second
        /// setpoint fills the bits from 16 upward.
        /// </summary>
        private string InitiateInputsToString(CSetpoint input, CSetpoint input1)
        {
            return CIOExt.GetActiveInput((input.Value << 8) | ((object)input1 != null ? input1.Value << 16 : 0));
        }

        /// <summary>
        /// Single-setpoint form: value 1 becomes 0x100.
        /// </summary>
        private string InitiateInputsToString(CSetpoint input)
        {
            return CIOExt.GetActiveInput(input.Value << 8);
        }

        /// <summary>
        /// Outputs are packed like inputs: the low part comes from output and the bits from 16 up
        /// come from output1 when it is present.
        /// </summary>
        private string OutputsToString(CSetpoint output, CSetpoint output1)
        {
            return CIOExt.GetActiveOutput(output.Value | ((object)output1 != null ? output1.Value << 16 : 0));
        }

        private string OutputsToString(CSetpoint output)
        {
            return CIOExt.GetActiveOutput(output.Value);
        }

        /// <summary>
        /// Opens a sub-block titled by the channel name. It is marked enabled only when the
        /// function is enabled and the .E setpoint has the mask bit. Inputs are printed from .E
        /// with .I and outputs from .E with .O, and the .E setpoint is returned.
        /// </summary>
        private CSetpoint StartSubBlock(CFunction function, CSetpoints setpoints, string id)
        {
            CSetpoint enable = ((CCollection<CSetpoint>)setpoints)[id + ".E"];
            doc.BeginSubBlock(((CDigitalChannel)function).Name, function.Enabled && (enable.Value & m_FunctionEnableMask) != 0);
            doc.PrintInputs(InputsToString(enable, ((CCollection<CSetpoint>)setpoints)[id + ".I"]));
            doc.PrintOutputs(OutputsToString(enable, ((CCollection<CSetpoint>)setpoints)[id + ".O"]));
            return enable;
        }

        /// <summary>
        /// Variant for an enable setpoint already in hand; it prints no inputs or outputs.
        /// </summary>
        private CSetpoint StartSubBlock(CFunction function, CSetpoint s)
        {
            doc.BeginSubBlock(((CDigitalChannel)function).Name, function.Enabled && (s.Value & m_FunctionEnableMask) != 0);
            return s;
        }

        /// <summary>
        /// Same as the channel variant, but with a caption and no function-level Enabled check.
        /// </summary>
        private CSetpoint StartSubBlock(string description, CSetpoints setpoints, string id)
        {
            CSetpoint enable = ((CCollection<CSetpoint>)setpoints)[id + ".E"];
            doc.BeginSubBlock(description, (enable.Value & m_FunctionEnableMask) != 0);
            doc.PrintInputs(InputsToString(enable, ((CCollection<CSetpoint>)setpoints)[id + ".I"]));
            doc.PrintOutputs(OutputsToString(enable, ((CCollection<CSetpoint>)setpoints)[id + ".O"]));
            return enable;
        }

        /// <summary>
        /// Caption variant that prints no inputs or outputs.
        /// </summary>
        private CSetpoint StartSubBlock(string description, CSetpoint s)
        {
            doc.BeginSubBlock(description, (s.Value & m_FunctionEnableMask) != 0);
            return s;
        }

        /// <summary>
        /// Prints an inverse-time sub-block by walking the setpoint order: the curve is the
        /// setpoint after id.PU and the time dial the one after that. PrintValue returns the pickup
        /// setpoint, which starts that walk.
        /// </summary>
        private CSetpoint PrintInverseTime(CSetpoints s, string caption, string id)
        {
            CSetpoint enable = StartSubBlock(caption, s, id);
            CSetpoint pickup = doc.PrintValue("Pickup:", ((CCollection<CSetpoint>)s)[id + ".PU"], "A");
            doc.PrintValue("Curve:", InverseTimeCurves.GetCurveType(pickup.Next.Value));
            doc.PrintValue("Time Dial:", pickup.Next.Next, (string)null);
            return enable;
        }

        /// <summary>
        /// Prints the pickup with its unit, then the delay held in the next setpoint.
        /// </summary>
        private void PrintPUDL(CSetpoint s, string unit)
        {
            s = doc.PrintValue("Pickup:", s, unit);
            doc.PrintDelay(s.Next);
        }

        private void PrintEnable(string caption, bool enabled)
        {
            doc.PrintValue(caption, enabled ? "Enabled" : "Disabled");
        }

        /// <summary>
        /// Disposes the designer components only on an explicit Dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The browser starts with navigation disabled, no context menu, no
        /// shortcuts and script errors suppressed, and its Navigating event is subscribed here for
        /// the first time. Load and FormClosed are also wired here, so the file dialogs in Load run
        /// when the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainFileCompare));
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.cloneNextFunctionClickedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showIfNotEqualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browser = new System.Windows.Forms.WebBrowser();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.MenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cloneNextFunctionClickedToolStripMenuItem,
            this.showIfNotEqualToolStripMenuItem});
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ShowDropDownArrow = false;
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(53, 22);
            this.toolStripDropDownButton1.Text = "Options";
            // 
            // cloneNextFunctionClickedToolStripMenuItem
            // 
            this.cloneNextFunctionClickedToolStripMenuItem.Name = "cloneNextFunctionClickedToolStripMenuItem";
            this.cloneNextFunctionClickedToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.cloneNextFunctionClickedToolStripMenuItem.Text = "Clone Next Function Clicked";
            this.cloneNextFunctionClickedToolStripMenuItem.Click += new System.EventHandler(this.cloneNextFunctionClickedToolStripMenuItem_Click);
            // 
            // showIfNotEqualToolStripMenuItem
            // 
            this.showIfNotEqualToolStripMenuItem.CheckOnClick = true;
            this.showIfNotEqualToolStripMenuItem.Name = "showIfNotEqualToolStripMenuItem";
            this.showIfNotEqualToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.showIfNotEqualToolStripMenuItem.Text = "Show Settings Link If Equal";
            this.showIfNotEqualToolStripMenuItem.Click += new System.EventHandler(this.showIfNotEqualToolStripMenuItem_Click);
            // 
            // browser
            // 
            this.browser.AllowNavigation = false;
            this.browser.AllowWebBrowserDrop = false;
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.IsWebBrowserContextMenuEnabled = false;
            this.browser.Location = new System.Drawing.Point(0, 25);
            this.browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.browser.Name = "browser";
            this.browser.ScriptErrorsSuppressed = true;
            this.browser.Size = new System.Drawing.Size(771, 537);
            this.browser.TabIndex = 3;
            this.browser.WebBrowserShortcutsEnabled = false;
            this.browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.browser_Navigating);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Print,
            this.MenuItem_PrintPreview,
            this.toolStripDropDownButton1,
            this.toolStripMenuItem_Save});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(771, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // MenuItem_Print
            // 
            this.MenuItem_Print.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Print.Image")));
            this.MenuItem_Print.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_Print.Name = "MenuItem_Print";
            this.MenuItem_Print.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenuItem_Print.Size = new System.Drawing.Size(60, 25);
            this.MenuItem_Print.Text = "&Print";
            this.MenuItem_Print.Click += new System.EventHandler(this.MenuItem_Print_Click);
            // 
            // MenuItem_PrintPreview
            // 
            this.MenuItem_PrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_PrintPreview.Image")));
            this.MenuItem_PrintPreview.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_PrintPreview.Name = "MenuItem_PrintPreview";
            this.MenuItem_PrintPreview.Size = new System.Drawing.Size(104, 25);
            this.MenuItem_PrintPreview.Text = "Print Pre&view";
            this.MenuItem_PrintPreview.Click += new System.EventHandler(this.MenuItem_PrintPreview_Click);
            // 
            // toolStripMenuItem_Save
            // 
            this.toolStripMenuItem_Save.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripMenuItem_Save.Name = "toolStripMenuItem_Save";
            this.toolStripMenuItem_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.toolStripMenuItem_Save.Size = new System.Drawing.Size(43, 25);
            this.toolStripMenuItem_Save.Text = "&Save";
            this.toolStripMenuItem_Save.Click += new System.EventHandler(this.toolStripMenuItem_Save_Click);
            // 
            // FormMainFileCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 562);
            this.Controls.Add(this.browser);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormMainFileCompare";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Compare";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMainFileCompare_FormClosed);
            this.Load += new System.EventHandler(this.FormMainFileCompare_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
