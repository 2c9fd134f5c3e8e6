/*
 * Shows through-fault records from an archive file as a list, one row per record. When the form
 * loads, it silently tries the last downloaded file. The Open button lets the user pick another
 * file and reports failures in a message box. Both paths replace m_Events with a new collection,
 * load it for the current device ID, and on success fill the list in ShowEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BasicControls;
using DeviceDataSet;
using Setpoint;
using Utility;

namespace M3311A
{
    public class FormTFView : Form
    {
        /// <summary>
        /// Collection from the most recent load attempt; ShowEvent reads its "DATA" entry.
        /// </summary>
        private CCollectionBase m_Events;

        public FormTFView()
        {
            InitializeComponent();

            // Set after InitializeComponent so it overrides the font from the designer.
            this.Font = CDeviceContext.SystemFont;
        }

        private void tool_Open_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Through fault files (*.tfe)|*.tfe|All files (*.*)|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_Events = new CCollectionBase();

                    // The load gets the "THROUGHFAULT" tag and the current device ID as a string.
                    // On false, the error box is shown and the list keeps its earlier rows.
                    if (!CArchive.LoadObjects(dlg.FileName, m_Events, "THROUGHFAULT", CDataSet.DataSet.Device.DeviceID.ToString()))
                    {
                        ShowLoadErrorMessage();
                        return;
                    }

                    ShowEvent();
                }
            }
            catch
            {
                ShowLoadErrorMessage();
            }
        }

        private void ShowLoadErrorMessage()
        {
            MessageBox.Show(" Failed to load the through fault record file.  ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormTFView_Load(object sender, EventArgs e)
        {
            // Null means nothing has been downloaded yet, so the list starts empty. A failed load
            // here shows no message.
            if (CThroughFault.LastDownloadFileName != null)
            {
                m_Events = new CCollectionBase();
                if (CArchive.LoadObjects(CThroughFault.LastDownloadFileName, m_Events, "THROUGHFAULT", CDataSet.DataSet.Device.DeviceID.ToString()))
                {
                    ShowEvent();
                }
            }
        }

        private void ShowEvent()
        {
            try
            {
                CCollectionBase items = (CCollectionBase)m_Events["DATA"];

                list.BeginUpdate();
                list.Items.Clear();

                for (int i = 0; i < items.Count; ++i)
                {
                    CCollectionBase fault = (CCollectionBase)items[i];
                    ListViewItem item = new ListViewItem((string)fault["SN"]);
                    // Must be false, or WinForms ignores the per-subitem ForeColor values set
                    // below.
                    item.UseItemStyleForSubItems = false;

                    item.SubItems.Add((string)fault["T"]);
                    item.SubItems.Add((string)fault["D"]);
                    item.SubItems.Add((string)fault["I"]);
                    item.SubItems.Add((string)fault["M"]);
                    // Subitems 1–3 are T, D and I; M keeps the default color.
                    item.SubItems[1].ForeColor = Color.Navy;
                    item.SubItems[2].ForeColor = Color.Olive;
                    item.SubItems[3].ForeColor = Color.Orchid;

                    list.Items.Add(item);
                }
                list.EndUpdate();
            }
            catch
            {

            }
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTFView));
            this._Tools = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.tool_Open = new System.Windows.Forms.ToolStripButton();
            this.list = new BasicControls.ExListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._Tools.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Tools
            // 
            this._Tools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripButton2,
            this.tool_Open});
            this._Tools.Location = new System.Drawing.Point(0, 0);
            this._Tools.Name = "_Tools";
            this._Tools.Size = new System.Drawing.Size(508, 25);
            this._Tools.TabIndex = 1;
            this._Tools.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(37, 22);
            this.toolStripButton2.Text = "Close";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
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
            // list
            // 
            this.list.AutoArrange = false;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.list.FullRowSelect = true;
            this.list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.list.Location = new System.Drawing.Point(10, 28);
            this.list.MultiSelect = false;
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(488, 348);
            this.list.TabIndex = 2;
            this.list.UseCompatibleStateImageBehavior = false;
            this.list.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "SN";
            this.columnHeader1.Width = 46;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Start Time";
            this.columnHeader2.Width = 155;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Duration (ms)";
            this.columnHeader3.Width = 82;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Fault (kA^2 Cycles)";
            this.columnHeader4.Width = 111;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Imax (A)";
            this.columnHeader5.Width = 73;
            // 
            // FormTFView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(508, 387);
            this.Controls.Add(this.list);
            this.Controls.Add(this._Tools);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTFView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "View Through Fault Record";
            this.Load += new System.EventHandler(this.FormTFView_Load);
            this._Tools.ResumeLayout(false);
            this._Tools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip _Tools;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton tool_Open;
        private BasicControls.ExListView list;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
