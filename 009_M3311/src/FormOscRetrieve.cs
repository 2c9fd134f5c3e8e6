/*
 * Lists the oscillograph records stored on the connected device and downloads a chosen one to
 * disk, either as one raw .osc image or as a Comtrade .cfg/.dat pair. On Load, CheckOSCStatus
 * reads the STATUS and DATE registers from the "OSCDownload" setpoint group and adds one list row
 * per available record, and list_ItemCheck keeps at most one row checked. Retrieve asks for a file
 * name, then runs OnDownloadingOSC or OnDownloadingComtrade inside a DialogWorker, which shows
 * progress and reports cancellation. The shared CCommDataFlow has its Lock flag held around the
 * status reads and the whole download, and a transfer writes 1 to the device LOCK register before
 * it starts and 0 when it ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;
using BasicControls;
using Communication;
using Utility;
    
namespace M3311
{
    public class FormOscRetrieve : System.Windows.Forms.Form
    {
        /// <summary>
        /// Retrieval is allowed only when a CCommDataFlow exists and its protocol is not Modbus;
        /// CheckOSCStatus combines this with whether any record was found.
        /// </summary>
        private bool bEnableRetrieve = true;
        private CSetpoints m_Setpoints;
        private CCommDataFlow m_DataFlow;
        /// <summary>
        /// Number of record slots on the device; it sizes the status read and bounds the listing
        /// loop.
        /// </summary>
        private const int TOTALOSCNUMBER = 4;
        private string m_FileName;
        /// <summary>
        /// Zero-based slot index of the checked row, taken from its Tag and added to the BLOCK
        /// register; it is -1 when no row is checked.
        /// </summary>
        private int m_SelectedIndex;
        /// <summary>
        /// True when the Comtrade pair is chosen and false for the raw .osc image; it picks which
        /// download handler runs.
        /// </summary>
        private bool m_bComtradeMode;
        protected System.Windows.Forms.Button _Cancel;
        private System.Windows.Forms.Button button_Retrieve;
        private ExListView list;
        private System.Windows.Forms.ColumnHeader Record;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolTip retrieveTip;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox group_Retrieve;
        private BasicControls.OptionControl option_FileType;

        public FormOscRetrieve()
        {
            InitializeComponent();
            this.Font = CDeviceContext.SystemFont;
            // The "as" cast gives null when the data flow is not a CCommDataFlow, and that
            // disables retrieval below.
            this.m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            option_FileType.Value = false;
            bEnableRetrieve = true;
            if (m_DataFlow == null)
            {
                button_Retrieve.Enabled = false;
                bEnableRetrieve = false;
                // Returning here also skips the protocol check below, which would otherwise
                // dereference the null data flow.
                return;
            }
            if (m_DataFlow.Protocol is Communication.CModbusProtocol)
            {
                retrieveTip.SetToolTip(this, "Cannot retrieve oscillograph data via the Modbus protocol.");
                retrieveTip.SetToolTip(list, "Cannot retrieve oscillograph data via the Modbus protocol.");
                bEnableRetrieve = false;
                button_Retrieve.Enabled = false;
            }
        }

       private void FormOscRetrieve_Load(object sender, System.EventArgs e)
        {
            // Every register used by this form (STATUS, DATE, LOCK, BLOCK, CFTYPE, CFREG,
            // CFBLOCKS) is looked up by name in this group, so the load must happen before any
            // device access.
            this.m_Setpoints = CDataSet.DataSet.SetpointsSet["OSCDownload"];
            if (m_DataFlow != null)
            {
                CheckOSCStatus();
            }
        }

        private void FormOscRetrieve_Shown(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Check the OSC status
        /// </summary>
        private void CheckOSCStatus()
        {
            try
            {
                Application.DoEvents();
                // Lock and Busy are set for the length of the reads and cleared in both the
                // success path and the catch path.
                m_DataFlow.Lock = true;
                m_DataFlow.Busy = true;
                bool fOSC = false;
                CProtocol protocol = m_DataFlow.Protocol;
                // With exceptions enabled, any protocol error jumps to the catch, which shows an
                // error and closes the form.
                protocol.EnableException = true;
                CSetpoint spStatus = m_Setpoints["STATUS"];
                int addrDate = m_Setpoints["DATE"].Register;
                int[] status = new int[TOTALOSCNUMBER];
                int[] bufDate = new int[10];
                protocol.ReadData(spStatus.Register, status, TOTALOSCNUMBER);
                // Listing stops at the first zero status, so records are taken as contiguous from
                // slot 0; status {1,2,0,1} lists only records 1 and 2.
                for (int ii = 0; ii < TOTALOSCNUMBER; ii++)
                {
                    // no OSC data available?
                    if (status[ii] == 0)
                        break;
                    // read date
                    protocol.ReadData(addrDate + (10 * ii), bufDate, 10);
                    ListViewItem item = new ListViewItem((ii + 1).ToString());
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(Utility.CSetpointUtility.ConvertIntArryToString(bufDate, 0, 10));
                    // Status 1 is shown as a full record; any other nonzero value is shown as
                    // incomplete.
                    item.SubItems.Add(status[ii] == 1 ? "Full Record" : "Incomplete Record");
                    item.SubItems[1].ForeColor = Color.Blue;
                    item.SubItems[2].ForeColor = Color.DarkGreen;
                    // The Tag keeps the device slot index, so the download does not depend on row
                    // position.
                    item.Tag = ii;
                    list.Items.Add(item);
                    fOSC = true;
                }
                if (fOSC)
                    list.Items[0].Checked = true;
                // Non-short-circuit AND of two bools: the button is enabled only if retrieval is
                // allowed and at least one record was listed.
                button_Retrieve.Enabled = bEnableRetrieve & fOSC;
                protocol.EnableException = false;
                m_DataFlow.Lock = false;
                m_DataFlow.Busy = false;
            }
            catch
            {
                m_DataFlow.Protocol.EnableException = false;
                m_DataFlow.Busy = false;
                m_DataFlow.Lock = false;
                Utility.CMessages.ShowErrorMessage("Cannot retrieve the oscillograph information");
                this.Close();
            }
        }

        /// <summary>
        /// Unchecks every row except the one whose state is changing, so checking a row clears all
        /// the others.
        /// </summary>
        private void list_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            for (int ii = 0; ii < list.Items.Count; ii++)
            {
                if (ii != e.Index)
                    list.Items[ii].Checked = false;
            }
        }

        private void button_Retrieve_Click(object sender, System.EventArgs e)
        {
            m_SelectedIndex = -1;
            for (int ii = 0; ii < list.Items.Count; ii++)
            {
                if (list.Items[ii].Checked)
                {
                    m_SelectedIndex = (int)list.Items[ii].Tag;
                    break;
                }
            }
            // No checked row means nothing to download, so no dialog is shown.
            if (m_SelectedIndex < 0)
                return;
            SaveFileDialog dlg = new SaveFileDialog();
            m_bComtradeMode = option_FileType.Value;
            dlg.AddExtension = true;
            dlg.Filter = (m_bComtradeMode) ? "Comtrade format files (*.cfg)|*.cfg|All files (*.*)|*.*":
                "ALVOLIA format files (*.osc)|*.osc|All files (*.*)|*.*";
            dlg.FilterIndex = 0;
            dlg.ShowHelp = true;
            dlg.RestoreDirectory = true;


            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            m_FileName = dlg.FileName;
            // The data flow stays locked for the whole modal download and is released after the
            // worker dialog closes, whatever its result.
            m_DataFlow.Lock = true;

            DialogWorker downloader = new DialogWorker();
            if (m_bComtradeMode)
                downloader.OnWorking += new DialogWorker.Delegate_Download(OnDownloadingComtrade);
            else
                downloader.OnWorking += new DialogWorker.Delegate_Download(OnDownloadingOSC);
            // OK and Abort each show a message; any other result from the worker shows none.
            DialogResult dr = downloader.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                MessageBox.Show(" The oscillograph data was retrieved successfully.  ", "Retrieve",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (dr == DialogResult.Abort)
            {
                Utility.CMessages.ShowErrorMessage("  Failed to retrieve the oscillograph data.    ");
            }
            m_DataFlow.Lock = false;
        }

        /// <summary>
        /// On downloading
        /// </summary>
        private bool OnDownloadingOSC(DialogWorker sender, object args)
        {
            CProtocol protocol = m_DataFlow.Protocol;
            try
            {
                bool fOk = true;
                CSetpoints setQuery = CDataSet.DataSet.SetpointsSet["OSCSetup"];
                // enable exception
                protocol.EnableException = true;
                // check block number
                CSetpoint spLock = m_Setpoints["LOCK"];
                CSetpoint spBlock = m_Setpoints["BLOCK"];
                int part = protocol.ReadData(setQuery["PART"].Register);
                // The PART register from the "OSCSetup" group picks the block count: 1 gives 495,
                // 2 gives 339, 3 gives 235, and any other value gives 183.
                int nBlocks = (part == 1) ? 495 : ((part == 2) ? 339 : ((part == 3) ? 235 : 183));
                // Blocks are 128 bytes each, so part 1 needs 495 * 128 = 63360 bytes.
                int nSize = nBlocks * 128;

                MemoryStream oscBuffer = new MemoryStream(nSize);
                // SetLength makes the backing array full size, so GetBuffer can be filled in place
                // by ReadFileBlock.
                oscBuffer.SetLength(nSize);

                // lock
                protocol.WriteData(spLock.Register, 1);
                for (int ii = 0; ii < nBlocks; ii++)
                {
                    // read a file block
                    protocol.ReadFileBlock(spBlock.Register + this.m_SelectedIndex, ii, oscBuffer.GetBuffer(), 0x80, 0x80 * ii);
                    if (sender != null)
                    {
                        // cancel checking
                        if (sender.IsCancelling)
                        {
                            fOk = false;
                            break;
                        }
                        // Integer progress: after block 99 of 495 it shows 99 * 100 / 495 = 20
                        // percent.
                        sender.Percentage = ((ii + 1) * 100) / nBlocks;
                        sender.Message = "Downloading oscillograph block: " + (ii + 1).ToString() + " of " + nBlocks.ToString();
                    }
                }
                // A cancelled download writes no file, but the device lock is still cleared below.
                if (fOk)
                {
                    FileStream osc = new FileStream(this.m_FileName, FileMode.Create, FileAccess.Write);
                    oscBuffer.WriteTo(osc);
                    osc.Flush();
                    osc.Close();
                }
                oscBuffer.Close();
                protocol.WriteData(spLock.Register, 0);
                protocol.EnableException = false;
                return fOk;
            }
            catch
            {
                // The catch tries to release the device lock and ignores any error from that
                // write, then falls through to return false.
                try
                {
                    protocol.WriteData(m_Setpoints["LOCK"].Register, 0);
                }
                catch
                { }
            }
            protocol.EnableException = false;
            return false;
        }
        /// <summary>
        /// On downloading
        /// </summary>
        private bool OnDownloadingComtrade(DialogWorker sender, object args)
        {
            CProtocol protocol = m_DataFlow.Protocol;
            try
            {
                bool  fOk = true;
                protocol.EnableException = true;
                CSetpoint spLock = m_Setpoints["LOCK"];
                CSetpoint spType = m_Setpoints["CFTYPE"];
                
                // lock
                protocol.WriteData(spLock.Register, 1);
                // write cff file
                protocol.WriteData(spType.Register, 0);
                if (ReadComtradeFile(sender, m_FileName))
                {
                    protocol.WriteData(spType.Register, 1);
                    ReadComtradeFile(sender, Path.ChangeExtension(m_FileName, ".DAT"));
                }
                
                // disable lock
                protocol.WriteData(spLock.Register, 0);
                protocol.EnableException = false;
                return fOk;
            }
            catch
            {
                try
                {
                    protocol.WriteData(m_Setpoints["LOCK"].Register, 0);
                }
                catch
                { }
            }
            protocol.EnableException = false;
            return false;
        }
        /// <summary>
        /// To read comtrade file
        /// </summary>
        private bool ReadComtradeFile(DialogWorker sender, string fileName)
        {
            bool fOk = true;
            CProtocol protocol = m_DataFlow.Protocol;
            CSetpoint spFile = m_Setpoints["CFREG"];
            CSetpoint spBlocks = m_Setpoints["CFBLOCKS"];
            
            // CFBLOCKS holds the block count; a value below 1 returns false without touching the
            // disk.
            int nBlocks = protocol.ReadData(spBlocks.Register);
            if (nBlocks < 1)
                return false;
            // The buffer allows 140 bytes per block; fileLength counts how many of them are really
            // used.
            int nSize = nBlocks * 140;
            MemoryStream fileBuffer = new MemoryStream(nSize);
            fileBuffer.SetLength(nSize);

            // read file
            protocol.WriteData(spBlocks.Next.Register, 0);
            CSetpoint spFileSize = spBlocks.Next.Next;
            int blockSize = protocol.ReadData(spFileSize.Register) * 2;
            int fileLength = 0;
            byte[] datablock = new byte[256];
            byte[] datafile = fileBuffer.GetBuffer();
            
            for (int ii = 0; ii < nBlocks; ii++)
            {
                // read a file block
                protocol.ReadBlock(spFile.Register, datablock, 0, blockSize);
                // The first two bytes of each block are skipped, and the rest is appended to the
                // file image.
                for (int jj = 2; jj < blockSize; jj++)
                    datafile[fileLength + jj - 2] = datablock[jj];
                fileLength += blockSize - 2;
                // Those two bytes hold a big-endian word count for the next read: header bytes
                // 0x00 0x40 give 64 words, so the next read is 128 bytes.
                blockSize = (datablock[1] | (datablock[0] << 8)) * 2;

                // cancel checking
                if (sender != null)
                {
                    if (sender.IsCancelling)
                    {
                        fOk = false;
                        break;
                    }
                    sender.Percentage = ((ii + 1) * 100) / nBlocks;
                    sender.Message = "Downloading oscillograph block: " + (ii + 1).ToString() + " of " + nBlocks.ToString();
                }
            }
            if (fOk)
            {
                // The length is cut to the bytes actually gathered, so the unused tail of the
                // buffer is not written.
                fileBuffer.SetLength(fileLength);
                FileStream osc = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                fileBuffer.WriteTo(osc);
                osc.Flush();
                osc.Close();
                osc.Dispose();
            }
            fileBuffer.Close();
            fileBuffer.Dispose();

            return fOk;
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.group_Retrieve = new System.Windows.Forms.GroupBox();
            this.option_FileType = new BasicControls.OptionControl();
            this.group_Retrieve.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._Cancel.Location = new System.Drawing.Point(278, 208);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(84, 24);
            this._Cancel.TabIndex = 10;
            this._Cancel.Text = "&Cancel";
            this._Cancel.UseVisualStyleBackColor = true;
            // 
            // button_Retrieve
            // 
            this.button_Retrieve.Location = new System.Drawing.Point(185, 208);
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
            this.list.Location = new System.Drawing.Point(8, 12);
            this.list.MultiSelect = false;
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(353, 138);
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
            // group_Retrieve
            // 
            this.group_Retrieve.Controls.Add(this.option_FileType);
            this.group_Retrieve.Location = new System.Drawing.Point(8, 156);
            this.group_Retrieve.Name = "group_Retrieve";
            this.group_Retrieve.Size = new System.Drawing.Size(354, 46);
            this.group_Retrieve.TabIndex = 17;
            this.group_Retrieve.TabStop = false;
            this.group_Retrieve.Text = "File Format";
            // 
            // option_FileType
            // 
            this.option_FileType.DisableCaption = "ALVOLIA (*.osc)";
            this.option_FileType.EnableCaption = "Comtrade (*cfg;*.dat)";
            this.option_FileType.ForeColor = System.Drawing.Color.Navy;
            this.option_FileType.Location = new System.Drawing.Point(16, 19);
            this.option_FileType.Name = "option_FileType";
            this.option_FileType.Size = new System.Drawing.Size(321, 20);
            this.option_FileType.TabIndex = 12;
            // 
            // FormOscRetrieve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this._Cancel;
            this.ClientSize = new System.Drawing.Size(370, 239);
            this.Controls.Add(this.group_Retrieve);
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
            this.group_Retrieve.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
