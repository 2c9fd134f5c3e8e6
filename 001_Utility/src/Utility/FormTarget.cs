/*
 * Downloads the target records stored in a relay and shows them in a dialog, with one list row per
 * record and a detail panel for the selected one. When the form is shown in communication mode,
 * LoadTargetData runs OnDownloading inside a progress dialog, which reads fixed-size word blocks
 * and has CreateTargetsDocument decode each block into a keyed collection under m_Targets["DATA"].
 * ShowTargets then lists the records, and selecting a row fills the panel. The same collection
 * feeds CreateHtmlDocument, whose cached result is reused for saving, printing and print preview
 * until a new comment clears it. Two static helpers clear the stored target history and reset the
 * target LEDs through the relay protocol.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using BasicControls;
using Setpoint;
using DeviceDataSet;
using Utility;

namespace Utility
{
    public partial class FormTarget : System.Windows.Forms.Form
    {
        /// <summary>
        /// Setpoint group "TARGET", set in LoadTargetData before the download reads its "DATA"
        /// register.
        /// </summary>
        CSetpoints m_Setpoints;
        /// <summary>
        /// Holds "DATA", a collection of decoded records keyed "1", "2" and so on, and "COMMENTS"
        /// once a comment has been entered; each record has the keys O, I, F, P, M and T.
        /// </summary>
        private CCollectionBase m_Targets;
        /// <summary>
        /// Cached HTML report; null means it must be rebuilt before the next save or print.
        /// </summary>
        private CHtmlDocumentBase m_Document;
        /// <summary>
        /// Hidden browser created on the first print or preview and reused afterwards.
        /// </summary>
        private WebBrowser m_Browser;

        /// <summary>
        /// Upper bound on the number of records OnDownloading reads.
        /// </summary>
        private const int m_TargetsCount = 32;
        /// <summary>
        /// Words per record. Decoded layout: 0 outputs, 1 inputs, 2-5 picked-up bits, 6-9 operated
        /// bits, 10 P, 11-15 phase words, 16-26 meters, 27-36 time text.
        /// </summary>
        private const int m_DataSize = 39;
        public FormTarget()
        {
            InitializeComponent();
            this.Font = CDeviceContext.SystemFont;
            
            // Created before any download; OnDownloading later adds the "DATA" entry to it.
            m_Targets = new CCollectionBase(m_TargetsCount);

            this.inputs1.SetBitGroupBaseZero();
        }
        #region Static methods
        /// <summary>
        /// Asks the relay whether targets exist, confirms with the user, then writes the TARGET
        /// CLEAR register. Any exception is swallowed, so the method returns silently.
        /// </summary>
        public static void ClearTargets()
        {
            CCommDataFlow df = CDataSet.DataSet.DataFlow as CCommDataFlow;
            try
            {
                if (df == null) return;

                CSetpoints setpoints = CDataSet.DataSet.SetpointsSet["METER"];
                int sequence = df.LoadData(setpoints["STATUS"].Register);
                // A negative result from LoadData is treated as a failed read of the status word.
                if (sequence < 0)
                {
                    CMessages.ShowLoadSetpointsErrorMessage();
                    return;
                }

                // Bit 3 of METER STATUS, the word after METER IO's words, tells whether any target
                // is stored. When it is clear, there is nothing to clear.
                if ((sequence & 8) == 0)
                {
                    CMessages.ShowInformationMessage(" No target available.    ", "Targets");
                    return;
                }

                if (CMessages.ShowQuestionYesNo("Do you really want to clear the target history?  ", "Targets") != DialogResult.Yes) return;

                // The data flow is locked only around the clear write and is released on both
                // outcomes before the message box appears.
                df.Lock = true;

                CSetpoint ctSetpoint = CDataSet.DataSet.SetpointsSet["TARGET"]["CLEAR"];

                if (df.Protocol.ResetData(ctSetpoint.Register))
                {
                    df.Lock = false;
                    CMessages.ShowInformationMessage("The target history was cleared successfully.  ", "Targets");
                }
                else
                {
                    df.Lock = false;
                    CMessages.ShowErrorMessage("   Failed to clear the target history.    ");
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the TARGET RESET register; a value of 1 means tripping conditions are still
        /// active, and the reset is refused. Otherwise the lock is dropped while the user answers
        /// the question and taken again only for the reset write.
        /// </summary>
        public static void ResetTargetsLED()
        {
            CCommDataFlow df = CDataSet.DataSet.DataFlow as CCommDataFlow;
            try
            {
                if (df == null) return;
                df.Lock = true;
                CSetpoint ctSetpoint = CDataSet.DataSet.SetpointsSet["TARGET"]["RESET"];

                if (df.Protocol.ReadData(ctSetpoint.Register) == 1)
                {
                    df.Lock = false; // unlock
                    CMessages.ShowInformationMessage("Tripping conditions are still active. Cannot reset target LEDs.  ", "Targets");
                }
                else
                {
                    df.Lock = false; // unlock
                    // The lock is already released at this point, so declining leaves the flow
                    // unlocked.
                    if (CMessages.ShowQuestionYesNo("Do you really want to reset target LEDs?  ", "Targets") != DialogResult.Yes) return;
                    df.Lock = true;
                    if (df.Protocol.ResetData(ctSetpoint.Register))
                    {
                        df.Lock = false;
                        CMessages.ShowInformationMessage("The target LEDs were reset successfully.  ", "Targets");
                    }
                    else
                    {
                        df.Lock = false;
                        CMessages.ShowErrorMessage("   Failed to reset the target LEDs.    ");
                    }
                }
            }
            catch { }
        }
        #endregion

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FormTarget_Load(object sender, EventArgs e)
        {

        }
        private void FormTarget_Shown(object sender, EventArgs e)
        {
            if (CDataSet.DataSet.DataFlow is CLocalDataFlow)
            {// local mode
                // With a local data flow nothing is downloaded: the form stays open with the
                // export tools disabled and the lists empty.
                MenuItem_PrintPreview.Enabled = false;
                MenuItem_Print.Enabled = false;
                Toolbar_Save.Enabled = false;
                tool_Comment.Enabled = false;
                return;
            }

            // A failed download, including a cancelled one, closes the form.
            if (!LoadTargetData())
            {
                CMessages.ShowInformationMessage("  Failed to dowload the target list from the relay.   ", "Targets");
                this.Close();
                return;
            }

            try
            {
                // The download can succeed with zero records when the first record is already
                // empty; that case also closes the form.
                CCollectionBase targets = (CCollectionBase)m_Targets["DATA"];
                if (targets.Count < 1)
                {
                    CMessages.ShowInformationMessage("   No target in the relay.     ", "Targets");
                    this.Close();
                    return;
                }

                this.inputs1.SetAutoCheck(false);
                this.outputs1.SetAutoCheck(false);

                meterList.BeginUpdate();
                // Each of the 11 designer rows gets an empty blue second cell.
                // targetList_SelectedIndexChanged writes into SubItems[1], so this loop must run
                // before ShowTargets selects the first row.
                for (int i = 0; i < meterList.Items.Count; i++)
                {
                    ListViewItem item = meterList.Items[i];
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add("");
                    item.SubItems[1].ForeColor = Color.Blue;
                }
                meterList.EndUpdate();

                // Builds the report now from the downloaded data, so a later save or print reuses
                // it.
                CreateHtmlDocument();

                ShowTargets();
            }
            catch { this.Close(); }
        }

        /// <summary>
        /// Locks the data flow for the whole download and unlocks it after the dialog closes.
        /// Returns true only when the dialog ends with OK.
        /// </summary>
        private bool LoadTargetData()
        {
            try
            {
                m_Setpoints = CDataSet.DataSet.SetpointsSet["TARGET"];

                CDataSet.DataSet.DataFlow.Lock = true; // lock

                DialogWorker dlg = new DialogWorker();
                dlg.Message = "Downloading target list from the relay ... ";
                dlg.ProgressStyle = ProgressBarStyle.Marquee;
                dlg.OnWorking += new DialogWorker.Delegate_Download(OnDownloading);
                bool bRet = dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK;

                CDataSet.DataSet.DataFlow.Lock = false; // unlock
                return bRet;
            }
            catch{}
            return false;
        }

        private void ShowTargets()
        {
            try
            {
                CCollectionBase targets = (CCollectionBase)m_Targets["DATA"];
                if (targets.Count == 0)
                {
                    CMessages.ShowInformationMessage("    No target available.           ", "Targets");
                    this.Dispose();
                    return;
                }

                targetList.BeginUpdate();
                for (int i = 0; i < targets.Count; i++)
                {
                    // The row text is the record's 1-based position in DATA.
                    ListViewItem item = new ListViewItem((i + 1).ToString());
                    item.UseItemStyleForSubItems = false;
                    // The second column shows the record's "T" text, which is decoded from words
                    // 27-36.
                    item.SubItems.Add((string)((CCollectionBase)targets[i])["T"]);
                    item.SubItems[1].ForeColor = Color.Blue;

                    targetList.Items.Add(item);
                }
                // Selecting row 0 raises SelectedIndexChanged, which fills the detail panel for
                // the first record.
                targetList.Items[0].Selected = true;
                targetList.EndUpdate();
            }
            catch { }
        }

        /// <summary>
        /// Fills the detail panel from the record at the selected index. Records and list rows
        /// share the same order, so row i shows DATA[i].
        /// </summary>
        private void targetList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (targetList.SelectedItems.Count == 0) return;
            int iSelected = targetList.SelectedIndices[0];
            try
            {
                this.group_Target.Text = "Target #" + (iSelected + 1).ToString();

                CCollectionBase target = (CCollectionBase)(((CCollectionBase)m_Targets["DATA"])[iSelected]);
                // "I" and "O" are stored as boxed ints, so they are unboxed to int before the uint
                // conversion.
                this.inputs1.SetValue((uint)(int)target["I"]);
                this.outputs1.SetValue((uint)(int)target["O"]);
                string[] meters = (string[])target["M"];

                meterList.BeginUpdate();
                for (int i = 0; i < meterList.Items.Count; i++)
                {
                    // meters has 11 entries in the same order as the 11 rows, so row i gets meter
                    // i.
                    meterList.Items[i].SubItems[1].Text = meters[i];
                }
                meterList.EndUpdate();

                // Only functions flagged in the record are listed. The key is the function name;
                // column 1 holds the picked-up text in blue and column 2 the operated text in red.
                functionList.Items.Clear();
                CCollectionBase functions = (CCollectionBase)target["F"];
                functionList.BeginUpdate();
                for (int i = 0; i < functions.Count; i++)
                {
                    string[] state = (string[])functions[i];
                    ListViewItem item = new ListViewItem(functions.GetKey(i));
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(state[0]);
                    item.SubItems.Add(state[1]);
                    item.SubItems[1].ForeColor = Color.Blue;
                    item.SubItems[2].ForeColor = Color.Red;
                    functionList.Items.Add(item);
                }
                functionList.EndUpdate();
            }
            catch{}
        }


        /// <summary>
        /// Runs inside the progress dialog. It registers "DATA" in m_Targets first, then reads up
        /// to 32 records of 39 words each. Returns false on a read failure, a cancel or an
        /// exception, and true when all records were read or an empty record ended the list.
        /// </summary>
        private bool OnDownloading(DialogWorker sender, object args)
        {
            try{
                CCommDataFlow df = CDataSet.DataSet.DataFlow as CCommDataFlow;

                CCollectionBase datalist = new CCollectionBase();
                m_Targets.Add("DATA", datalist);

                int[] targetData = new int[m_DataSize];
                // The register splits into a block in the high byte and an offset in the low byte.
                // For 0x0500, reads start at 0x500, then 0x527, 0x54E, 0x575, 0x59C and 0x5C3.
                int width = m_Setpoints["DATA"].Register;
                int index = 0;
                int blk = (width >> 8);
                int os = width & 0xff;
                for (int i = 0; i < m_TargetsCount; i++)
                {
                    if (!df.Protocol.ReadData(blk * 0x100 + os, targetData, targetData.Length)) return false;
                    if (sender != null)
                    {
                        if (sender.IsCancelling) return false; // cancelling
                        sender.Message = "Downloading target record " + (i + 1).ToString() + " from the relay.  ";
                    }
                    os += m_DataSize;
                    // After 0x5C3 the offset becomes 234, which reaches 200, so the next read
                    // starts at the beginning of the following block, 0x600.
                    if (os >= 200) { blk++; os = 0; }
                    // A false result from an empty record or a decode exception ends the loop, yet
                    // the download still counts as successful.
                    if (CreateTargetsDocument(datalist, index++, targetData)) continue;
                    break; // end of target list is found
                }
                return true;
            }
            catch{}
            return false;
        }

        /// <summary>
        /// Decodes one 39-word record into a collection and adds it to targets under the key
        /// index+1. Returns false without adding anything when word 27, the first word of the time
        /// text, equals 0x3030; the caller takes that as the end of the list.
        /// </summary>
        private bool CreateTargetsDocument(CCollectionBase targets, int index, int[] targetData)
        {
            try
            {
                if (targetData[27] == 0x3030) return false; // '00'

                CFunctions functions = CDataSet.DataSet.Device.Functions.SubFunctions;
                CCollectionBase target = new CCollectionBase();
                // os walks through the record and starts past the output and input words.
                int os = 2;

                target.Add("O", targetData[0]);
                target.Add("I", targetData[1]);

                // group functions
                CCollectionBase states = new CCollectionBase();
                // Each sub-function's BitField selects one bit: the bits above the low four pick
                // the word and the low four pick the bit. For BitField 21, the picked-up bit is
                // bit 5 of word 3 and the operated bit is bit 5 of word 7.
                for (int i = 0; i < functions.Count; i++)
                {
                    int bitField = ((CDigitalChannel)functions[i]).BitField;
                    bool bPicked = (targetData[os + (bitField >> 4)] & (1 << (bitField & 0x0f))) != 0;
                    bool bOperated = (targetData[os + 4 + (bitField >> 4)] & (1 << (bitField & 0x0f))) != 0;

                    // Only functions with at least one flag get an entry, keyed by channel name,
                    // holding "Yes " or an empty string in each column.
                    if (bPicked || bOperated)
                    {
                        string[] state = (string[])(states.Add(((CDigitalChannel)functions[i]).Name, new string[2]));
                        state[0] = bPicked ? "Yes " : "";
                        state[1] = bOperated ? "Yes " : "";
                    }
                }

                // Skips the eight bit-field words, so "P" is read from word 10.
                os += 8;
                target.Add("P", targetData[os++]);

                // F50
                int F50state = targetData[os++];
                // Each call uses the low three bits of the shifted word. In the first F50 word,
                // bits 0-2 and 3-5 serve W1 #1 and #2, and bits 8-10 and 11-13 serve W2 #1 and #2,
                // all in the operated column.
                SetPhaseInformation(states, "F50 W1 #1", F50state, 1);
                F50state >>= 3;
                SetPhaseInformation(states, "F50 W1 #2", F50state, 1);
                F50state >>= 5;
                SetPhaseInformation(states, "F50 W2 #1", F50state, 1);
                F50state >>= 3;
                SetPhaseInformation(states, "F50 W2 #2", F50state, 1);
                F50state = targetData[os++];
                // In the second F50 word, bits 0-2 serve W3 #1 and bits 3-5 serve W3 #2.
                SetPhaseInformation(states, "F50 W3 #1", F50state, 1);
                F50state >>= 3;
                SetPhaseInformation(states, "F50 W3 #2", F50state, 1);
                F50state >>= 5;
                
                // F51
                F50state = targetData[os++];
                // In the first F51 word, bits 0-2 and 3-5 give the picked-up phases for W1 and W2,
                // and bits 8-10 and 11-13 the operated phases. The next word holds W3 picked-up in
                // bits 0-2 and operated in bits 8-10.
                SetPhaseInformation(states, "F51 W1", F50state, 0);
                F50state >>= 3;
                SetPhaseInformation(states, "F51 W2", F50state, 0);
                F50state >>= 5;
                SetPhaseInformation(states, "F51 W1", F50state, 1);
                F50state >>= 3;
                SetPhaseInformation(states, "F51 W2", F50state, 1);
                F50state = targetData[os++];
                SetPhaseInformation(states, "F51 W3", F50state, 0);
                F50state >>= 8;
                SetPhaseInformation(states, "F51 W3", F50state, 1);
                F50state >>= 5;

                // F87
                F50state = targetData[os++];
                // In the F87 word, bits 0-2 and 3-5 give the picked-up phases for F87H and F87T,
                // and bits 8-10 and 11-13 their operated phases.
                SetPhaseInformation(states, "F87H", F50state, 0);
                F50state >>= 3;
                SetPhaseInformation(states, "F87T", F50state, 0);
                F50state >>= 5;
                SetPhaseInformation(states, "F87H", F50state, 1);
                F50state >>= 3;
                SetPhaseInformation(states, "F87T", F50state, 1);

                // Words 16-26 hold currents in hundredths of an ampere; a stored 1234 becomes
                // "12.34".
                string[] meters = new string[11];
                for (int i = 0; i < 11; i++)
                {
                    meters[i] = (targetData[os++] / 100.0f).ToString("F2");
                }

                target.Add("F", states);
                target.Add("M", meters); // meters
                // After the meter loop os is 27, so the time text comes from the 10 words 27 to
                // 36.
                target.Add("T", CSetpointUtility.ConvertIntArryToString(targetData, os, 10));

                targets.Add((index + 1).ToString(), target);

                return true;
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Appends the phase letters to one column of an existing function entry. Nothing happens
        /// when the low three bits are zero, when no entry named id was found, or when that column
        /// is still empty, so phases only decorate functions already flagged by the bit-field loop.
        /// </summary>
        private void SetPhaseInformation(CCollectionBase func, string id, int phase, int PUDRindex)
        {
            if ((phase & 7) == 0) return;
            string[] state = (string[])func[id];
            if (state != null && state[PUDRindex].Length >= 2)
                state[PUDRindex] += GetPhaseInformation(phase);
        }
        /// <summary>
        /// Indexed by the three phase bits, with bit 0 for A, bit 1 for B and bit 2 for C; a value
        /// of 5 gives "(A C  )".
        /// </summary>
        private string[] m_PhaseState = new string[]{"", "(A    )", "(B    )", "(A B  )", "(C    )", "(A C  )", "(B C  )", "(A B C)"};
        private string GetPhaseInformation(int phase)
        {
            return m_PhaseState[phase & 7];
        }

        /// <summary>
        /// Stores the edited comment in m_Targets and drops the cached report, so the next save or
        /// print includes the comment. A cancelled dialog changes nothing.
        /// </summary>
        private void tool_Comment_Click(object sender, EventArgs e)
        {
            try
            {
                FormComments dlg = new FormComments();
                string text = (string)m_Targets["COMMENTS"];
                if (text != null) dlg.Comments = text;
                
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_Targets.Add("COMMENTS", dlg.Comments);
                    m_Document = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the report if needed, rebinds the hidden browser when one exists, and writes the
        /// report string to the chosen file.
        /// </summary>
        private void Toolbar_Save_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.AddExtension = true;
            dlg.Filter = "Html Files (*.htm)|*.htm|All files (*.*)|*.*";
            dlg.FilterIndex = 0;
            dlg.ShowHelp = true;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            // Rebuilds only when a comment change has cleared the cache; otherwise the existing
            // report is reused.
            CreateHtmlDocument();
            if (m_Browser != null)
            {
                m_Document.AssociateToBrowser(m_Browser);
            }
            using (StreamWriter writer = new StreamWriter(dlg.FileName))
            {
                writer.Write(m_Document.GetDocumentString());
            }
        }
        private void MenuItem_PrintPreview_Click(object sender, EventArgs e)
        {
            CreateBrowser();
            m_Browser.ShowPrintPreviewDialog();
        }

        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            CreateBrowser();
            m_Browser.ShowPrintDialog();
        }

        /// <summary>
        /// Creates the hidden browser once, adds it to the form and binds it to the report. Later
        /// calls rebind only when the report has been cleared.
        /// </summary>
        private void CreateBrowser()
        {
            if (m_Browser != null)
            {
                if (m_Document == null)
                {
                    CreateHtmlDocument();
                    m_Document.AssociateToBrowser(m_Browser);
                }
                return;
            }

            
            CreateHtmlDocument();

            m_Browser = new WebBrowser();
            m_Browser.Visible = false;
            m_Browser.Location = new Point(10, 10);
            m_Browser.Size = new Size(480, 480);
            this.Controls.Add(m_Browser);

            m_Document.AssociateToBrowser(m_Browser);
        }

        #region Print
        /// <summary>
        /// Builds the report once and keeps it in m_Document; while it exists, later calls return
        /// at once. It holds a heading, system information and the optional comment. Each record
        /// then adds its number and time, active inputs and outputs, flagged functions with their
        /// picked-up and operated text, and the 11 meter values.
        /// </summary>
        private void CreateHtmlDocument()
        {
            try
            {
                if (m_Document != null) return;

                m_Document = new CHtmlDocumentBase();
                m_Document.BeginHtml("Targets", m_strStyle);

                m_Document.AppendTag("H1", "M-3311 Target List");
                CAllSetpointsHtmlDoc.PrintSystemInformation(m_Document);

                string text = (string)this.m_Targets["COMMENTS"];
                if (text != null) m_Document.Append("Comments: " + text);

                m_Document.AppendLine("<HR>");

                CCollectionBase series = (CCollectionBase)this.m_Targets["DATA"];
                for (int i = 0; i < series.Count; i++)
                {
                    CCollectionBase targets = (CCollectionBase)series[i];
                    m_Document.AppendLine("<H2>" + (i + 1).ToString() + ". " + (string)targets["T"] + "</H2>");

                    m_Document.AppendLine("<UL>");
                    // write inputs
                    m_Document.AppendTag("DIV", "class='D1'", "Inputs:");
                    m_Document.AppendTag("DIV", "class='D2'", CIOAssign.GetActiveInput((int)targets["I"], ", "));
                    m_Document.AppendTag("DIV", "class='D1'", "Outputs:");
                    m_Document.AppendTag("DIV", "class='D2'", CIOAssign.GetActiveOutput((int)targets["O"], ", "));

                    // write functions
                    CCollectionBase functions = (CCollectionBase)targets["F"];

                    m_Document.AppendLine("<p>");
                    for (int j = 0; j < functions.Count; j++)
                    {
                        string[] state = (string[])functions[j];
                        m_Document.AppendTag("DIV", "class='D1'", functions.GetKey(j));
                        m_Document.AppendTag("DIV", "class='D3'", "Picked up: " + state[0]);
                        m_Document.AppendTag("DIV", "class='D3'", "Operated: " + state[1]);
                    }
                    m_Document.AppendLine("</p>");
                    
                    string[] meter = (string[])targets["M"];
                    for (int j = 0; j < meter.Length; j++)
                    {
                        // m_MeterName and the meters array hold the same 11 entries in the same
                        // order.
                        m_Document.AppendTag("DIV", "class='D1'", m_MeterName[j] + ":");
                        m_Document.AppendTag("DIV", "class='D2'", meter[j] + " (A)");
                    }
                    m_Document.AppendLine("</UL>");
                    m_Document.AppendLine("<BR><BR>");
                }

                m_Document.EndHtml();
            }
            catch { }
        }

        /// <summary>
        /// Same labels and order as the designer's meter rows.
        /// </summary>
        private string[] m_MeterName = new string[] { "IA W1", "IB W1", "IC W1", "IA W2", "IB W2", "IC W2", "IG W2", "IA W3", "IB W3", "IC W3", "IG W3" };

        /// <summary>
        /// D1 styles the bold labels, D2 the values, and D3 the picked-up and operated cells of
        /// each function.
        /// </summary>
        private string m_strStyle =
                    @"<STYLE>
        .D1 {
	        DISPLAY: inline; WIDTH: 25%; COLOR: black; HEIGHT: 18px;  font-weight: bold; ms_positioning: FlowLayout
        }
        .D2 {
	        DISPLAY: inline; WIDTH: 24%; COLOR: navy; HEIGHT: 18px; ms_positioning: FlowLayout
        }
        .D3 {
	        DISPLAY: inline; WIDTH: 37%; COLOR: navy; HEIGHT: 18px; ms_positioning: FlowLayout
        }
	    H1 { FONT-SIZE: 16pt;TEXT-ALIGN: center}
	    H2 { FONT-SIZE: 13pt;TEXT-ALIGN: left; HEIGHT: 20px; padding-left: 8px}
        BODY {
	        FONT-SIZE: 9pt; COLOR: black; FONT-FAMILY: 'Times New Roman'
        }
        </STYLE>";


        #endregion
    }
}
