using System;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// Output test of the connected relay: outputs checked in the Open row are written 0 and those
    /// in the Close row 1, at IOTEST OUT + output index. The user confirms the hazard before
    /// anything can be written; in file mode nothing is written.
    /// </summary>
    public class FormIOTest : Form
    {
        private CCommDataFlow m_DataFlow;
        private Outputs outputs_Open;
        private Outputs outputs_Close;
        private Button button_OK;
        private Button button_Open;
        private Button button_Close;

        public FormIOTest()
        {
            InitializeComponent();
            if (CDeviceContext.SystemFont != null) Font = CDeviceContext.SystemFont;
        }

        private void FormIOTest_Load(object sender, EventArgs e)
        {
            m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            button_Open.Enabled = button_Close.Enabled = m_DataFlow != null;
            // Answering anything but Yes closes the dialog before it is shown.
            if (m_DataFlow != null && CMessages.ShowQuestionYesNo(
                "Warning:\nOpen or close outputs could be very hazardous.    \n\nDo you really want to test outputs?",
                "Output Test") != DialogResult.Yes)
            {
                Close();
            }
        }

        private void button_Open_Click(object sender, EventArgs e)
        {
            WriteOutputs(outputs_Open, 0);
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            WriteOutputs(outputs_Close, 1);
        }

        /// <summary>
        /// Bit i of the selection writes value to OUT + i; the first failure stops the writes.
        /// The selection is cleared afterwards, so each press acts on newly checked outputs.
        /// </summary>
        private void WriteOutputs(Outputs outputs, int value)
        {
            if (m_DataFlow == null) return;
            try
            {
                uint selection = outputs.Value;
                CSetpoint setpoint = CDataSet.DataSet.SetpointsSet["IOTEST"]["OUT"];
                m_DataFlow.Lock = true;
                for (int i = 0; i < outputs.ChecksCount; i++)
                {
                    if ((selection & (1u << i)) != 0 && !m_DataFlow.Protocol.WriteData(setpoint.Register + i, value))
                    {
                        CMessages.ShowErrorMessage("  Failed to change the output.   ");
                        break;
                    }
                }
                outputs.SetValue(0);
            }
            catch { }
            m_DataFlow.Lock = false;
        }

        private void outputs_Open_ControlChanged(Control control)
        {
            // Keeps the two selections disjoint, so no output is selected in both rows.
            outputs_Close.SetValue(outputs_Close.Value & ~outputs_Open.Value);
        }

        private void outputs_Close_ControlChanged(Control control)
        {
            outputs_Open.SetValue(outputs_Open.Value & ~outputs_Close.Value);
        }

        private void InitializeComponent()
        {
            this.outputs_Open = new BasicControls.Outputs();
            this.outputs_Close = new BasicControls.Outputs();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Open = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // outputs_Open
            // 
            this.outputs_Open.Caption = "Open Contact Selection";
            this.outputs_Open.EnableEmptyWarning = false;
            this.outputs_Open.Location = new System.Drawing.Point(8, 6);
            this.outputs_Open.Name = "outputs_Open";
            this.outputs_Open.Size = new System.Drawing.Size(344, 44);
            this.outputs_Open.TabIndex = 0;
            this.outputs_Open.ControlChanged += new Utility.Event_ControlChanged(this.outputs_Open_ControlChanged);
            // 
            // outputs_Close
            // 
            this.outputs_Close.Caption = "Close Contact Selection";
            this.outputs_Close.EnableEmptyWarning = false;
            this.outputs_Close.Location = new System.Drawing.Point(8, 56);
            this.outputs_Close.Name = "outputs_Close";
            this.outputs_Close.Size = new System.Drawing.Size(344, 44);
            this.outputs_Close.TabIndex = 1;
            this.outputs_Close.ControlChanged += new Utility.Event_ControlChanged(this.outputs_Close_ControlChanged);
            // 
            // button_Open
            // 
            this.button_Open.Location = new System.Drawing.Point(8, 106);
            this.button_Open.Name = "button_Open";
            this.button_Open.Size = new System.Drawing.Size(84, 24);
            this.button_Open.TabIndex = 2;
            this.button_Open.Text = "Open";
            this.button_Open.Click += new System.EventHandler(this.button_Open_Click);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(98, 106);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(84, 24);
            this.button_Close.TabIndex = 3;
            this.button_Close.Text = "Close";
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(268, 106);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(84, 24);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            // 
            // FormIOTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(360, 136);
            this.Controls.Add(this.outputs_Open);
            this.Controls.Add(this.outputs_Close);
            this.Controls.Add(this.button_Open);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIOTest";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "I/O Test";
            this.Load += new System.EventHandler(this.FormIOTest_Load);
            this.ResumeLayout(false);
        }
    }
}
