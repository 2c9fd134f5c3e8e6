/*
 * Shows and edits a device's I/O assignments, one setpoint per sub-function, and can also render
 * them as an HTML table for printing. The default constructor lays out one function label and a
 * column of sub-function state labels beside the io grid, all indexed by the sub-function's
 * position in the device's SubFunctions list. On load, CreateIOSetpoints builds m_IOs in that same
 * order, fills it from the device when the data flow is not local, and hands it to the io control.
 * Double-clicking edits the setpoints in place and enables Save, which writes m_IOs back through
 * the data flow. The bool constructor skips the UI and only builds the HTML so that the print or
 * preview dialog can run once the document is complete.
 */
using Setpoint;
using DeviceDataSet;
using System;
using System.Drawing;
using System.Windows.Forms;
using Utility;

namespace M3311
{
    public partial class FormIOMap : Form
    {
        /// <summary>
        /// Holds one setpoint per sub-function, in SubFunctions order, so index i here matches
        /// label i in m_SubFunctionLabels and row i of the HTML table.
        /// </summary>
        private Setpoint.CSetpoints m_IOs;

        /// <summary>
        /// Holds a single bit, the setpoint-enable bit, used to test and toggle whether a
        /// sub-function's I/O is enabled.
        /// </summary>
        private int m_FunctionBitMask;
        private LinkLabel[] m_FunctionLabels;
        private Label[] m_SubFunctionLabels;

        /// <summary>
        /// Holds the CSS passed to BeginHtml for the printable table.
        /// </summary>
        private string m_strStyle = @"<STYLE>
        .DB {
	        HEIGHT: 20px; BORDER-RIGHT: black 2px solid; BORDER-TOP: black 2px solid; BORDER-LEFT: black 2px solid; BORDER-BOTTOM: black 2px solid; ms_positioning: FlowLayout
        }
		T1 { FONT-SIZE: 8pt; HEIGHT: 20px; BORDER-top: black 2px groove}
	    H1 { FONT-SIZE: 16pt;TEXT-ALIGN: center }
	    H2 { FONT-SIZE: 13pt;TEXT-ALIGN: left }
        BODY {
	        FONT-SIZE: 8pt; COLOR: black; FONT-FAMILY: 'Times New Roman'
        }
        TH {
	        FONT-SIZE: 7pt; WIDTH: 6%; BORDER-left: lightgrey 1px groove; BORDER-right: lightgrey 1px groove; BORDER-bottom: lightgrey 1px groove
        }
		TD { FONT-SIZE: 7pt; WIDTH: 2.3%; TEXT-ALIGN: center; BORDER-right: lightgrey 1px groove; BORDER-bottom: lightgrey 1px groove}
        </STYLE>";

        public FormIOMap()
        {
            InitializeComponent();
            // Set after InitializeComponent so the system font overrides the designer's font.
            Font = CDeviceContext.SystemFont;

            m_FunctionBitMask = 1 << CFunction.SetpointEnableBitField;

            SuspendLayout();

            // Sets the left edges for the labels: state labels sit 46 px left of the io grid, and
            // function labels sit 105 px left. With io at X 109, these come to 63 and 4.
            Point outputpos = new Point(io.Location.X - 45 - 1, io.Location.Y + 1);
            Point inputpos = new Point(io.Location.X - 104 - 1, io.Location.Y + 1);

            CFunctions functions = CDataSet.DataSet.Device.Functions;
            CFunctions subfunctions = CDataSet.DataSet.Device.Functions.SubFunctions;
            // m_SubFunctionLabels is filled through a running index across all functions, so the
            // sum of every function's sub-function count must equal SubFunctions.Count.
            m_FunctionLabels = new LinkLabel[functions.Count];
            m_SubFunctionLabels = new Label[subfunctions.Count];

            int index = 0;
            for (int i = 0; i < functions.Count; i++)
            {
                CFunction f = functions[i];
                CFunctions sub = f.Functions;

                LinkLabel linkFunctionName = new LinkLabel();
                m_FunctionLabels[i] = linkFunctionName;
                linkFunctionName.Enabled = f.Enabled;
                linkFunctionName.AutoSize = false;
                linkFunctionName.BorderStyle = BorderStyle.FixedSingle;
                linkFunctionName.TextAlign = ContentAlignment.MiddleLeft;
                linkFunctionName.Location = inputpos;
                linkFunctionName.Width = 104;
                // Uses a 17 px pitch per sub-function minus the 1 px gap, so a function with 3
                // sub-functions is 50 px tall and spans exactly its 3 state rows.
                linkFunctionName.Height = (17 * sub.Count) - 1;
                linkFunctionName.Text = f.Name;
                // Stores the index of the function's first sub-function, which Link_Clicked uses
                // to refresh that function's state labels.
                linkFunctionName.Tag = index;
                inputpos.Y += (linkFunctionName.Size.Height + 1);

                splitContainer1.Panel2.Controls.Add(linkFunctionName);
                linkFunctionName.LinkClicked += new LinkLabelLinkClickedEventHandler(Link_Clicked);

                for (int j = 0; j < sub.Count; j++)
                {
                    CFunction text = sub[j];
                    Label linkFunctionState = new Label();
                    // Stores the global sub-function index, which label_DoubleClick uses to find
                    // the matching io row and setpoint.
                    linkFunctionState.Tag = index;
                    m_SubFunctionLabels[index++] = linkFunctionState;
                    linkFunctionState.Enabled = text.Enabled;
                    linkFunctionState.AutoSize = false;
                    linkFunctionState.BorderStyle = BorderStyle.FixedSingle;
                    linkFunctionState.TextAlign = ContentAlignment.MiddleRight;
                    linkFunctionState.DoubleClick += new EventHandler(label_DoubleClick);

                    linkFunctionState.Location = outputpos;
                    linkFunctionState.Width = 45;
                    linkFunctionState.Height = 16;
                    linkFunctionState.Text = text.Description;

                    linkFunctionState.Visible = true;

                    outputpos.Y += 17;

                    // The function label is 104 px wide and extends under the state labels, so the
                    // state labels are brought to the front and the function label is sent to the
                    // back. This leaves only the function name's left part visible.
                    linkFunctionState.BringToFront();

                    splitContainer1.Panel2.Controls.Add(linkFunctionState);
                }
                linkFunctionName.SendToBack();
            }
            ResumeLayout();
        }

        /// <summary>
        /// Assign printing = false to show Print Preview
        /// </summary>
        public FormIOMap(bool printing)
        {
            // Any failure while building the document is swallowed, and no dialog is shown.
            try
            {
                m_FunctionBitMask = 1 << CFunction.SetpointEnableBitField;

                WebBrowser browser = new WebBrowser();
                browser.Visible = false;
                // Carries the print-or-preview choice to PrintDocument.
                browser.Tag = printing;
                browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(PrintDocument);
                CreateIOSetpoints();
                CreateHtmlDocument(browser);
            }
            catch (Exception)
            {
            }
        }

        private void PrintDocument(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                WebBrowser browser = (WebBrowser)sender;
                // A preview needs the browser to be hosted on a form, so the browser is added to
                // the main form only while the preview dialog is open.
                if ((bool)browser.Tag)
                {
                    browser.ShowPrintDialog();
                }
                else
                {
                    CDeviceContext.DeviceContext.MainForm.Controls.Add(browser);
                    browser.ShowPrintPreviewDialog();
                    CDeviceContext.DeviceContext.MainForm.Controls.Remove(browser);
                }
                browser.Dispose();
                // Disposes both the browser and this UI-less form once the dialog returns.
                Dispose();
            }
            catch (Exception) { }
        }

        private void FormIOMap_Load(object sender, EventArgs e)
        {
            try
            {
                CreateIOSetpoints();
                io.CreateIOSetpointList(m_IOs);

                // Colours each state label from its setpoint, relying on io rows following the
                // same order as m_IOs.
                for (int link = 0; link < m_SubFunctionLabels.Length; link++)
                    RefreshLink(m_SubFunctionLabels[link], io[link].InputSetpoint);

                // LoadIOSetpoints does nothing for a local data flow, so Reload is disabled there.
                if (CDataSet.DataSet.DataFlow is CLocalDataFlow)
                    toolStripButton_Reload.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        private void CreateIOSetpoints()
        {
            // The list is built only once, but for a local data flow the values are reset on every
            // call.
            if (m_IOs == null)
            {
                m_IOs = new CSetpoints();

                CFunctions subfunctions = CDataSet.DataSet.Device.Functions.SubFunctions;
                CSetpointsSet setpoints = CDataSet.DataSet.SetpointsSet;
                CFunction prefunction = null;
                CSetpoint setpoint = null;
                CSetpoints collection;
                int index = 0;

                for (int i = 0; i < subfunctions.Count; i++)
                {
                    CFunction subfunction = subfunctions[i];
                    // The first sub-function of each parent takes the first setpoint of the
                    // parent's group, and each following sibling takes the Next of the previous
                    // one. For example, three siblings get collection[0], then its Next, then that
                    // setpoint's Next.
                    if (subfunction.Parent != prefunction)
                    {
                        prefunction = subfunction.Parent;
                        collection = setpoints[subfunction.GroupName];
                        setpoint = m_IOs.Add(subfunction.Name, collection[0]);
                    }
                    else
                    {
                        setpoint = m_IOs.Add(subfunction.Name, setpoint.Next);
                    }
                    index++;
                }
                LoadIOSetpoints();
            }

            if (CDataSet.DataSet.DataFlow is CLocalDataFlow)
            {
                foreach (CSetpoint setpoint in m_IOs)
                    setpoint.ResetValue();
            }
        }

        private void LoadIOSetpoints()
        {
            // Only non-local data flows are read from the device. The data flow is locked while
            // the modal worker dialog runs, and the lock is cleared whatever the result.
            if (!(CDataSet.DataSet.DataFlow is CLocalDataFlow))
            {
                DialogWorker dialog = new DialogWorker();
                dialog.CancelButtonDisabled = true;
                dialog.Message = "Loading I/Os ... ";
                dialog.ProgressStyle = ProgressBarStyle.Marquee;
                dialog.OnWorking += new DialogWorker.Delegate_Download(OnDownloading);

                CDataSet.DataSet.DataFlow.Lock = true;
                DialogResult res = dialog.ShowDialog();
                CDataSet.DataSet.DataFlow.Lock = false;
                if (res != DialogResult.OK)
                {
                    // If the load fails or the dialog is dismissed, the form is closed.
                    Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Runs as the worker's job. It reads all of m_IOs from the device and shows the error
        /// message itself before returning false.
        /// </summary>
        private bool OnDownloading(DialogWorker sender, object args)
        {
            if (!CDataSet.DataSet.DataFlow.LoadData(m_IOs))
            {
                CMessages.ShowLoadSetpointsErrorMessage();
                return false;
            }
            return true;
        }

        private void Link_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Finds the function by the label's text, so label text must match a function name.
            CFunction item = CDataSet.DataSet.Device.Functions[((LinkLabel)sender).Text];

            FormM3311.ShowFunctionDiaglog(item.Name, this);
            io.Refresh();

            int index = ((int)((LinkLabel)sender).Tag);
            // Refreshes only the clicked function's state labels, starting at the first
            // sub-function index stored in Tag.
            for (int i = 0; i < item.Functions.Count; i++)
            {
                RefreshLink(m_SubFunctionLabels[index], io[index].InputSetpoint);
                index++;
            }
        }

        private void label_DoubleClick(object sender, EventArgs e)
        {
            if (!CDataSet.DataSet.Device.AccessControl.CanChangeSettings)
                return;

            int index = ((int)((Label)sender).Tag);

            Setpoint.CSetpoint setpoint = io[index].InputSetpoint;

            // Toggles only the enable bit and leaves the output and input bits untouched. For
            // example, with a mask of 8, the value 9 becomes 1 and the label turns black.
            setpoint.Value ^= m_FunctionBitMask;

            RefreshLink(((Label)sender), setpoint);

            io.UpdateIOMap(index);
            io.IOChanged = true;

            Toolbar_Save.Enabled = true;
        }

        private bool IsIOEnabled(Setpoint.CSetpoint s)
        {
            return ((s.Value & m_FunctionBitMask) != 0);
        }

        private void RefreshLink(Label link, Setpoint.CSetpoint setpoint)
        {
            // Disabled labels keep their colour. Enabled ones turn blue when the enable bit is set
            // and black otherwise.
            if (link.Enabled)
                link.ForeColor = IsIOEnabled(setpoint) ? Color.Blue : Color.Black;
        }

        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            if (io.IOChanged)
            {
                // Yes saves and then closes even if the save fails. No closes without saving.
                // Cancel keeps the form open.
                DialogResult dialogResult = MessageBox.Show(null, "   I/O Setting was changed. Do you want to save it?   ", "I/O", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    if (!CDataSet.DataSet.DataFlow.SaveData(m_IOs))
                        CMessages.ShowErrorMessage(" Failed to save I/O setting.  ");
                }
                else if (dialogResult == DialogResult.Cancel)
                    return;
            }
            Close();
        }

        private void toolStripButton_Reload_Click(object sender, EventArgs e)
        {
            // For a failed remote load this may close the form before the labels are recoloured.
            LoadIOSetpoints();
            for (int i = 0; i < m_SubFunctionLabels.Length; i++)
                RefreshLink(m_SubFunctionLabels[i], io[i].InputSetpoint);
            io.Refresh();
        }

        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            WebBrowser browser = new WebBrowser();
            browser.Visible = false;
            browser.Size = new Size(640, 480);
            browser.Location = new Point(10, 10);
            this.Controls.Add(browser);

            // CreateHtmlDocument blocks until the page is complete, so the print dialog opens on a
            // fully loaded document.
            CreateHtmlDocument(browser);
            browser.ShowPrintDialog();
        }

        private void MenuItem_PrintPreview_Click(object sender, EventArgs e)
        {
            WebBrowser browser = new WebBrowser();
            browser.Visible = false;
            browser.Size = new Size(640, 480);
            browser.Location = new Point(10, 10);
            this.Controls.Add(browser);

            CreateHtmlDocument(browser);
            browser.ShowPrintPreviewDialog();
        }

        private void io_MouseClick(object sender, MouseEventArgs e)
        {
            // Without permission to change settings, the click does nothing, and the changed flag
            // is cleared so Save stays disabled.
            if (!CDataSet.DataSet.Device.AccessControl.CanChangeSettings)
            {
                io.IOChanged = false;
                return;
            }

            // The io control applies the click and sets IOChanged when an assignment changes.
            io.OnIOMouseClick(false, e);

            if (io.IOChanged)
                Toolbar_Save.Enabled = true;
        }

        private void Toolbar_Save_Click(object sender, EventArgs e)
        {
            if (m_IOs != null)
            {
                // Asks for confirmation only when not in local mode.
                if (!CDataSet.DataSet.Device.AccessControl.IsLocalMode)
                {
                    if (MessageBox.Show(null, " Do you really want to save I/Os to the device?   ", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }
                if (!CDataSet.DataSet.DataFlow.SaveData(m_IOs))
                    CMessages.ShowSaveSetpointsErrorMessage();
                else
                {
                    // After a successful save, the changed flag is cleared and Save is disabled
                    // again. On failure both stay set, so the user can retry.
                    io.IOChanged = false;
                    Toolbar_Save.Enabled = false;
                }
            }

        }

        private void CreateHtmlDocument(WebBrowser browser)
        {
            CHtmlDocumentBase htmlbase = new CHtmlDocumentBase(browser);

            CFunctions subfunctions = CDataSet.DataSet.Device.Functions.SubFunctions;

            // Each row is one sub-function. The parent's name cell is written only on its first
            // sub-function, with rowSpan set to the parent's sub-function count.
            htmlbase.BeginHtml("I/O Map", m_strStyle);

            htmlbase.AppendLine("<H1>M-3311 I/O Map</H1>");
            CAllSetpointsHtmlDoc.PrintSystemInformation(htmlbase);

            htmlbase.AppendLine("<TABLE id='Table1' width='100%' cellSpacing='0' cellPadding='0'");

            htmlbase.AppendLine("<TR>");
            htmlbase.AppendLine("<TH colSpan='2'style='FONT-SIZE: 10pt; HEIGHT: 16px; BORDER-top: gray 1px groove'>Functions</TH>");
            htmlbase.AppendLine("<TD style='FONT-SIZE: 7pt; width: 5.8%; HEIGHT: 16px; BORDER-top: gray 1px groove'>DISABLED</TD>");
            htmlbase.AppendLine("<TD colSpan='8' style='FONT-SIZE: 10pt; HEIGHT: 16px; BORDER-top: gray 1px groove'>Outputs</TD>");
            htmlbase.AppendLine("<TD colSpan='6' style='FONT-SIZE: 10pt; HEIGHT: 16px; BORDER-top: gray 1px groove'>Blocking Inputs</TD>");
            htmlbase.AppendLine("</TR>");

            Setpoint.CSetpoint io;
            CFunction function = null;
            for (int index = 0; index < subfunctions.Count; index++)
            {
                htmlbase.AppendLine("<TR>");
                if (function != subfunctions[index].Parent)
                {
                    function = subfunctions[index].Parent;
                    htmlbase.AppendLine("<TH rowSpan='" + function.Functions.Count + "'>" + function.Name + "</TH>");
                }
                htmlbase.AppendLine("<TD style='width:10%'>" + subfunctions[index].Name + "</TD>");
                io = m_IOs[index];
                // The row shows DISABLED when the sub-function itself is disabled or when its
                // enable bit is clear.
                if (subfunctions[index].Enabled && IsIOEnabled(io))
                    htmlbase.AppendLine("<TD>&nbsp;</TD>");
                else
                    htmlbase.AppendLine("<TD>DISABLED</TD>");

                int map = io.Value;
                // Writes one cell per output and then one per input, showing the 1-based number
                // where the bit is set. For example, a set OutputsBitMask[2] prints "3".
                for (int i = 0; i < CIOAssign.OutputsCount; i++)
                {
                    if ((map & CIOAssign.OutputsBitMask[i]) != 0)
                        htmlbase.AppendLine("<TD>" + (i + 1) + "</TD>");
                    else
                        htmlbase.AppendLine("<TD>&nbsp;</TD>");
                }
                for (int i = 0; i < CIOAssign.InputsCount; i++)
                {
                    if ((map & CIOAssign.InputsBitMask[i]) != 0)
                        htmlbase.AppendLine("<TD>" + (i + 1) + "</TD>");
                    else
                        htmlbase.AppendLine("<TD>&nbsp;</TD>");
                }
                htmlbase.AppendLine("</TR>");
            }
            htmlbase.AppendLine("</TABLE>");

            htmlbase.EndHtml();

            // Pumps messages until the browser finishes loading, because the print and preview
            // calls that follow need a complete document.
            while (browser.ReadyState != WebBrowserReadyState.Complete)
                Application.DoEvents();
        }

        private void label_Outputs_Paint(object sender, PaintEventArgs e)
        {
            float x = 19;
            for (int i = 0; i < CIOAssign.OutputsCount; i++)
            {
                // Draws the 1-based numbers 19 px apart below the label's caption, so output 3
                // lands at x 42, aligned over the io grid's columns.
                e.Graphics.DrawString((i + 1).ToString(), SystemFonts.DefaultFont, Brushes.Green, new PointF(4 + (i * x), 18));
            }
        }

        private void label_Inputs_Paint(object sender, PaintEventArgs e)
        {
            float x = 19;
            for (int i = 0; i < CIOAssign.InputsCount; i++)
            {
                e.Graphics.DrawString((i + 1).ToString(), SystemFonts.DefaultFont, Brushes.Green, new PointF(4 + (i * x), 18));
            }
        }
    }
}
