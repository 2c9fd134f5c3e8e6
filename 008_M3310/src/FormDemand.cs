/*
 * Shows the device's maximum-demand readings, seven currents and three powers, with timestamps in
 * a checkbox list, and lets the user reset the checked entries. When the form is shown it looks up
 * the "DEMAND" setpoints and enables Reset only if the device's access control allows setpoint
 * writes. It then calls LoadData, which reads a block sized from DemandStruct, starting at the
 * "CURRENT" register, inside a worker dialog. ShowDemand decodes each value and date at fixed word
 * offsets and passes them to SetListItem. SetListItem builds the subitems on the first load,
 * updates only their text after that, and stores each item's word offset in its Tag. Reset uses
 * those offsets as register offsets for each checked item and then reloads the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DeviceDataSet;
using Setpoint;
using Utility;

namespace M3310
{
    /// <summary>
    /// Summary description for FormDemand.
    /// </summary>
    public class FormDemand : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays true until the first successful load in FormDemand_Shown. While it is true,
        /// SetListItem adds subitems; afterwards it only rewrites their text.
        /// </summary>
        private bool m_bFirstLoad = true;
        private CSetpoints m_Setpoints;
        private CCommDataFlow m_DataFlow;
        /// <summary>
        /// A snapshot of the list's item count, taken on Shown; button_Reset_Click loops over this
        /// many items.
        /// </summary>
        private int m_Count;

        /// <summary>
        /// Used only for its size. With Pack = 1 there is no padding, so it spans 7 × 22 + 2 + 24 +
        /// 24 + 26 = 230 bytes, which is 115 16-bit words.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct DemandStruct
        {
            public UInt16 IAW1;
            public fixed UInt16 time_IAW1[10];
            public UInt16 IBW1;
            public fixed UInt16 time_IBW1[10];
            public UInt16 ICW1;
            public fixed UInt16 time_ICW1[10];
            public UInt16 IAW2;
            public fixed UInt16 time_IAW2[10];
            public UInt16 IBW2;
            public fixed UInt16 time_IBW2[10];
            public UInt16 ICW2;
            public fixed UInt16 time_ICW2[10];
            public UInt16 IGW2;
            public fixed UInt16 time_IGW2[10];
            /// <summary>
            /// This pad word places the first 32-bit power value at word 78, the offset ShowDemand
            /// starts from.
            /// </summary>
            public UInt16 notUsed;
            public UInt32 RealPower;
            public fixed UInt16 time_RealPower[10];
            public UInt32 ReactPower;
            public fixed UInt16 time_ReactPower[10];
            public UInt32 AparentPower;
            /// <summary>
            /// The sign word sits between the apparent power and its timestamp, which is why
            /// ShowDemand reads that timestamp at offset + 3 rather than + 2.
            /// </summary>
            public UInt16 signOfReactPower;
            public fixed UInt16 time_AparentPower[10];
        };

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox4;
        private BasicControls.ExListView _List;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button button_Select;
        private System.Windows.Forms.Button button_Reset;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button _Cancel;
        private System.Windows.Forms.Button button_Clear;

        public FormDemand()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Applies the shared device font after InitializeComponent, so it overrides the
            // designer defaults.
            Font = CDeviceContext.SystemFont;
        }

        //*******************************************************
        private void button_Select_Click(object sender, System.EventArgs e)
        {
           foreach (ListViewItem item in _List.Items)
           {
              item.Checked = true;
           }
        }
        //*******************************************************
        private void button_Clear_Click(object sender, System.EventArgs e)
        {
           foreach (ListViewItem item in _List.Items)
           {
              item.Checked = false;
           }
        }

        //*******************************************************
        private void button_Reset_Click(object sender, EventArgs e)
        {
           try
           {
              CSetpoint setpoint = m_Setpoints["CURRENT"];
              m_DataFlow.Lock = true;
              _List.BeginUpdate();
              try
              {
                 // Each checked item is unchecked and reset at the CURRENT register plus its Tag
                 // offset, e.g. "IB W1" has Tag 11 and "Real Power" has Tag 78.
                 for (int i = 0; i < m_Count; i++)
                 {
                    if (_List.Items[i].Checked)
                    {
                       _List.Items[i].Checked = false; 
                       m_DataFlow.Protocol.ResetData(setpoint.Register + (int)_List.Items[i].Tag);
                    }
                 }
              }
              finally
              {
                 _List.EndUpdate();
              }
              // Re-reads the whole block so the list shows the values after the reset; if that
              // load does not end with OK, LoadData closes the form.
              LoadData();
           }
           catch (Exception ex)
           {
              // Errors are only reported. The Lock release and cursor reset below run either way,
              // because they sit after the catch.
              MessageBox.Show(ex.Message, "Demand", MessageBoxButtons.OK, MessageBoxIcon.Error);
           } 
           
           m_DataFlow.Lock = false; 
           Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Nothing happens at Load; all setup waits for Shown, so the form is visible before the
        /// device is read.
        /// </summary>
        private void FormDemand_Load(object sender, System.EventArgs e)
        {

        }

        private void FormDemand_Shown(object sender, System.EventArgs e)
        {
            // Taken before the try so Reset has a count even when no communication flow exists.
            m_Count = _List.Items.Count; 
            try
            {
               m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
               if (m_DataFlow != null)
               {
                   m_Setpoints = CDataSet.DataSet.SetpointsSet["DEMAND"];
                   m_DataFlow.Lock = true;
                   // Reset follows the device's write permission; Select All and Clear All stay
                   // enabled either way.
                   button_Reset.Enabled = CDataSet.DataSet.Device.AccessControl.CanWriteSetpoints;
                   LoadData();
                   m_bFirstLoad = false;
                   m_DataFlow.Lock = false;
               }
               else
               {
                  // Without a communication flow nothing is read, so the list shows only item
                  // names.
                  button_Reset.Enabled = false;
               }
            }
            catch
            {
                // Any failure while loading releases the Lock if a flow was found and then closes
                // the form.
                if (m_DataFlow != null)
                    m_DataFlow.Lock = false;
                Close();
            }
        }

        //*******************************************************
        private void LoadData()
        {
           // Lets pending paint messages run so the form is drawn before the modal dialog appears.
           Application.DoEvents(); 
           DialogWorker dialog = new DialogWorker();
           dialog.CancelButtonDisabled = true;
           dialog.Text = "Demand";
           dialog.Message = "Loading Demand Data ... ";
           dialog.ProgressStyle = ProgressBarStyle.Marquee;
           dialog.OnWorking += new DialogWorker.Delegate_Download (OnDownloading);
           CDataSet.DataSet.DataFlow.Lock = true;
           // The dialog runs OnDownloading; any result other than OK closes the form without
           // touching the list.
           DialogResult result = dialog.ShowDialog();
           CDataSet.DataSet.DataFlow.Lock = false;
           if (result != DialogResult.OK)
           {
              Close();
              return;
           }
           // OnDownloading leaves the word buffer in the dialog's Tag.
           ShowDemand((int[])dialog.Tag);
        }

         //*******************************************************
         private bool OnDownloading (DialogWorker sender, Object args)
         {
            CSetpoint setpoint = m_Setpoints["CURRENT"];
            // 230 bytes / 2 = 115 ints, one per 16-bit device word.
            int[] buffer = new int[Marshal.SizeOf(typeof(DemandStruct)) / 2];
            if (!m_DataFlow.LoadData(setpoint.Register, buffer))
            {
               // A failed read shows the standard load-error message and returns false.
               CMessages.ShowLoadSetpointsErrorMessage();
               return false;
            }
            sender.Tag = buffer;
            return true;
         }

        //*******************************************************
        private void ShowDemand(int[] buffer)
        {
        
            CDeviceDateTime dateTime = new CDeviceDateTime();            
            _List.BeginUpdate();
            // Each current takes 11 words: the value at i*11, followed by a 10-word date. For "IC
            // W1" (i = 2) the value is buffer[22] and the date is words 23 to 32. The value is
            // shown unscaled with three decimals.
            for (int i = 0; i < 7; i++)
            {
               dateTime.CreateFromStringDate_DD_MMM_YYYY(buffer, 1 + i* 11 , 10);
               // An unparsable date is shown as a single space; i*11 becomes this item's reset
               // offset.
               SetListItem(i,
                     ((float)buffer[i*11]).ToString("F3"), "A",
                     dateTime.IsValid ? dateTime.DateTime.ToShortDateString() + "  " + dateTime.DateTime.ToLongTimeString() : " ",
                     i * 11);
            }

            // 7 × 11 = 77 words for the currents, plus the pad word, puts Real Power at word 78.
            int offset = 11*7 + 1;
           
            dateTime.CreateFromStringDate_DD_MMM_YYYY(buffer, 2 + offset, 10);
            // Joins two words, high word first, and divides by 10000: words 1 and 34464 give 65536
            // + 34464 = 100000, which shows as 10.0000.
            SetListItem(7, ((buffer[offset] << 16 | buffer[offset+1]) / 10000.0f).ToString("F4"), "W",
                    dateTime.IsValid ? dateTime.DateTime.ToShortDateString() + "  " + dateTime.DateTime.ToLongTimeString() : " ",
                    offset);
            // Each of the first two powers takes 12 words (2 value + 10 date), so Reactive Power
            // starts at 90.
            offset += 12;
            dateTime.CreateFromStringDate_DD_MMM_YYYY(buffer, 2 + offset, 10);
            SetListItem(8, ((buffer[offset] << 16 | buffer[offset + 1]) / 10000.0f).ToString("F4"), "Var",
                    dateTime.IsValid ? dateTime.DateTime.ToShortDateString() + "  " + dateTime.DateTime.ToLongTimeString() : " ",
                    offset);
            offset += 12;
            // Apparent Power starts at 102, and its date at 105, after the sign word at 104. The
            // sign word is not shown anywhere in the list.
            dateTime.CreateFromStringDate_DD_MMM_YYYY(buffer, 3 + offset, 10);
            SetListItem(9, ((buffer[offset] << 16 | buffer[offset + 1]) / 10000.0f).ToString("F4"), "VA",
                    dateTime.IsValid ? dateTime.DateTime.ToShortDateString() + "  " + dateTime.DateTime.ToLongTimeString() : " ",
                    offset);
            _List.EndUpdate();
        }

        //******************************************************* 
        private void SetListItem(int index, string value, string unit, string date, int resetOffset)
        {
            // Indexes the designer's items directly, so the list must keep its ten rows in this
            // order.
            ListViewItem item = _List.Items[index];
            if (m_bFirstLoad)
            {
               // Turning this off lets each subitem keep its own colour.
               item.UseItemStyleForSubItems = false;
               item.SubItems.Add(value);
               item.SubItems.Add(unit);
               item.SubItems.Add(date);
               item.SubItems[1].ForeColor = Color.Blue;
               item.SubItems[2].ForeColor = Color.FromArgb(128, 0, 128);
               item.SubItems[3].ForeColor = Color.FromArgb(0, 128, 128);
               // The reset offset is stored only once, since the word layout does not change
               // between loads.
               item.Tag = resetOffset;
            }
            else
            {
               // Later loads assume subitems 1 to 3 already exist from the first load.
               item.SubItems[1].Text = value;
               item.SubItems[2].Text = unit;
               item.SubItems[3].Text = date;
            }

        }
        
        //******************************************************* 
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                                       {
                                        components.Dispose();
                                       }
                                    }
                                    base.Dispose( disposing );
                                   }

                                   #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("IA W1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("IB W1");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("IC W1");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("IA W2");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("IB W2");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("IC W2");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("IG W2");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("Real Power");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("Reactive Power");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("Apparent Power");
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._List = new BasicControls.ExListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.button_Clear = new System.Windows.Forms.Button();
            this.button_Select = new System.Windows.Forms.Button();
            this.button_Reset = new System.Windows.Forms.Button();
            this._Cancel = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._List);
            this.groupBox4.Location = new System.Drawing.Point(11, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(457, 231);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Max Demand";
            // 
            // _List
            // 
            this._List.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._List.CheckBoxes = true;
            this._List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this._List.ForeColor = System.Drawing.Color.Navy;
            this._List.FullRowSelect = true;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            listViewItem7.StateImageIndex = 0;
            listViewItem8.StateImageIndex = 0;
            listViewItem9.StateImageIndex = 0;
            listViewItem10.StateImageIndex = 0;
            this._List.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10});
            this._List.Location = new System.Drawing.Point(12, 20);
            this._List.Margin = new System.Windows.Forms.Padding(1);
            this._List.MultiSelect = false;
            this._List.Name = "_List";
            this._List.Size = new System.Drawing.Size(433, 198);
            this._List.TabIndex = 0;
            this._List.UseCompatibleStateImageBehavior = false;
            this._List.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 125;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Max Value";
            this.columnHeader2.Width = 103;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Unit";
            this.columnHeader3.Width = 54;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Date/Time";
            this.columnHeader4.Width = 146;
            // 
            // button_Clear
            // 
            this.button_Clear.Location = new System.Drawing.Point(101, 245);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(84, 24);
            this.button_Clear.TabIndex = 3;
            this.button_Clear.Text = "Clear All";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // button_Select
            // 
            this.button_Select.Location = new System.Drawing.Point(11, 245);
            this.button_Select.Name = "button_Select";
            this.button_Select.Size = new System.Drawing.Size(84, 24);
            this.button_Select.TabIndex = 2;
            this.button_Select.Text = "Select All";
            this.button_Select.UseVisualStyleBackColor = true;
            this.button_Select.Click += new System.EventHandler(this.button_Select_Click);
            // 
            // button_Reset
            // 
            this.button_Reset.Location = new System.Drawing.Point(191, 245);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(128, 24);
            this.button_Reset.TabIndex = 1;
            this.button_Reset.Text = "Reset Selected Items";
            this.button_Reset.UseVisualStyleBackColor = true;
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._Cancel.Location = new System.Drawing.Point(384, 245);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(84, 24);
            this._Cancel.TabIndex = 14;
            this._Cancel.Text = "&OK";
            this._Cancel.UseVisualStyleBackColor = true;
            // 
            // FormDemand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 277);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this._Cancel);
            this.Controls.Add(this.button_Select);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.button_Reset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDemand";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Demand Status";
            this.Load += new System.EventHandler(this.FormDemand_Load);
            this.Shown += new System.EventHandler(this.FormDemand_Shown);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
