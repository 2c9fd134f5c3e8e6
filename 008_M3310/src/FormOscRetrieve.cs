/*
 * Lists the oscillograph records held on a connected device and downloads one checked record to a
 * file. On load it reads one status word and a time stamp for each of four slots through the
 * shared data flow's protocol, and fills the list until the first empty slot. Retrieve takes the
 * checked record's slot, asks for a file name and runs OnDownloading inside a DialogWorker. The
 * download reads 128-byte file blocks into memory and writes them to disk unless cancelled. Both
 * device exchanges set the data flow's Lock flag and enable protocol exceptions, then clear them
 * again on the success and the failure paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;


using System.Windows.Forms;

using DeviceDataSet;
using Setpoint;
using Communication;
using System.Threading;
using Utility;

namespace M3310
{
    public class FormOscRetrieve : Form
    {
        //-------------------------------------------------------------
        #region Variables

        private CSetpoints m_Setpoints;

        /// <summary>
        /// Null when the dataset's data flow is not a CCommDataFlow; Retrieve is then disabled and
        /// Load skips the status read.
        /// </summary>
        private CCommDataFlow m_DataFlow;

        /// <summary>
        /// Number of status words read in one call, one per record slot.
        /// </summary>
        private const int TOTALOSCNUMBER = 4;

        private string m_FileName;

        /// <summary>
        /// Zero-based slot of the checked record, taken from its item Tag, or -1 when nothing is
        /// checked; OnDownloading adds it to the BLOCK register.
        /// </summary>
        private int m_SelectedIndex;

        #endregion

        private IContainer components;

        protected System.Windows.Forms.Button _Cancel;

        /// <summary>
        /// Cleared when there is no comm data flow or the protocol is Modbus; CheckOSCStatus ANDs
        /// it with having found a record, so the button stays disabled in those cases.
        /// </summary>
        private bool bEnableRetrieve = true;

        //-------------------------------------------------------------
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public FormOscRetrieve()
        {
            this.InitializeComponent();
            this.Font = CDeviceContext.SystemFont;

            // The "as" cast yields null for any other data flow type instead of throwing.
            this.m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;

            this.bEnableRetrieve = true;
            if (this.m_DataFlow == null)
            {
                this.button_Retrieve.Enabled = false;
                this.bEnableRetrieve = false;

                return;
            }

            // The data flow is non-null here, so Load still reads the status list, but
            // bEnableRetrieve keeps Retrieve disabled.
            if (this.m_DataFlow.Protocol is CModbusProtocol)
            {
                this.retrieveTip.SetToolTip(this, "Cannot retrieve oscillograph data via the Modbus protocol.");
                this.retrieveTip.SetToolTip(this.list, "Cannot retrieve oscillograph data via the Modbus protocol.");

                this.bEnableRetrieve = false;
                this.button_Retrieve.Enabled = false;

                return;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Button button_Retrieve;
        private BasicControls.ExListView list;
        private ColumnHeader Record;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ToolTip retrieveTip;


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._Cancel = new System.Windows.Forms.Button();
            this.button_Retrieve = new System.Windows.Forms.Button();
            this.list = new BasicControls.ExListView();
            this.Record = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.retrieveTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._Cancel.Location = new System.Drawing.Point(277, 156);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(84, 24);
            this._Cancel.TabIndex = 10;
            this._Cancel.Text = "&Cancel";
            this._Cancel.UseVisualStyleBackColor = true;
            // 
            // button_Retrieve
            // 
            this.button_Retrieve.Location = new System.Drawing.Point(184, 156);
            this.button_Retrieve.Name = "button_Retrieve";
            this.button_Retrieve.Size = new System.Drawing.Size(87, 24);
            this.button_Retrieve.TabIndex = 15;
            this.button_Retrieve.Text = "Retrieve";
            this.button_Retrieve.UseVisualStyleBackColor = true;
            this.button_Retrieve.Click += new System.EventHandler(this.button_Retrieve_Click);
            // 
            // list
            // 
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.CheckBoxes = true;
            this.list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Record,
            this.columnHeader1,
            this.columnHeader2});
            this.list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.list.Location = new System.Drawing.Point(7, 12);
            this.list.MultiSelect = false;
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(354, 138);
            this.list.TabIndex = 16;
            this.list.UseCompatibleStateImageBehavior = false;
            this.list.View = System.Windows.Forms.View.Details;
            this.list.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.list_ItemCheck);
            // 
            // Record
            // 
            this.Record.Text = "Record";
            this.Record.Width = 56;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Time";
            this.columnHeader1.Width = 170;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 110;
            // 
            // retrieveTip
            // 
            this.retrieveTip.AutomaticDelay = 200;
            this.retrieveTip.AutoPopDelay = 5000;
            this.retrieveTip.ForeColor = System.Drawing.Color.Red;
            this.retrieveTip.InitialDelay = 200;
            this.retrieveTip.ReshowDelay = 40;
            this.retrieveTip.ShowAlways = true;
            // 
            // FormOscRetrieve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this._Cancel;
            this.ClientSize = new System.Drawing.Size(368, 187);
            this.Controls.Add(this.list);
            this.Controls.Add(this.button_Retrieve);
            this.Controls.Add(this._Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOscRetrieve";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Oscillograph Retrieve";
            this.Load += new System.EventHandler(this.FormOscRetrieve_Load);
            this.Shown += new System.EventHandler(this.FormOscRetrieve_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region Event processing

        private void FormOscRetrieve_Load(object sender, System.EventArgs e)
        {
            // Must be set before CheckOSCStatus, which looks up STATUS and DATE; OnDownloading
            // later uses LOCK and BLOCK from the same group.
            this.m_Setpoints = CDataSet.DataSet.SetpointsSet["OSCDownload"];
            if (this.m_DataFlow != null)
            {
                this.CheckOSCStatus();
            }
        }

        private void FormOscRetrieve_Shown(object sender, EventArgs e)
        {

        }

        private void CheckOSCStatus()
        {
            try
            {
                // Lets pending window messages be processed before the blocking device reads.
                Application.DoEvents();
                this.m_DataFlow.Lock = true;
                this.m_DataFlow.Busy = true;

                bool bGood = false;

                CProtocol protocol = this.m_DataFlow.Protocol;
                // Exceptions are enabled only for these reads; both the normal path and the catch
                // switch them off again.
                protocol.EnableException = true;

                CSetpoint status = this.m_Setpoints["STATUS"];
                // Each record's time stamp spans 10 registers, so slot i starts at dateBase + 10 *
                // i; slot 2 starts at dateBase + 20.
                int	dateBase = this.m_Setpoints["DATE"].Register;

                int[] data = new int[TOTALOSCNUMBER];
                int[] date = new int[10];
                // Status 0 marks an empty slot, 1 a full record, and any other nonzero value an
                // incomplete record.
                protocol.ReadData(status.Register, data, TOTALOSCNUMBER);

                for (int i = 0; i < 4; ++i)
                {
                    // Scanning stops at the first empty slot, so later slots are not listed even
                    // if their status is nonzero.
                    if ( data[ i ] == 0)
                        break;

                    protocol.ReadData(dateBase + 10 * i, date, 10);
                    ListViewItem item = new ListViewItem((i + 1).ToString());
                    // Without this the item style would override the blue and green subitem
                    // colours set below.
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(CSetpointUtility.ConvertIntArryToString(date, 0, 10));
                    item.SubItems.Add(data[i] == 1 ? "Full Record" : "Incomplete Record");
                    item.SubItems[1].ForeColor = Color.Blue;
                    item.SubItems[2].ForeColor = Color.DarkGreen;
                    // Retrieve reads this zero-based slot index back to choose the file to
                    // download.
                    item.Tag = i;
                    list.Items.Add(item);
                    bGood = true;
                }

                if (bGood)
                {
                    // Checking the first item raises list_ItemCheck, which clears every other
                    // check.
                    this.list.Items[0].Checked = true;
                }
                this.button_Retrieve.Enabled = this.bEnableRetrieve && bGood;

                protocol.EnableException = false;

                this.m_DataFlow.Lock = false;
                this.m_DataFlow.Busy = false;
            }
            catch
            {
                // Any failure while reading the status closes the dialog after resetting the flags
                // and reporting the error.
                this.m_DataFlow.Protocol.EnableException = false;

                this.m_DataFlow.Busy = false;
                this.m_DataFlow.Lock = false;

                CMessages.ShowErrorMessage("Cannot retrieve the oscillograph information");
                this.Close();
            }
        }

        /// <summary>
        /// Item check event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void list_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Unchecking every other item makes the check boxes act as a single choice; the item
            // itself can still be unchecked, leaving none checked.
            for (int i = 0; i < this.list.Items.Count; ++i)
            {
                if (i != e.Index)
                {
                    this.list.Items[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// Button Retrieve click event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void button_Retrieve_Click(object sender, EventArgs e)
        {
            this.m_SelectedIndex = -1;
            for (int i = 0; i < this.list.Items.Count; ++i)
            {
                if (this.list.Items[i].Checked)
                {
                    this.m_SelectedIndex = (int)this.list.Items[i].Tag;
                    break;
                }
            }

            // With nothing checked the click does nothing.
            if (this.m_SelectedIndex < 0)
            {
                return;
            }

            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.AddExtension = true;
            saveDlg.Filter = "ALVOLIA format files (*.osc)|*.osc|All files (*.*)|*.*";
            saveDlg.FilterIndex = 0;
            saveDlg.RestoreDirectory = true;
            saveDlg.ShowHelp = true;

            if (saveDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.m_FileName = saveDlg.FileName;

            // Lock stays set for the whole worker dialog and is released after the result is
            // reported; Busy is not set here.
            this.m_DataFlow.Lock = true;

            DialogWorker worker = new DialogWorker();
            worker.OnWorking += new DialogWorker.Delegate_Download(this.OnDownloading);

            // OK and Abort each show a message; any other result shows nothing.
            DialogResult bSucceed = worker.ShowDialog(this);

            if (bSucceed == DialogResult.OK)
            {
                MessageBox.Show(" The oscillograph data was retrieved successfully.  ", "Retrieve", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (bSucceed == DialogResult.Abort)
            {
                CMessages.ShowErrorMessage("  Failed to retrieve the oscillograph data.    ");
            }
            this.m_DataFlow.Lock = false;
        }

        /// <summary>
        /// Downloading
        /// </summary>
        /// <param name="sender">DialogWorker object that performes this call.</param>
        /// <param name="args">Argument that passed to the DialogWorker's OnWorking event.</param>
        /// <returns>True:  Download succeed.   False: Download failed.</returns>
        private bool OnDownloading(DialogWorker sender, object args)
        {
            CProtocol protocol = this.m_DataFlow.Protocol;

            try
            {
                bool bNormal = true;

                CSetpoints setup = CDataSet.DataSet.SetpointsSet["OSCSetup"];

                protocol.EnableException = true;

                CSetpoint lockSetpoint = this.m_Setpoints["LOCK"];
                CSetpoint blockSetpoint = this.m_Setpoints["BLOCK"];

                int part = protocol.ReadData(setup["PART"].Register);

                // PART selects the block count: 1 gives 512 blocks (65536 bytes), 2 gives 338
                // (43264), 3 gives 254 (32512), and any other value gives 206 (26368).
                int count = part == 1 ? 512 : part == 2 ? 338 : part == 3 ? 254 : 206;	  // Number of 128 byte file blocks.

                int fileSize = count * 128;
                MemoryStream stream = new MemoryStream(fileSize);
                // Setting the length makes GetBuffer expose the full-size buffer, into which block
                // i is written at offset 128 * i.
                stream.SetLength(fileSize);

                // LOCK is written 1 before reading and 0 afterwards; the catch also tries to write
                // 0.
                protocol.WriteData(lockSetpoint.Register, 1);

                for (int i = 0; i < count; ++i)
                {
                    // The file number is the BLOCK register plus the selected slot, and i is the
                    // block number within that file.
                    protocol.ReadFileBlock(blockSetpoint.Register + this.m_SelectedIndex, i, stream.GetBuffer(), 128, 128 * i);

                    if ( sender != null )
                    {
                        if (sender.IsCancelling)
                        {
                            bNormal = false;
                            break;
                        }

                        // With 206 blocks, finishing block 103 gives 103 * 100 / 206 = 50 percent.
                        sender.Percentage = (i + 1) * 100 / count;
                        sender.Message = "Downloading oscillograph block: " + (i + 1).ToString() + " of " + count;
                    }
                }

                // A cancelled download writes no file and returns false.
                if (bNormal)
                {
                    FileStream diskStream = new FileStream(this.m_FileName, FileMode.Create, FileAccess.Write);
                    stream.WriteTo(diskStream);
                    diskStream.Flush();
                    diskStream.Close();
                }

                stream.Close();

                protocol.WriteData(lockSetpoint.Register, 0);

                protocol.EnableException = false;
                return bNormal;
            }
            catch
            {
                // A failing unlock write is swallowed so the method still returns false.
                try
                {
                    protocol.WriteData(this.m_Setpoints["LOCK"].Register, 0);
                }
                catch
                {

                }
            }

            protocol.EnableException = false;

            return false;
        }

        #endregion
    }
}
