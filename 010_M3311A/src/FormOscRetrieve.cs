/*
 * Lists the oscillograph records held by the connected relay and downloads one of them to a file,
 * either as the raw record bytes (.osc) or converted to Comtrade. On load the form writes 1 to the
 * OSCDownload LOCK register, then fills a checkbox list with each record's triggered date/time and
 * status; when retrieval is enabled, closing writes 0 back. Retrieve takes the single checked
 * record, asks for a file name and runs OnDownloading inside a DialogWorker. OnDownloading reads
 * the record in 128-byte blocks, over a Modbus register window or by file-block reads, and then
 * writes the file. The data flow's Lock and Busy flags and the protocol's EnableException flag are
 * set around the device exchanges and cleared again on both the success and error paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;
using BasicControls;
using Utility;
using System.IO;
using System.Threading;
using Communication;
namespace M3311A
{
    public class FormOscRetrieve : Form
    {
        /// <summary>
        /// OSCDownload setpoint group, assigned in the Load handler; FormClosed and the download
        /// also use it, so it must be set before either runs.
        /// </summary>
        CSetpoints m_Setpoints;
        CCommDataFlow m_DataFlow;
        /// <summary>
        /// Record numbers polled run from 1 to this value; polling stops earlier at the first empty
        /// record.
        /// </summary>
        const int TOTALOSCNUMBER = 24;
        bool m_bComtradeMode;
        string m_FileName;
        /// <summary>
        /// True only when the data set's data flow is a CCommDataFlow; it gates the Retrieve button
        /// and the LOCK register writes.
        /// </summary>
        bool bEnableRetrieve;
        /// <summary>
        /// Zero-based list row of the chosen record; it is added to the BLOCK register to address
        /// that record on the device.
        /// </summary>
        int m_SelectedIndex;

        public FormOscRetrieve()
        {
            InitializeComponent();
            this.Font = CDeviceContext.SystemFont;
            // Modbus reads the blocks through the relay's fixed register window (OnDownloading).
            m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            bEnableRetrieve = m_DataFlow != null;
            button_Retrieve.Enabled = bEnableRetrieve;
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Button _Cancel;
        /// <summary>
        /// Its Value is copied to m_bComtradeMode at retrieve time; true selects the Comtrade
        /// filter and conversion.
        /// </summary>
        private BasicControls.OptionControl option_FileType;
        private System.Windows.Forms.GroupBox group_Retrieve;
        private System.Windows.Forms.Button button_Retrieve;
        private BasicControls.ExListView list;
        private System.Windows.Forms.ColumnHeader Record;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolTip retrieveTip;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._Cancel = new System.Windows.Forms.Button();
            this.group_Retrieve = new System.Windows.Forms.GroupBox();
            this.option_FileType = new BasicControls.OptionControl();
            this.button_Retrieve = new System.Windows.Forms.Button();
            this.list = new BasicControls.ExListView();
            this.Record = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.retrieveTip = new System.Windows.Forms.ToolTip(this.components);
            this.group_Retrieve.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._Cancel.Location = new System.Drawing.Point(280, 237);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(84, 24);
            this._Cancel.TabIndex = 10;
            this._Cancel.Text = "&Cancel";
            this._Cancel.UseVisualStyleBackColor = true;            
            // 
            // group_Retrieve
            // 
            this.group_Retrieve.Controls.Add(this.option_FileType);
            this.group_Retrieve.Location = new System.Drawing.Point(9, 185);
            this.group_Retrieve.Name = "group_Retrieve";
            this.group_Retrieve.Size = new System.Drawing.Size(355, 46);
            this.group_Retrieve.TabIndex = 13;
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
            // button_Retrieve
            // 
            this.button_Retrieve.Location = new System.Drawing.Point(187, 237);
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
            this.list.Location = new System.Drawing.Point(9, 12);
            this.list.MultiSelect = false;
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(354, 166);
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
            this.columnHeader1.Text = "Triggered Date/Time";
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
            this.ClientSize = new System.Drawing.Size(372, 268);
            this.Controls.Add(this.list);
            this.Controls.Add(this.group_Retrieve);
            this.Controls.Add(this.button_Retrieve);
            this.Controls.Add(this._Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOscRetrieve";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Retrieve Oscillograph Record";
            this.Load += new System.EventHandler(this.FormOscRetrieve_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormOscRetrieve_FormClosed);
            this.group_Retrieve.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        private void FormOscRetrieve_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the LOCK register that the Load handler set to 1, using the same register
            // address.
            if(bEnableRetrieve)
                m_DataFlow.SaveData(m_Setpoints["LOCK"].Register, 0);            
        }

        private void FormOscRetrieve_Load(object sender, EventArgs e)
        {
            m_Setpoints = CDataSet.DataSet.SetpointsSet["OSCDownload"];

            if (bEnableRetrieve)
                m_DataFlow.SaveData(m_Setpoints["LOCK"].Register, 1);

            // The record list is filled only when a communication data flow exists; otherwise the
            // list stays empty and Retrieve stays disabled.
            if (m_DataFlow != null)
                CheckOSCStatus();
        }

        private void CheckOSCStatus()
        {
            try
            {
                // Processes pending window messages so the form is drawn before the blocking
                // device reads start.
                Application.DoEvents();
                m_DataFlow.Lock = true;                
                m_DataFlow.Busy = true;
                bool bHasData = false;
                m_DataFlow.Protocol.EnableException = true;

                CSetpoint spNumber = m_Setpoints["RECNUM"];
                // The status block is the setpoint that follows RECNUM, and its Max sets how many
                // words each read returns.
                CSetpoint spStatus = spNumber.Next;
                // Max must be at least 14, because words 0 to 13 are indexed below; a shorter
                // array throws and ends in the error message.
                int[] values = new int[spStatus.Max];

                for (int i = 1; i <= TOTALOSCNUMBER; i++)
                {
                    // Selects record i by writing its number, and then reads that record's status
                    // words.
                    m_DataFlow.Protocol.WriteData(spNumber.Register, i);
                    m_DataFlow.Protocol.ReadData(spStatus.Register, values, spStatus.Max);
                    // Word 13 is the record state and word 0 starts the timestamp; a zero in
                    // either ends the list at this record.
                    if (values[0] == 0 || values[13] == 0)
                    {
                        //show up to the last record 
                        break;
                    }

                    ListViewItem item = new ListViewItem(i.ToString());
                    item.UseItemStyleForSubItems = false;
                    // The first 13 words are turned into the date/time text shown in the second
                    // column.
                    item.SubItems.Add(CSetpointUtility.ConvertIntArryToString(values, 0, 13));
                    // State 1 is shown as a full record; any other non-zero state is shown as
                    // incomplete.
                    item.SubItems.Add(values[13] == 0 ? "Cleared"
                        : (values[13] == 1 ? "Full Record" : "Incomplete Record"));
                    item.SubItems[1].ForeColor = System.Drawing.Color.Blue;
                    item.SubItems[2].ForeColor = System.Drawing.Color.DarkGreen;
                    list.Items.Add(item);
                    bHasData = true;
                }

                // The first record is checked by default, so Retrieve can run without a click.
                if (bHasData)
                    list.Items[0].Checked = true;

                button_Retrieve.Enabled = bEnableRetrieve && bHasData;
                m_DataFlow.Protocol.EnableException = false;                
                m_DataFlow.Lock = false;
                m_DataFlow.Busy = false;
            }
            catch
            {
                // The flags are reset here as well, so a failed read does not leave the data flow
                // locked or busy.
                m_DataFlow.Protocol.EnableException = false;
                m_DataFlow.Busy = false;
                m_DataFlow.Lock = false;

                CMessages.ShowErrorMessage("Cannot retrieve the oscillograph information");
                // Closing raises FormClosed, which writes 0 to the LOCK register.
                this.Close();
            }
        }

        private void list_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            //only one item at a time
            for (int i = 0; i < list.Items.Count; i++)
            {
                // ItemCheck fires before the clicked item changes state. Clearing every other item
                // leaves at most the clicked one checked.
                if (i != e.Index)
                {
                    list.Items[i].Checked = false; 
                }
            }
        }

        private void button_Retrieve_Click(object sender, EventArgs e)
        {
            // Takes the first checked row; with nothing checked the click does nothing.
            m_SelectedIndex = -1;
            for (int i = 0; i < list.Items.Count; i++)
            {
                if (list.Items[i].Checked)
                {
                    m_SelectedIndex = i;
                    break;
                }
            }

            if (m_SelectedIndex < 0)
                return;

            m_bComtradeMode = option_FileType.Value;

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.AddExtension = true;
            saveFile.ShowHelp = true;
            // The filter only sets the offered extension; the chosen mode decides how the data is
            // written.
            saveFile.Filter = m_bComtradeMode ? "Comtrade format files (*.cfg)|*.cfg|All files (*.*)|*.*"
                                              : "ALVOLIA format files (*.osc)|*.osc|All files (*.*)|*.*";
            saveFile.FilterIndex = 0;
            saveFile.RestoreDirectory = true;

            if (saveFile.ShowDialog() != DialogResult.OK)
                return;

            m_FileName = saveFile.FileName;

            // Lock is held for the whole worker dialog and released after it closes, whatever the
            // result.
            m_DataFlow.Lock = true;

            DialogWorker dlg = new DialogWorker();
            dlg.OnWorking += new DialogWorker.Delegate_Download(OnDownloading);           
            DialogResult result = dlg.ShowDialog(this);
            // OK shows the success message and Abort shows the error; any other result, such as a
            // cancel, shows nothing.
            if (result == DialogResult.OK)
            {
                MessageBox.Show(" The oscillograph data was retrieved successfully.  ", 
                    "Oscillograph", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (result == DialogResult.Abort)
            {
                CMessages.ShowErrorMessage("  Failed to retrieve the oscillograph data.    ");
            }

            m_DataFlow.Lock = false;
        }

        /// <summary>
        /// Returns the record size in bytes, rounded down to whole sample posts. Example: with a
        /// sampling rate of 32 and winding type 0, nPosts = 39 * 32 = 1248. With partition 1,
        /// 229376 / 2 = 114688, then 114688 / 1248 = 91, and 91 * 1248 = 113568.
        /// </summary>
        private int GetTotalBytesPerPartition(int partitionNumber, int windingType)
        {
            // Indexed by windingType, so values other than 0, 1 or 2 throw and the download fails.
            int[] cycles = { 39, 23, 31 };
            int TOTAL_BYTES = 4096 * 56;
            int nPosts = cycles[windingType] * DeviceDataSet.CDataSet.DataSet.Device.SamplingRate;
            return TOTAL_BYTES / (partitionNumber + 1) / nPosts * nPosts;
        }

        private bool OnDownloading(DialogWorker sender, object args)
        {
            try
            {
                bool bResult = true;
                m_DataFlow.Protocol.EnableException = true;
                CSetpoints spSetup = CDataSet.DataSet.SetpointsSet["OSCSetup"];
                CSetpoint spSelect = m_Setpoints["BLOCK"];                

                int nWindingType = m_DataFlow.Protocol.ReadData(spSetup["WINDING"].Register);
                int nPartitionNumber = m_DataFlow.Protocol.ReadData(spSetup["PART"].Register);
                int nTotalBytes = GetTotalBytesPerPartition(nPartitionNumber, nWindingType);
                // 256 bytes are added to the sample data before rounding up to whole 128-byte
                // blocks.
                nTotalBytes += 256;

                // Rounds up to whole blocks. Example: 113824 bytes gives 889 full blocks with 32
                // bytes left over, so 890 blocks and a padded total of 113920 bytes.
                int nBlocks = (int)nTotalBytes / 128;
                if (nTotalBytes % 128 != 0)
                    nBlocks++;

                nTotalBytes = nBlocks * 128;

                // SetLength makes the buffer the full padded size up front, so both read paths can
                // fill it by position.
                MemoryStream inStream = new MemoryStream((int)nTotalBytes);
                inStream.SetLength(nTotalBytes);

                if (m_DataFlow.Protocol is CModbusProtocol)
                {

                    MemoryStream cacheStream = new MemoryStream(130);
                    inStream.SetLength(nTotalBytes);                

                    // Selects block 0 of the chosen record before the per-block loop begins.
                    m_DataFlow.Protocol.WriteData(spSelect.Register + m_SelectedIndex, 0);
                    Thread.Sleep(5);

                    for (int i = 0; i < nBlocks; i++)
                    {
                        Console.WriteLine(i.ToString() + "  -*******-" + i.ToString());

                        m_DataFlow.Protocol.WriteData(spSelect.Register + m_SelectedIndex, i);
                        Thread.Sleep(5);

                        for (int j = 0; j < 3; j++)
                        {
                            try
                            {
                                // Each read returns 130 bytes; the first 2 are skipped when
                                // copying, and the remaining 128 are record data.
                                m_DataFlow.Protocol.ReadBlock(0x06A4, cacheStream.GetBuffer(), 0, 130);
                                // Setting j to 3 ends the retry loop after the first successful
                                // read. Up to three attempts are made, and a third failure ends the download.
                                j = 3;
                            }
                            catch (Exception)
                            {
                                if (j == 2)
                                    throw;
                            }
                        }

                        Thread.Sleep(30);                                       
                        
                        byte[] buffer = cacheStream.GetBuffer();

                        // Bytes are appended in order from stream position 0, so block i lands at
                        // offset 128 * i.
                        for (int j = 2; j < 130; j++)
                        {
                            Console.WriteLine(j.ToString() + "                " + buffer[j].ToString());
                            inStream.WriteByte(buffer[j]);
                        }
                       
                        if (sender != null)
                        {
                            
                            if (sender.IsCancelling)
                            {
                                bResult = false;
                                break;
                            }

                            // Integer percentage; the last block always reports 100.
                            sender.Percentage = (i + 1) * 100 / nBlocks;
                            sender.Message = "Downloading oscillograph block: " + (i + 1).ToString()
                                + " of " + nBlocks.ToString();                            
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < nBlocks; i++)
                    {
                        if (sender != null)
                        {
                            if (sender.IsCancelling)
                            {
                                bResult = false;
                                break;
                            }

                            for (int j = 0; j < 3; j++)
                            {
                                try
                                {
                                    // Reads block i of the chosen record straight into the
                                    // stream's buffer at offset 128 * i.
                                    m_DataFlow.Protocol.ReadFileBlock(spSelect.Register + m_SelectedIndex, 
                                                                    i, 
                                                                    inStream.GetBuffer(), 128, 128 * i);
                                    j = 3;
                                }
                                catch (Exception )
                                {
                                    if (j == 2)
                                        throw;
                                }
                            }

                            sender.Percentage = (i + 1) * 100 / nBlocks;
                            sender.Message = "Downloading oscillograph block: " + (i + 1).ToString()
                                + " of " + nBlocks.ToString();
                        }
                    }
                }

                // A cancelled download writes no file.
                if (bResult)
                {
                    if (!m_bComtradeMode)
                    {
                        // Writes the whole padded stream, including the extra 256 bytes and the
                        // block padding.
                        FileStream outStream = new FileStream(m_FileName, FileMode.Create, FileAccess.Write);
                        inStream.WriteTo(outStream);
                        outStream.Flush();
                        outStream.Close();
                    }
                    else
                    {
                        CComtradeFile comtradeFile = new CComtradeFile();
                        // The Comtrade converter receives the raw buffer, its padded length and
                        // the winding type.
                        comtradeFile.GenerateCometradeFile(m_FileName, inStream.GetBuffer(), nTotalBytes, nWindingType);
                    }
                }
                
                m_DataFlow.Protocol.EnableException = false;
                inStream.Close();
                return bResult;
            }
            catch
            {
            }

            // Reached only through the catch; any exception, including a third failed block read,
            // ends here with a false result.
            m_DataFlow.Protocol.EnableException = false;
            return false;
        }
    }
}
