/*
 * Loads sequence-of-events records from an archive file and shows them: a list of events with
 * their summary and field lines, and a panel with the selected event's input/output states and
 * meter values. Events come into m_Events from FormSERView_Load, which uses the last downloaded
 * file, or from tool_Open_Click, which uses a file the user picks. InitializeEventView then fills
 * both lists from the "STRUCT" and "DATA" sections, and ShowEvent refreshes the panel. Print and
 * preview build an HTML document in a hidden WebBrowser for events m_RangeStart..m_RangeEnd. The
 * built document is cached in doc and cleared whenever the events or the range change. Most steps
 * swallow exceptions, so bad data leaves the view partly filled instead of raising.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;
using Utility;
using BasicControls;
using DeviceDataSet;

namespace M3311A
{
    public class FormSERView : Form
    {
        /// <summary>
        /// Loaded archive with "STRUCT", "DATA" and optionally "SYSTEM" sections; null until a load
        /// runs.
        /// </summary>
        CCollectionBase m_Events;
        /// <summary>
        /// First event to print, 1-based and inclusive; reset to 1 on every load.
        /// </summary>
        int m_RangeStart = 1;
        /// <summary>
        /// Zero-based index of the event in the detail panel, compared by the selection handler to
        /// skip redundant redraws.
        /// </summary>
        int m_CurrentIndex;
        /// <summary>
        /// Hidden browser used only for printing; created on first print and reused afterwards.
        /// </summary>
        WebBrowser browser;
        /// <summary>
        /// Cached print document; null means CreateHtmlDocument must rebuild it.
        /// </summary>
        CHtmlDocumentBase doc;
        /// <summary>
        /// Style sheet passed to BeginHtml: D1/D2 pair a label with its value for I/O and field
        /// rows, and D3/D4 do the same for meter rows.
        /// </summary>
        string m_strStyle =
            @"<STYLE>
        .D1 {
	        DISPLAY: inline; WIDTH: 25%; COLOR: black; HEIGHT: 10px; ms_positioning: FlowLayout
        }
        .D2 {
	        DISPLAY: inline; WIDTH: 24%; COLOR: navy; HEIGHT: 10px; ms_positioning: FlowLayout
        }
        .D3 {
	        DISPLAY: inline; WIDTH: 13%; COLOR: black; HEIGHT: 10px; ms_positioning: FlowLayout
        }
        .D4 {
	        DISPLAY: inline; WIDTH: 11.9%; COLOR: navy; HEIGHT: 10px; ms_positioning: FlowLayout
        }
	    H1 { FONT-SIZE: 16pt;TEXT-ALIGN: center}
	    H2 { FONT-SIZE: 12pt;TEXT-ALIGN: left; padding-left: 8px}
        BODY {
	        FONT-SIZE: 8pt; COLOR: black; FONT-FAMILY: 'Times New Roman'
        }
        </STYLE>";
        /// <summary>
        /// Number of entries in DATA, used as the upper bound of the print range dialog.
        /// </summary>
        int m_TotalEventCount;
        /// <summary>
        /// Last event to print, 1-based and inclusive; defaults to the total count on load.
        /// </summary>
        int m_RangeEnd;

        private System.ComponentModel.IContainer components;

        private ToolStrip toolStrip1;
        private ExListView listEvent;
        private ToolStripButton tool_Open;
        private ToolStripButton tool_Close;
        private ToolStripMenuItem MenuItem_Print;
        private ToolStripMenuItem MenuItem_PrintPreview;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private GroupBox group_Event;
        private ExListView meterList;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader5;
        private Outputs outputs1;
        private Inputs inputs1;
        private ColumnHeader columnHeader8;
        private Outputs outputs2;
        private Inputs inputs2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tool_SetRange;

        /// <summary>
        /// Applies the system font after the designer setup so it overrides the designer font, and
        /// turns off auto-check on the four I/O panels, whose state is set only through SetValue in
        /// ShowEvent.
        /// </summary>
        public FormSERView()
        {
            InitializeComponent();
            this.Font = CDeviceContext.SystemFont;
            inputs1.SetAutoCheck(false);
            inputs2.SetAutoCheck(false);
            outputs1.SetAutoCheck(false);
            outputs2.SetAutoCheck(false);
        }

        private void tool_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads into a local collection first, so a failed or mismatched file leaves the current
        /// m_Events and view unchanged.
        /// </summary>
        private void tool_Open_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Filter = "Sequence of events files (*.evt)|*.evt|All files (*.*)|*.*";
                if (openFile.ShowDialog(this) == DialogResult.OK)
                {
                    CCollectionBase events = new CCollectionBase();
                    string id = "";
                    // The device ID stored in the file comes back through id and must match the
                    // current device's ID before the data is accepted.
                    if (!CArchive.LoadObjects(openFile.FileName, events, "SER", ref id))
                    {
                        ShowLoadErrorMessage();
                    }
                    else if (id == CDataSet.DataSet.Device.DeviceID.ToString())
                    {
                        //ok load this data
                        m_Events = events;
                        InitializeEventView();
                        // Clears the cached print document so the next print is built from the new
                        // events.
                        doc = null;
                    }
                    else
                    {
                        // For a file from another device, the ID is looked up; a known name tells
                        // the user which device the file is for, and an unknown one gets the
                        // generic error.
                        string name = CDeviceControl.DeviceControl.GetDeviceName(id);
                        if (name != null)
                        {
                            MessageBox.Show(" The Sequence of events file is a " + name + " file.  ",
                                "Sequence of Events", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            ShowLoadErrorMessage();
                        }
                    }
                }
            }
            catch
            {
                ShowLoadErrorMessage();
            }
        }

        /// <summary>
        /// Single error box shared by every failure path of opening a file.
        /// </summary>
        void ShowLoadErrorMessage()
        {
            MessageBox.Show("   Failed to load the sequence of events records.    ", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Rebuilds both lists from m_Events. STRUCT holds the meter layout: M0 and M1 are each a
        /// collection whose item 0 is the name array and item 1 the unit array. DATA holds one
        /// collection per event with T (summary), F (fields), IP/ID/OP/OD (I/O values) and M0/M1
        /// (meter value arrays).
        /// </summary>
        void InitializeEventView()
        {
            try
            {
                listEvent.SuspendLayout();
                meterList.SuspendLayout();
                listEvent.Items.Clear();
                meterList.Items.Clear();
                CCollectionBase ev = (CCollectionBase)m_Events["STRUCT"];
                CCollectionBase des = (CCollectionBase)m_Events["DATA"];
                //get meter items
                CCollectionBase m0 = (CCollectionBase)ev["M0"];
                string[] p = (string[])m0[0];
                string[] u = (string[])m0[1];
                CCollectionBase m1 = (CCollectionBase)ev["M1"];
                string[] p2 = (string[])m1[0];
                string[] u2 = (string[])m1[1];

                meterList.BeginUpdate();
                ListViewItem item;

                // One row per meter: name, an empty value cell that ShowEvent fills, and the unit.
                // M1 rows follow the M0 rows, which is why ShowEvent offsets M1 by m0.Length.
                for (int i = 0; i < p.Length; i++)
                {
                    item = new ListViewItem(p[i]);
                    // Without this, the item's style overrides the sub-item colours set below.
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add("");
                    item.SubItems.Add(u[i]);
                    item.SubItems[1].ForeColor = Color.Blue;
                    item.SubItems[2].ForeColor = Color.DarkGreen;
                    meterList.Items.Add(item);
                }
                for (int i = 0; i < p2.Length; i++)
                {
                    item = new ListViewItem(p2[i]);
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add("");
                    item.SubItems.Add(u2[i]);
                    item.SubItems[1].ForeColor = Color.Blue;
                    item.SubItems[2].ForeColor = Color.DarkGreen;
                    meterList.Items.Add(item);
                }

                meterList.EndUpdate();

                listEvent.BeginUpdate();
                //add event items
                m_TotalEventCount = des.Count;
                // A new load discards any previous print range and selects all events.
                m_RangeStart = 1;
                m_RangeEnd = m_TotalEventCount; //default end is the last event
                for (int i = 0; i < des.Count; i++)
                {
                    CCollectionBase d = (CCollectionBase)des[i];
                    // The header row shows the 1-based number and the summary on grey. One row
                    // follows for each F entry as "key: value". Every row's Tag holds the
                    // zero-based event index, so selecting any of its lines shows that event.
                    // Colour alternates by parity: event 0 dark green, event 1 blue.
                    item = new ListViewItem((i + 1).ToString());
                    item.Tag = i;
                    item.SubItems.Add((string)d["T"]);
                    item.ForeColor = ((i & 1) != 0) ? Color.Blue : Color.DarkGreen;
                    item.BackColor = Color.LightGray;
                    listEvent.Items.Add(item);

                    CCollectionBase f = (CCollectionBase)d["F"];
                    for (int j = 0; j < f.Count; j++)
                    {
                        item = new ListViewItem("");
                        item.Tag = i;
                        item.SubItems.Add(f.GetKey(j) + ": " + (string)f[j]);
                        item.ForeColor = ((i & 1) != 0) ? Color.Blue : Color.DarkGreen;
                        listEvent.Items.Add(item);
                    }
                }
                listEvent.EndUpdate();

                // With no events, the panel is not updated and the range button is left as it was.
                if (des.Count > 0)
                {
                    ShowEvent(0);
                    tool_SetRange.Enabled = true;
                }
                listEvent.ResumeLayout();
                meterList.ResumeLayout();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows DATA[index] (zero-based) in the panel and titles the group "#index+1".
        /// </summary>
        void ShowEvent(int index)
        {
            try
            {
                group_Event.Text = "#" + (index + 1).ToString();
                CCollectionBase d = (CCollectionBase)((CCollectionBase)m_Events["DATA"])[index];
                // The stored values are boxed ints; the int unbox then uint cast keeps the bit
                // pattern, so -1 becomes 0xFFFFFFFF.
                inputs1.SetValue((uint)(int)d["IP"]);
                inputs2.SetValue((uint)(int)d["ID"]);
                outputs1.SetValue((uint)(int)d["OP"]);
                outputs2.SetValue((uint)(int)d["OD"]);

                string[] m0 = (string[])d["M0"];
                string[] m1 = (string[])d["M1"];
                meterList.BeginUpdate();
                // Values fill meter rows in the order set up by InitializeEventView; with 5 M0
                // values and 3 M1 values, M1 goes into rows 5 to 7. A longer array than the STRUCT
                // layout throws here, the exception is swallowed and m_CurrentIndex keeps its old
                // value.
                for (int i = 0; i < m0.Length; i++)
                    meterList.Items[i].SubItems[1].Text = m0[i];
                for (int i = 0; i < m1.Length; i++)
                    meterList.Items[m0.Length + i].SubItems[1].Text = m1[i];
                meterList.EndUpdate();
                // Set only after every step succeeds.
                m_CurrentIndex = index;
            }
            catch
            {
            }
        }

        private void listEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, which leaves nothing
            // to show.
            if (listEvent.SelectedIndices.Count < 1)
            {
                return;
            }
            ListViewItem item = listEvent.SelectedItems[0];
            // Clicking another line of the event already shown does nothing.
            int index = (int)item.Tag;
            if (index != m_CurrentIndex)
            {
                ShowEvent(index);
            }
        }

        //load the current event if any
        private void FormSERView_Load(object sender, EventArgs e)
        {
            // Loads the most recently downloaded record for the current device, if any; on failure
            // m_Events stays an empty collection and the lists stay empty.
            if (CSequenceEvent.LastDownloadFileName != null)
            {
                m_Events = new CCollectionBase();
                if (CArchive.LoadObjects(CSequenceEvent.LastDownloadFileName,
                    m_Events, "SER", CDataSet.DataSet.Device.DeviceID.ToString()))
                {
                    InitializeEventView();
                }
            }
        }

        private void MenuItem_PrintPreview_Click(object sender, EventArgs e)
        {
            // The browser is parented to the form but kept invisible; it only hosts the document
            // for the print dialogs.
            if (browser == null)
            {
                browser = new WebBrowser();
                this.Controls.Add(browser);
            }
            browser.Visible = false;
            browser.Location = new Point(10, 10);
            // Must run first, since it waits until the browser has finished loading the document.
            CreateHtmlDocument(browser);
            browser.ShowPrintPreviewDialog();
        }

        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            if (browser == null)
            {
                browser = new WebBrowser();
                this.Controls.Add(browser);
            }
            browser.Visible = false;
            browser.Location = new Point(10, 10);
            CreateHtmlDocument(browser);
            browser.ShowPrintDialog();
        }

        private void tool_SetRange_Click(object sender, EventArgs e)
        {
            // The dialog limits the range to 1..total and starts from the current range.
            FormSetRange dlg = new FormSetRange(1, (int)m_TotalEventCount, m_RangeStart, m_RangeEnd);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_RangeStart = dlg.MinValue;
                m_RangeEnd = dlg.MaxValue;
                // Clears the cache so the next print uses the new range.
                doc = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Builds the print document once and reuses it while doc is non-null.
        /// </summary>
        void CreateHtmlDocument(WebBrowser browser)
        {
            try
            {
                if (doc != null)
                {
                    return;
                }
                doc = new CHtmlDocumentBase(browser);
                doc.BeginHtml("IO", m_strStyle);
                doc.AppendTag("H1", "M-3311A Sequence of Events Records");
                PrintSystemInformation(doc);
                doc.AppendLine("<HR>");

                CCollectionBase ev = (CCollectionBase)m_Events["STRUCT"];
                CCollectionBase des = (CCollectionBase)m_Events["DATA"];
                //get meter items
                CCollectionBase m0 = (CCollectionBase)ev["M0"];
                string[] p = (string[])m0[0];
                string[] u = (string[])m0[1];
                CCollectionBase m1 = (CCollectionBase)ev["M1"];
                string[] p2 = (string[])m1[0];
                string[] u2 = (string[])m1[1];
                // The range is 1-based and inclusive; for a range of 3..5 it prints DATA[2] to
                // DATA[4] under the headings "3.", "4." and "5.".
                for (int i = m_RangeStart; i <= m_RangeEnd; i++)
                {
                    CCollectionBase d = (CCollectionBase)des[i - 1];
                    doc.AppendLine("<H2>" + i.ToString() + ". " + (string)d["T"] + "</H2>");
                    doc.AppendLine("<UL>");
                    doc.AppendTag("DIV", "class='D1'", "Picked up Inputs:");
                    // CIOAssign turns each I/O value into a list of active input or output names
                    // joined by ", ".
                    doc.AppendTag("DIV", "class='D2'", CIOAssign.GetActiveInput((int)d["IP"], ", "));
                    doc.AppendTag("DIV", "class='D1'", "Dropped Inputs:");
                    doc.AppendTag("DIV", "class='D2'", CIOAssign.GetActiveInput((int)d["ID"], ", "));
                    doc.AppendTag("DIV", "class='D1'", "Picked up Ouputs:");
                    doc.AppendTag("DIV", "class='D2'", CIOAssign.GetActiveOutput((int)d["OP"], ", "));
                    doc.AppendTag("DIV", "class='D1'", "Dropped Ouputs:");
                    doc.AppendTag("DIV", "class='D2'", CIOAssign.GetActiveOutput((int)d["OD"], ", "));

                    CCollectionBase f = (CCollectionBase)d["F"];
                    for (int j = 0; j < f.Count; j++)
                    {
                        doc.AppendTag("DIV", "class='D1'", f.GetKey(j) + ":");
                        doc.AppendTag("DIV", "class='D2'", (string)f[j]);
                    }
                    doc.AppendLine("<BR><BR>");
                    string[] m00 = (string[])d["M0"];
                    string[] m11 = (string[])d["M1"];
                    // Each meter value is printed next to its name and its unit from STRUCT, in
                    // the same M0-then-M1 order as the on-screen list.
                    for (int j = 0; j < m00.Length; j++)
                    {
                        doc.AppendTag("DIV", "class='D3'", p[j] + ":");
                        doc.AppendTag("DIV", "class='D4'", m00[j] + " (" + u[j] + ")");
                    }
                    for (int j = 0; j < m11.Length; j++)
                    {
                        doc.AppendTag("DIV", "class='D3'", p2[j] + ":");
                        doc.AppendTag("DIV", "class='D4'", m11[j] + " (" + u2[j] + ")");
                    }
                    doc.AppendLine("</UL>");
                    doc.AppendLine("<BR>");
                }
                doc.EndHtml();

                // Pumps messages until the browser has rendered the document, so the print dialogs
                // see the complete page.
                while (browser.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the SYSTEM section stored in the file when its lookup yields a value. Otherwise it
        /// falls back to CAllSetpointsHtmlDoc's system information.
        /// </summary>
        public void PrintSystemInformation(CHtmlDocumentBase doc)
        {
            try
            {
                CCollectionBase system = (CCollectionBase)m_Events["SYSTEM"];
                if (system != null)
                {
                    doc.AppendLine("Software Version: " + (string)system["SOFTWARE"] + "<BR>");
                    doc.AppendLine("Relay Firmware Version: " + (string)system["FIRMWARE"] + "<BR>");
                    doc.AppendLine("Serial Number: " + (string)system["SN"] + "<BR>");
                    doc.AppendLine((string)system["USER"] + "<BR>");
                    doc.AppendLine((string)system["USER1"] + "<BR>");
                }
                else
                {
                    CAllSetpointsHtmlDoc.PrintSystemInformation(doc);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. tool_SetRange starts disabled until a load with at least one event
        /// enables it, and all event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(FormSERView));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tool_Open = new System.Windows.Forms.ToolStripButton();
            this.tool_Close = new System.Windows.Forms.ToolStripButton();
            this.MenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tool_SetRange = new System.Windows.Forms.ToolStripButton();
            this.listEvent = new BasicControls.ExListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.group_Event = new System.Windows.Forms.GroupBox();
            this.outputs2 = new M3311A.Outputs();
            this.inputs2 = new M3311A.Inputs();
            this.meterList = new BasicControls.ExListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.outputs1 = new M3311A.Outputs();
            this.inputs1 = new M3311A.Inputs();
            this.toolStrip1.SuspendLayout();
            this.group_Event.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool_Open,
            this.tool_Close,
            this.MenuItem_Print,
            this.MenuItem_PrintPreview,
            this.toolStripSeparator1,
            this.tool_SetRange});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(682, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tool_Open
            // 
            this.tool_Open.Image = ((System.Drawing.Image)(resources.GetObject("tool_Open.Image")));
            this.tool_Open.ImageTransparentColor = System.Drawing.Color.Black;
            this.tool_Open.Name = "tool_Open";
            this.tool_Open.Size = new System.Drawing.Size(53, 22);
            this.tool_Open.Text = "&Open";
            this.tool_Open.Click += new System.EventHandler(this.tool_Open_Click);
            // 
            // tool_Close
            // 
            this.tool_Close.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tool_Close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tool_Close.Image = ((System.Drawing.Image)(resources.GetObject("tool_Close.Image")));
            this.tool_Close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_Close.Name = "tool_Close";
            this.tool_Close.Size = new System.Drawing.Size(37, 22);
            this.tool_Close.Text = "Close";
            this.tool_Close.Click += new System.EventHandler(this.tool_Close_Click);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tool_SetRange
            // 
            this.tool_SetRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tool_SetRange.Enabled = false;
            this.tool_SetRange.Image = ((System.Drawing.Image)(resources.GetObject("tool_SetRange.Image")));
            this.tool_SetRange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_SetRange.Name = "tool_SetRange";
            this.tool_SetRange.Size = new System.Drawing.Size(86, 22);
            this.tool_SetRange.Text = "Set Print Range";
            this.tool_SetRange.Click += new System.EventHandler(this.tool_SetRange_Click);
            // 
            // listEvent
            // 
            this.listEvent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listEvent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listEvent.ForeColor = System.Drawing.Color.Blue;
            this.listEvent.FullRowSelect = true;
            this.listEvent.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listEvent.Location = new System.Drawing.Point(9, 30);
            this.listEvent.MultiSelect = false;
            this.listEvent.Name = "listEvent";
            this.listEvent.Size = new System.Drawing.Size(237, 341);
            this.listEvent.TabIndex = 1;
            this.listEvent.UseCompatibleStateImageBehavior = false;
            this.listEvent.View = System.Windows.Forms.View.Details;
            this.listEvent.SelectedIndexChanged += new System.EventHandler(this.listEvent_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 43;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Event Summary";
            this.columnHeader2.Width = 175;
            // 
            // group_Event
            // 
            this.group_Event.Controls.Add(this.outputs2);
            this.group_Event.Controls.Add(this.inputs2);
            this.group_Event.Controls.Add(this.meterList);
            this.group_Event.Controls.Add(this.outputs1);
            this.group_Event.Controls.Add(this.inputs1);
            this.group_Event.Location = new System.Drawing.Point(252, 25);
            this.group_Event.Name = "group_Event";
            this.group_Event.Size = new System.Drawing.Size(422, 346);
            this.group_Event.TabIndex = 3;
            this.group_Event.TabStop = false;
            this.group_Event.Text = "Event #1";
            // 
            // outputs2
            // 
            this.outputs2.Caption = "Outputs DR";
            this.outputs2.CountPerRow = 2;
            this.outputs2.EnableEmptyWarning = false;
            this.outputs2.Location = new System.Drawing.Point(310, 188);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new System.Drawing.Size(102, 150);
            this.outputs2.TabIndex = 27;
            // 
            // inputs2
            // 
            this.inputs2.Caption = "Inputs DR";
            this.inputs2.CountPerRow = 2;
            this.inputs2.Location = new System.Drawing.Point(310, 16);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new System.Drawing.Size(102, 166);
            this.inputs2.TabIndex = 26;
            // 
            // meterList
            // 
            this.meterList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.meterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader5,
            this.columnHeader8});
            this.meterList.ForeColor = System.Drawing.Color.Navy;
            this.meterList.FullRowSelect = true;
            this.meterList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.meterList.Location = new System.Drawing.Point(10, 20);
            this.meterList.Margin = new System.Windows.Forms.Padding(1);
            this.meterList.MultiSelect = false;
            this.meterList.Name = "meterList";
            this.meterList.ShowGroups = false;
            this.meterList.Size = new System.Drawing.Size(188, 317);
            this.meterList.TabIndex = 25;
            this.meterList.UseCompatibleStateImageBehavior = false;
            this.meterList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Item";
            this.columnHeader3.Width = 77;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Value";
            this.columnHeader5.Width = 56;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Unit";
            this.columnHeader8.Width = 36;
            // 
            // outputs1
            // 
            this.outputs1.Caption = "Outputs PU";
            this.outputs1.CountPerRow = 2;
            this.outputs1.EnableEmptyWarning = false;
            this.outputs1.Location = new System.Drawing.Point(202, 188);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(102, 150);
            this.outputs1.TabIndex = 24;
            // 
            // inputs1
            // 
            this.inputs1.Caption = "Inputs PU";
            this.inputs1.CountPerRow = 2;
            this.inputs1.Location = new System.Drawing.Point(202, 16);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(102, 166);
            this.inputs1.TabIndex = 23;
            // 
            // FormSERView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(682, 378);
            this.Controls.Add(this.group_Event);
            this.Controls.Add(this.listEvent);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSERView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "View Sequence of Events Record";
            this.Load += new System.EventHandler(this.FormSERView_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.group_Event.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
