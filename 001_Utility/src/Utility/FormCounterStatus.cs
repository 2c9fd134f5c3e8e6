using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// The relay's STATUS group: the event counters (CPURESET and the words after it up to
    /// SELFERROR), the last self-test error codes (SELFERROR and the words after it named
    /// SELFERROR.n) and the checksums (CALIB, ROM, SP, hex). Checked counters or error codes are
    /// cleared on the connected relay (reset command at their register) and the group is read
    /// again.
    /// </summary>
    public class FormCounterStatus : Form
    {
        private CSetpoints m_Setpoints;
        private ListView list_Counter;
        private ListView list_ErrorCode;
        private Button button_ClearCounter;
        private Button button_ClearErrorCode;
        private Label label_Checksums;
        private Button button_OK;

        public FormCounterStatus()
        {
            InitializeComponent();
            if (CDeviceContext.SystemFont != null) Font = CDeviceContext.SystemFont;
        }

        private void FormCounterStatus_Load(object sender, EventArgs e)
        {
            try
            {
                m_Setpoints = CDataSet.DataSet.SetpointsSet["STATUS"];
                if (!CDataSet.DataSet.DataFlow.LoadData(m_Setpoints))
                {
                    CMessages.ShowLoadSetpointsErrorMessage();
                    Close();
                    return;
                }
                CSetpoint setpoint = m_Setpoints["CPURESET"];
                for (; setpoint != null && setpoint.ID != "SELFERROR"; setpoint = setpoint.Next)
                {
                    AddItem(list_Counter, GetCounterName(setpoint.ID), setpoint);
                }
                setpoint = m_Setpoints["SELFERROR"];
                for (int i = 0; setpoint != null && setpoint.ID.StartsWith("SELFERROR"); setpoint = setpoint.Next, i++)
                {
                    AddItem(list_ErrorCode, i == 0 ? "Last Self Test" : "Last Self Test-" + i.ToString(), setpoint);
                }
                // Clearing is a command to the relay, so there is nothing to clear in file mode.
                button_ClearCounter.Enabled = button_ClearErrorCode.Enabled = CDataSet.DataSet.DataFlow is CCommDataFlow;
                ShowValues();
            }
            catch
            {
                Close();
            }
        }

        private static string GetCounterName(string id)
        {
            switch (id)
            {
                case "CPURESET": return "Processor Reset";
                case "POWERLOSS": return "Power Loss";
                case "ALARM": return "Alarm";
            }
            if (id.StartsWith("OUT")) return "Output " + id.Substring(3);
            return id;
        }

        private static void AddItem(ListView list, string name, CSetpoint setpoint)
        {
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add("");
            item.Tag = setpoint;
            list.Items.Add(item);
        }

        /// <summary>
        /// Puts the loaded values into the lists and the checksum label.
        /// </summary>
        private void ShowValues()
        {
            foreach (ListView list in new ListView[] { list_Counter, list_ErrorCode })
            {
                foreach (ListViewItem item in list.Items)
                {
                    item.SubItems[1].Text = ((CSetpoint)item.Tag).Value.ToString();
                }
            }
            label_Checksums.Text = "Calibration: " + GetHex("CALIB") + "    ROM: " + GetHex("ROM")
                + "    Setpoint: " + GetHex("SP");
        }

        /// <summary>
        /// Four upper-case hex digits (255 gives "00FF"), or "-" when the relay has no such word.
        /// </summary>
        private string GetHex(string id)
        {
            CSetpoint setpoint = m_Setpoints[id];
            return setpoint == null ? "-" : setpoint.Value.ToString("X04");
        }

        private void button_ClearCounter_Click(object sender, EventArgs e)
        {
            ClearChecked(list_Counter, "Do you really want to clear the selected counters? ");
        }

        private void button_ClearErrorCode_Click(object sender, EventArgs e)
        {
            ClearChecked(list_ErrorCode, "Do you really want to clear the selected error codes? ");
        }

        /// <summary>
        /// Sends the reset command for every checked row, unchecking each after its success, then
        /// reads the group again; the first failure stops.
        /// </summary>
        private void ClearChecked(ListView list, string question)
        {
            CCommDataFlow dataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            if (dataFlow == null || list.CheckedItems.Count == 0) return;
            if (CMessages.ShowQuestionYesNo(question, "Clear") != DialogResult.Yes) return;
            Application.DoEvents();
            try
            {
                dataFlow.Lock = true;
                foreach (ListViewItem item in list.Items)
                {
                    if (!item.Checked) continue;
                    if (!dataFlow.Protocol.ResetData(((CSetpoint)item.Tag).Register))
                    {
                        CMessages.ShowErrorMessage("  Failed to clear the selected items.  ");
                        break;
                    }
                    item.Checked = false;
                }
                dataFlow.Lock = false;
                if (dataFlow.LoadData(m_Setpoints)) ShowValues();
            }
            catch { }
            dataFlow.Lock = false;
        }

        private static ListView CreateList(string valueTitle)
        {
            ListView list = new ListView();
            list.CheckBoxes = true;
            list.FullRowSelect = true;
            list.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            list.View = View.Details;
            list.Columns.Add("Items", 120);
            list.Columns.Add(valueTitle, 80);
            list.ForeColor = Color.Navy;
            return list;
        }

        private void InitializeComponent()
        {
            this.list_ErrorCode = CreateList("Error Code");
            this.list_Counter = CreateList("Counter");
            this.button_ClearErrorCode = new System.Windows.Forms.Button();
            this.button_ClearCounter = new System.Windows.Forms.Button();
            this.label_Checksums = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // list_ErrorCode
            // 
            this.list_ErrorCode.Location = new System.Drawing.Point(8, 8);
            this.list_ErrorCode.Name = "list_ErrorCode";
            this.list_ErrorCode.Size = new System.Drawing.Size(220, 110);
            this.list_ErrorCode.TabIndex = 0;
            // 
            // button_ClearErrorCode
            // 
            this.button_ClearErrorCode.Location = new System.Drawing.Point(8, 124);
            this.button_ClearErrorCode.Name = "button_ClearErrorCode";
            this.button_ClearErrorCode.Size = new System.Drawing.Size(220, 24);
            this.button_ClearErrorCode.TabIndex = 1;
            this.button_ClearErrorCode.Text = "Clear Selected Error Codes";
            this.button_ClearErrorCode.Click += new System.EventHandler(this.button_ClearErrorCode_Click);
            // 
            // list_Counter
            // 
            this.list_Counter.Location = new System.Drawing.Point(236, 8);
            this.list_Counter.Name = "list_Counter";
            this.list_Counter.Size = new System.Drawing.Size(220, 250);
            this.list_Counter.TabIndex = 2;
            // 
            // button_ClearCounter
            // 
            this.button_ClearCounter.Location = new System.Drawing.Point(236, 264);
            this.button_ClearCounter.Name = "button_ClearCounter";
            this.button_ClearCounter.Size = new System.Drawing.Size(220, 24);
            this.button_ClearCounter.TabIndex = 3;
            this.button_ClearCounter.Text = "Clear Selected Counters";
            this.button_ClearCounter.Click += new System.EventHandler(this.button_ClearCounter_Click);
            // 
            // label_Checksums
            // 
            this.label_Checksums.ForeColor = System.Drawing.Color.Blue;
            this.label_Checksums.Location = new System.Drawing.Point(8, 160);
            this.label_Checksums.Name = "label_Checksums";
            this.label_Checksums.Size = new System.Drawing.Size(220, 60);
            this.label_Checksums.TabIndex = 4;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(372, 296);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(84, 24);
            this.button_OK.TabIndex = 5;
            this.button_OK.Text = "OK";
            // 
            // FormCounterStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(464, 328);
            this.Controls.Add(this.list_ErrorCode);
            this.Controls.Add(this.button_ClearErrorCode);
            this.Controls.Add(this.list_Counter);
            this.Controls.Add(this.button_ClearCounter);
            this.Controls.Add(this.label_Checksums);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCounterStatus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Counters and Error Codes";
            this.Load += new System.EventHandler(this.FormCounterStatus_Load);
            this.ResumeLayout(false);
        }
    }
}
