/*
 * Shows a grid that maps each device sub-function to output and blocking-input bits, with one
 * setpoint per sub-function. The constructor builds one function link label and one sub-function
 * label per row, to the left of the grid control io. On load, CreateIOSetpoints builds m_IOs,
 * which is downloaded unless the data flow is local, and io receives it. Label index, io row and
 * m_IOs position all follow the same sub-function order, which every refresh loop depends on. The
 * print-only constructor skips the designer setup and renders m_IOs as an HTML table in a hidden
 * WebBrowser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;
using Utility;

namespace M3310
{
    /// <summary>
    /// A row only appears coloured when its label is enabled and its setpoint has any of the low
    /// eight value bits set.
    /// </summary>
    public class FormIOMap : Form
    {
        /// <summary>
        /// IsIOEnabled tests setpoint values against this mask, so only the low eight bits count.
        /// </summary>
        private int m_OutputsMask = 0xFF;
        private int m_FunctionBitMask = 0;
        /// <summary>
        /// One per top-level function; each Tag holds the index of that function's first
        /// sub-function label.
        /// </summary>
        LinkLabel[] m_FunctionLabels;
        /// <summary>
        /// Flat list in sub-function order across all functions; index i here is also io[i] and
        /// m_IOs[i].
        /// </summary>
        Label[] m_SubFunctionLabels;
        /// <summary>
        /// Built lazily by CreateIOSetpoints, keyed "0E", "1E", … by row position.
        /// </summary>
        CSetpoints m_IOs;
        private IContainer components;
        private Label label1;
        private Label label2;
        private SplitContainer splitContainer1;
        private CIOControlM3310 io;
        private ToolStripButton toolStripButtonClose;
        private ToolStripButton toolStripButton_Reload;
        private ToolStripMenuItem MenuItem_Print;
        private ToolStripMenuItem MenuItem_PrintPreview;
        private ToolStrip _Tools;
        private ToolStripButton Toolbar_Save;
        /// <summary>
        /// Style sheet handed to BeginHtml for the printed map.
        /// </summary>
        string m_strStyle = @"<STYLE>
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

            Font = CDeviceContext.SystemFont;
            m_FunctionBitMask = 0xFF;

            SuspendLayout();

            // Sub-function labels go in a 45-pixel column just left of io, and function labels in
            // a 104-pixel column left of that; the +1 aligns them with the grid's first row.
            Point pt = new Point(io.Location.X - 45 - 1, io.Location.Y + 1);
            Point ptFunctionLabel = new Point(io.Location.X - 104 - 1, io.Location.Y + 1);

            CFunctions functions = CDataSet.DataSet.Device.Functions;
            CFunctions subFunctions = (CDataSet.DataSet.Device.Functions).SubFunctions;

            // adding functions
            m_FunctionLabels = new LinkLabel[functions.Count];
            // Sized from SubFunctions, but filled by walking each function's own Functions list,
            // so both must hold the same sub-functions or index i overruns.
            m_SubFunctionLabels = new Label[subFunctions.Count];
            int i = 0;
            for (int index1 = 0; index1 < functions.Count; index1++)
            {
                CFunction function = functions[index1];
                CFunctions subFunction = function.Functions;

                // LinkLabel
                LinkLabel link1 = new LinkLabel();
                m_FunctionLabels[index1] = link1;
                link1.Enabled = function.Enabled;
                link1.AutoSize = false;
                link1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                link1.TextAlign = ContentAlignment.MiddleLeft;
                link1.Location = ptFunctionLabel;
                // Height spans the function's rows at 18 pixels each, less one for the gap; with 3
                // sub-functions it is 53, and Y then advances 54, matching the three 18-pixel
                // steps of pt.
                link1.Size = new System.Drawing.Size(104, 18 * subFunction.Count - 1);
                link1.Text = function.Name;
                // i has not been advanced yet, so this is the index of the function's first
                // sub-function label, where Link_Clicked starts recolouring.
                link1.Tag = i;  //index
                ptFunctionLabel.Y += link1.Size.Height + 1; // 1 for the spacing between two link labels
                splitContainer1.Panel2.Controls.Add(link1);
                link1.LinkClicked += new LinkLabelLinkClickedEventHandler(Link_Clicked);
                // Subfunction Labels
                for (int j = 0; j < subFunction.Count; j++)
                {
                    Label link2 = new Label();
                    link2.Tag = i;  //index
                    m_SubFunctionLabels[i++] = link2;
                    link2.Enabled = subFunction[j].Enabled;
                    link2.AutoSize = false;
                    link2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    link2.TextAlign = ContentAlignment.MiddleRight;
                    link2.DoubleClick += new EventHandler(label_DoubleClick);
                    link2.Location = pt;
                    link2.Size = new System.Drawing.Size(45, 17);
                    link2.Text = subFunction[j].Description;
                    link2.Visible = true;
                    // 17-pixel label plus a 1-pixel gap, the same pitch used for the function
                    // label height.
                    pt.Y += 18;
                    link2.BringToFront();
                    splitContainer1.Panel2.Controls.Add(link2);
                }

                // Puts the function label at the back of Panel2's z-order, while its sub-function
                // labels were each brought to the front.
                link1.SendToBack();
            }
            
            ResumeLayout();
        }

        /// <summary>
        /// Used only to print: InitializeComponent is not called, so io and the labels do not
        /// exist. printing true opens the print dialog and false the preview, once the document
        /// completes. Any exception is swallowed.
        /// </summary>
        public FormIOMap(bool printing) // for only printing
        {
            try
            {
                m_FunctionBitMask = 0xFF;
                WebBrowser browser = new WebBrowser();
                browser.Visible = false;
                browser.Tag = printing;
                browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(PrintDocument);
                CreateIOSetpoints();
                CreateHtmlDocument(browser);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when the hidden browser finishes loading; the Tag set by the print-only constructor
        /// selects print or preview.
        /// </summary>
        private void PrintDocument(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                WebBrowser browser = (WebBrowser)sender;
                if ((bool)browser.Tag)  // printing
                {
                    browser.ShowPrintDialog();
                }
                else
                {
                    // For preview, the browser is hosted on the main form only while the dialog is
                    // open.
                    CDeviceContext.DeviceContext.MainForm.Controls.Add(browser);
                    browser.ShowPrintPreviewDialog();
                    CDeviceContext.DeviceContext.MainForm.Controls.Remove(browser);
                }
                browser.Dispose();
                // Ends this print-only instance once the dialog returns.
                base.Dispose();
            }
            catch
            {
            }
        }
        
        private void FormIOMap_Load(object sender, EventArgs e)
        {
            try
            {
                CreateIOSetpoints();
                // io builds its rows from m_IOs in order, which keeps io[i] aligned with
                // m_SubFunctionLabels[i].
                io.CreateIOSetpointList(m_IOs);

                for (int i = 0; i < m_SubFunctionLabels.Length; i++)
                {
                    RefreshLink(m_SubFunctionLabels[i], io[i].InputSetpoint);
                }

                // With a local data flow LoadIOSetpoints does nothing, so Reload is disabled.
                if (CDataSet.DataSet.DataFlow is CLocalDataFlow)
                {
                    this.toolStripButton_Reload.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// On first use, walks the sub-functions: when the parent changes, it takes the first
        /// setpoint of the group named by GroupName; otherwise it follows Next from the previous
        /// one. For parent A with two sub-functions and B with one, this gives 0E = A[0], 1E =
        /// A[0].Next and 2E = B[0]. A parent's sub-functions must therefore be contiguous, and
        /// their setpoints chained in the same order.
        /// </summary>
        private void CreateIOSetpoints()
        {
            if (m_IOs == null)
            {
                m_IOs = new CSetpoints();

                CFunctions subFunctions = CDataSet.DataSet.Device.Functions.SubFunctions;

                //Parent setpoint
                CSetpointsSet sets = CDataSet.DataSet.SetpointsSet;
                CFunction parentFunction = null;
                CSetpoint end = null;
                CSetpoints setpoints;
                int i = 0;
                for (int index1 = 0; index1 < subFunctions.Count; index1++)
                {
                    CFunction setpoint = subFunctions[index1];

                    if (setpoint.Parent != parentFunction)
                    {
                        parentFunction = setpoint.Parent;
                        setpoints = sets[setpoint.GroupName];
                        end = m_IOs.Add(i.ToString() + "E", setpoints[0]);
                    }
                    else 
                    {
                        end = m_IOs.Add(i.ToString() + "E", end.Next);  //next setpoint (CSetpoint end)
                    }
                    i++;
                }
                // Download happens only when the list is first built; Reload calls LoadIOSetpoints
                // directly.
                LoadIOSetpoints();
            }

            // With a local data flow, values are reset on every call, not just on creation.
            if (CDataSet.DataSet.DataFlow is CLocalDataFlow)
            {
                foreach (CSetpoint s in m_IOs)
                {
                    s.ResetValue();
                }
            }
        }

        /// <summary>
        /// Shows a modal marquee dialog that runs OnDownloading while the data flow is locked, and
        /// unlocks it afterwards whatever the result. Any result other than OK closes the form.
        /// </summary>
        void LoadIOSetpoints()
        {
            if (!(CDataSet.DataSet.DataFlow is CLocalDataFlow)) // if it's not local dataflow
            {
                DialogWorker downloader = new DialogWorker();
                downloader.CancelButtonDisabled = true;
                downloader.Message = "Loading IOs ... ";
                downloader.ProgressStyle = ProgressBarStyle.Marquee;
                downloader.OnWorking += new DialogWorker.Delegate_Download(OnDownloading);
                CDataSet.DataSet.DataFlow.Lock = true;
                DialogResult result = downloader.ShowDialog();
                CDataSet.DataSet.DataFlow.Lock = false;
                if (result != DialogResult.OK)
                {
                    Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Loads all of m_IOs in one call and returns false after showing the error message.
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

        /// <summary>
        /// Looks up the function by the link's text, so names must be unique. After its dialog
        /// returns, it repaints io and recolours only that function's rows, starting at the index
        /// stored in Tag.
        /// </summary>
        private void Link_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CFunction function = (CDataSet.DataSet.Device.Functions)[((LinkLabel)sender).Text];
            FormM3310.ShowFunctionDiaglog(function.Name, this);

            io.Refresh();
            int i = (int)((LinkLabel)sender).Tag;
            for (int j = 0; j < function.Functions.Count; j++)
            {
                RefreshLink(m_SubFunctionLabels[i], io[i].InputSetpoint);
                i++;
            }
        }
        
        private void label_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// True when any bit selected by m_OutputsMask is set in the value.
        /// </summary>
        private bool IsIOEnabled(CSetpoint s)
        {
            return (s.Value & m_OutputsMask) != 0;
        }

        /// <summary>
        /// Disabled labels keep their colour; enabled ones turn blue when IsIOEnabled holds and
        /// black otherwise.
        /// </summary>
        private void RefreshLink(Label link, CSetpoint setpoint)
        {
            if (link.Enabled)
            {
                link.ForeColor = IsIOEnabled(setpoint) ? Color.Blue : Color.Black;
            }
        }

        /// <summary>
        /// Yes saves and closes even if saving fails, after showing the error. No closes without
        /// saving, and Cancel leaves the form open.
        /// </summary>
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            if (io.IOChanged)
            {
                DialogResult result = MessageBox.Show(null, "   I/O Setting was changed. Do you want to save it?   ",
                    "I/O", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    if (!CDataSet.DataSet.DataFlow.SaveData(m_IOs))
                    {
                        CMessages.ShowErrorMessage(" Failed to save I/O setting.  ");
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            Close();
        }

        /// <summary>
        /// Downloads into the same m_IOs objects, then recolours every label and repaints io.
        /// </summary>
        private void toolStripButton_Reload_Click(object sender, EventArgs e)
        {
            LoadIOSetpoints();
            for (int i = 0; i < m_SubFunctionLabels.Length; i++)
            {
                RefreshLink(m_SubFunctionLabels[i], io[i].InputSetpoint);
            }
            io.Refresh();
        }
        
        /// <summary>
        /// The browser is added to the form and CreateHtmlDocument waits for loading to finish, so
        /// the dialog has a complete document.
        /// </summary>
        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            WebBrowser browser = new WebBrowser();
            browser.Visible = false;
            browser.Size = new Size(640, 480);
            browser.Location = new Point(10, 10);
            this.Controls.Add(browser);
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

        /// <summary>
        /// Without CanChangeSettings, the double-click is ignored and the changed flag is cleared.
        /// Otherwise io applies the click, and on a change Save is enabled and only the last
        /// changed row's label is recoloured.
        /// </summary>
        private void io_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!CDataSet.DataSet.Device.AccessControl.CanChangeSettings)
            {
                io.IOChanged = false;
                return;
            }
            io.OnIOMouseClick(true, e);
            if (io.IOChanged)
            {
                Toolbar_Save.Enabled = true;
                RefreshLink(m_SubFunctionLabels[io.GetLastChangedIOIndex()], io[io.GetLastChangedIOIndex()].InputSetpoint);
            }
        }

        /// <summary>
        /// Confirmation is asked only outside local mode. A successful save clears the changed flag
        /// and disables Save again, while a failure leaves both as they were.
        /// </summary>
        private void Toolbar_Save_Click(object sender, EventArgs e)
        {
            if (m_IOs != null)
            {
                if (!CDataSet.DataSet.Device.AccessControl.IsLocalMode)
                {
                    if (MessageBox.Show(null, " Do you really want to save I/Os to the device?   ",
                        "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                if (CDataSet.DataSet.DataFlow.SaveData(m_IOs))
                {
                    io.IOChanged = false;
                    Toolbar_Save.Enabled = false;
                }
                else
                {
                    CMessages.ShowSaveSetpointsErrorMessage();
                    return;
                }
            }
        }

        /// <summary>
        /// Writes a header row, then one row per sub-function. The first row of each parent gets a
        /// cell whose rowSpan is that parent's sub-function count, which relies on a parent's
        /// sub-functions being contiguous. The remaining cells show each set output or input bit as
        /// its 1-based number.
        /// </summary>
        private void CreateHtmlDocument(WebBrowser browser)
        {
            CFunctions subFunctions = CDataSet.DataSet.Device.Functions.SubFunctions;
            CHtmlDocumentBase doc = new CHtmlDocumentBase(browser);
            doc.BeginHtml("I/O Map", m_strStyle);

            doc.AppendLine("<H1>M-3310 I/O Map</H1>");
            CAllSetpointsHtmlDoc.PrintSystemInformation(doc);

            doc.AppendLine(@"<TABLE id='Table1' width='100%' cellSpacing='0' cellPadding='0'");
            doc.AppendLine("<TR>");
            doc.AppendLine(@"<TH colSpan='2'style='FONT-SIZE: 10pt; HEIGHT: 16px; BORDER-top: gray 1px groove'>Functions</TH>");
            doc.AppendLine(@"<TD style='FONT-SIZE: 7pt; width: 5.8%; HEIGHT: 16px; BORDER-top: gray 1px groove'>DISABLED</TD>");
            doc.AppendLine(@"<TD colSpan='8' style='FONT-SIZE: 10pt; HEIGHT: 16px; BORDER-top: gray 1px groove'>Outputs</TD>");
            doc.AppendLine(@"<TD colSpan='6' style='FONT-SIZE: 10pt; HEIGHT: 16px; BORDER-top: gray 1px groove'>Blocking Inputs</TD>");
            doc.AppendLine("</TR>");

            CSetpoint setpoint;
            CFunction function=null;
            for (int index1 = 0; index1 < subFunctions.Count; index1++)
            {
                doc.AppendLine("<TR>");
                if (function != subFunctions[index1].Parent)
                {
                    function = subFunctions[index1].Parent;
                    doc.AppendLine(@"<TH rowSpan='" + function.Functions.Count.ToString() + "'>" + function.Name + "</TH>");
                }

                doc.AppendLine(@"<TD style='width:10%'>" + subFunctions[index1].Name + "</TD>");

                // m_IOs is read by position, matching the order used to build it.
                setpoint = m_IOs[index1];
                // DISABLED is shown when the sub-function is disabled or none of the mask bits are
                // set.
                if (subFunctions[index1].Enabled && IsIOEnabled(setpoint))
                {
                    doc.AppendLine(@"<TD>&nbsp;</TD>");
                }
                else
                {
                    doc.AppendLine(@"<TD>DISABLED</TD>");
                }
                
                int value = setpoint.Value;
                for (int j = 0; j < CIOAssign.OutputsCount; j++)
                {
                    if ((value & CIOAssign.OutputsBitMask[j]) != 0)
                    {
                        doc.AppendLine(@"<TD>" + (j + 1).ToString() + "</TD>");
                    }
                    else
                    {
                        doc.AppendLine(@"<TD>&nbsp;</TD>");
                    }
                }
                for (int j = 0; j < CIOAssign.InputsCount; j++)
                {
                    if ((value & CIOAssign.InputsBitMask[j]) != 0)
                    {
                        doc.AppendLine(@"<TD>" + (j + 1).ToString() + "</TD>");
                    }
                    else
                    {
                        doc.AppendLine(@"<TD>&nbsp;</TD>");
                    }
                }

                doc.AppendLine("</TR>");
            }
            doc.AppendLine("</TABLE>");
            doc.EndHtml();

            // Pumps messages until the browser has loaded the document, so callers can print as
            // soon as this returns.
            while (browser.ReadyState != WebBrowserReadyState.Complete)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Draws the 1-based output numbers 25 pixels apart under the caption, starting at x 7 and
        /// y 18; the input header starts at x 5.
        /// </summary>
        private void label_Outputs_Paint(object sender, PaintEventArgs e)
        {
            float x = 25;
            for (int i = 0 ; i < CIOAssign.OutputsCount; i++)
            {
                e.Graphics.DrawString((i + 1).ToString(), SystemFonts.DefaultFont, Brushes.Green, 7 + i * x, 18);
            }
        }

        private void label_Inputs_Paint(object sender, PaintEventArgs e)
        {
            float x = 25;
            for (int i = 0; i < CIOAssign.InputsCount; i++)
            {
                e.Graphics.DrawString((i + 1).ToString(), SystemFonts.DefaultFont, Brushes.Green, 5 + i * x, 18);
            }
        }

        /// <summary>
        /// Releases the designer's components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The Outputs and Blocking Inputs header labels sit in Panel1, label2 at the same X as io.
        /// Panel2 scrolls and holds io, plus the labels added by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIOMap));
            this._Tools = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Reload = new System.Windows.Forms.ToolStripButton();
            this.Toolbar_Save = new System.Windows.Forms.ToolStripButton();
            this.MenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.io = new M3310.CIOControlM3310();
            this._Tools.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.io)).BeginInit();
            this.SuspendLayout();
            // 
            // _Tools
            // 
            this._Tools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonClose,
            this.toolStripButton_Reload,
            this.Toolbar_Save,
            this.MenuItem_Print,
            this.MenuItem_PrintPreview});
            this._Tools.Location = new System.Drawing.Point(0, 0);
            this._Tools.Name = "_Tools";
            this._Tools.Size = new System.Drawing.Size(486, 25);
            this._Tools.TabIndex = 4;
            this._Tools.Text = "toolStrip1";
            // 
            // toolStripButtonClose
            // 
            this.toolStripButtonClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClose.Image")));
            this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Size = new System.Drawing.Size(37, 22);
            this.toolStripButtonClose.Text = "Close";
            this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
            // 
            // toolStripButton_Reload
            // 
            this.toolStripButton_Reload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Reload.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Reload.Image")));
            this.toolStripButton_Reload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Reload.Name = "toolStripButton_Reload";
            this.toolStripButton_Reload.Size = new System.Drawing.Size(44, 22);
            this.toolStripButton_Reload.Text = "Reload";
            this.toolStripButton_Reload.Click += new System.EventHandler(this.toolStripButton_Reload_Click);
            // 
            // Toolbar_Save
            // 
            this.Toolbar_Save.Enabled = false;
            this.Toolbar_Save.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_Save.Image")));
            this.Toolbar_Save.ImageTransparentColor = System.Drawing.Color.Black;
            this.Toolbar_Save.Name = "Toolbar_Save";
            this.Toolbar_Save.Size = new System.Drawing.Size(51, 22);
            this.Toolbar_Save.Text = "Save";
            this.Toolbar_Save.Click += new System.EventHandler(this.Toolbar_Save_Click);
            // 
            // MenuItem_Print
            // 
            this.MenuItem_Print.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Print.Image")));
            this.MenuItem_Print.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_Print.Name = "MenuItem_Print";
            this.MenuItem_Print.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenuItem_Print.Size = new System.Drawing.Size(57, 25);
            this.MenuItem_Print.Text = "&Print";
            this.MenuItem_Print.Click += new System.EventHandler(this.MenuItem_Print_Click);
            // 
            // MenuItem_PrintPreview
            // 
            this.MenuItem_PrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_PrintPreview.Image")));
            this.MenuItem_PrintPreview.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_PrintPreview.Name = "MenuItem_PrintPreview";
            this.MenuItem_PrintPreview.Size = new System.Drawing.Size(98, 25);
            this.MenuItem_PrintPreview.Text = "Print Pre&view";
            this.MenuItem_PrintPreview.Click += new System.EventHandler(this.MenuItem_PrintPreview_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(315, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 36);
            this.label1.TabIndex = 1;
            this.label1.Text = "Blocking Inputs";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Paint += new System.Windows.Forms.PaintEventHandler(this.label_Inputs_Paint);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(109, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(201, 36);
            this.label2.TabIndex = 2;
            this.label2.Text = "Outputs";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.Paint += new System.Windows.Forms.PaintEventHandler(this.label_Outputs_Paint);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.io);
            this.splitContainer1.Size = new System.Drawing.Size(485, 572);
            this.splitContainer1.SplitterDistance = 39;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 3;
            // 
            // io
            // 
            this.io.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.io.ControlSize = new System.Drawing.Size(17, 16);
            this.io.Count = 30;
            this.io.IOChanged = false;
            this.io.Location = new System.Drawing.Point(109, 3);
            this.io.Name = "io";
            this.io.Size = new System.Drawing.Size(358, 541);
            this.io.TabIndex = 0;
            this.io.TabStop = false;
            this.io.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.io_MouseDoubleClick);
            // 
            // FormIOMap
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(486, 597);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._Tools);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIOMap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "I/O Map";
            this.Load += new System.EventHandler(this.FormIOMap_Load);
            this._Tools.ResumeLayout(false);
            this._Tools.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.io)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
