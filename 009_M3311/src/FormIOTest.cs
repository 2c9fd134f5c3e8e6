/*
 * Lets an operator switch device outputs by hand. Two bit-mask checkbox groups pick which outputs
 * to open or which to close. The Open and Close buttons then write 0 or 1 to one register per
 * selected bit, counting up from the register of the IOTEST/OUT setpoint. On load the form asks
 * for confirmation and closes unless the user answers Yes. The two selections are kept disjoint,
 * so no output is marked for both actions.
 */
namespace M3311
{
    using BasicControls;
    using DeviceDataSet;
    using Setpoint;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Utility;

    public class FormIOTest : Form
    {
        /// <summary>
        /// Set on load only when the data set's flow is a CCommDataFlow; otherwise it stays null,
        /// and each button click ends in the catch's error message because assigning Lock on null
        /// throws.
        /// </summary>
        private CCommDataFlow m_DataFlow;
        private IContainer components;
        private Outputs outputs_Open;
        private Outputs outputs_Close;
        private Button button_OK;
        private Button button_Open;
        private Button button_Close;

        public FormIOTest()
        {
            this.InitializeComponent();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            try
            {
                // Lock is held for the whole write sequence and released in finally, so an
                // exception or an early break still unlocks it.
                this.m_DataFlow.Lock = true;
                uint selection = this.outputs_Close.Value;
                CSetpoint setpoint = CDataSet.DataSet.SetpointsSet["IOTEST"]["OUT"];
                for (int i = 0; i < this.outputs_Close.ChecksCount; i++)
                {
                    // Bit i maps to register Register + i; for example a selection of 0b101 with
                    // three checks writes registers Register and Register + 2 and skips Register +
                    // 1.
                    if ((selection & (1 << i)) != 0)
                    {
                        // A failed write is reported, and the outputs after it are not written.
                        if (!this.m_DataFlow.Protocol.WriteData(setpoint.Register + i, 1))
                        {
                            MessageBox.Show("Outputs could not be closed.", "Output Test", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                }
                // The selection is cleared after the loop, also when a failed write broke out of
                // it early.
                this.outputs_Close.SetValue(0);
            }
            catch
            {
                MessageBox.Show("Outputs could not be closed.", "Output Test", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Guards the release because the null case reaches finally through the exception
                // thrown at the Lock assignment.
                if (this.m_DataFlow != null)
                    this.m_DataFlow.Lock = false;
            }
        }

        private void button_Open_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_DataFlow.Lock = true;
                uint selection = this.outputs_Open.Value;
                CSetpoint setpoint = CDataSet.DataSet.SetpointsSet["IOTEST"]["OUT"];
                for (int i = 0; i < this.outputs_Open.ChecksCount; i++)
                {
                    if ((selection & (1 << i)) != 0)
                    {
                        // Opening writes 0 where closing writes 1, to the same register for each
                        // output.
                        if (!this.m_DataFlow.Protocol.WriteData(setpoint.Register + i, 0))
                        {
                            MessageBox.Show("Outputs could not be opened.", "Output Test", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                }
                this.outputs_Open.SetValue(0);
            }
            catch
            {
                MessageBox.Show("Outputs could not be opened.", "Output Test", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (this.m_DataFlow != null)
                    this.m_DataFlow.Lock = false;
            }
        }

        private void FormIOTest_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void FormIOTest_Load(object sender, EventArgs e)
        {
            try
            {
                this.m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                // The question is asked only when a CCommDataFlow was found; without one the form
                // stays open and nothing is asked.
                if ((this.m_DataFlow != null) && (CMessages.ShowQuestionYesNo("Warning:\nOpen or close outputs could be very hazardous.    \n\nDo you really want to test outputs?", "Output Test") != DialogResult.Yes))
                {
                    base.Close();
                }
            }
            catch
            {
            }
        }

        private void outputs_Close_ControlChanged(Control control)
        {
            // Removes from the open selection every bit now selected for closing; e.g. open 0b0110
            // and close 0b0011 leave open at 0b0100.
            this.outputs_Open.SetValue(this.outputs_Open.Value & ~this.outputs_Close.Value);
        }

        private void outputs_Open_ControlChanged(Control control)
        {
            // Mirror of the close handler: bits newly selected for opening are removed from the
            // close selection.
            this.outputs_Close.SetValue(this.outputs_Close.Value & ~this.outputs_Open.Value);
        }

        private void OnMeteringValue(string id, int[] buffer)
        {
            this.ShowIO(buffer);
        }

        private void ShowIO(int[] ios)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.outputs_Open = new Outputs();
            this.outputs_Close = new Outputs();
            this.button_OK = new Button();
            this.button_Open = new Button();
            this.button_Close = new Button();
            base.SuspendLayout();
            this.outputs_Open.Caption = "Open Contact Selection";
            this.outputs_Open.EnableEmptyWarning = false;
            this.outputs_Open.Location = new Point(8, 6);
            this.outputs_Open.Name = "outputs_Open";
            this.outputs_Open.Size = new Size(344, 44);
            this.outputs_Open.TabIndex = 12;
            this.outputs_Open.ControlChanged += new Event_ControlChanged(this.outputs_Open_ControlChanged);
            this.outputs_Close.Caption = "Close Contact Selection";
            this.outputs_Close.EnableEmptyWarning = false;
            this.outputs_Close.Location = new Point(8, 56);
            this.outputs_Close.Name = "outputs_Close";
            this.outputs_Close.Size = new Size(344, 42);
            this.outputs_Close.TabIndex = 13;
            this.outputs_Close.ControlChanged += new Event_ControlChanged(this.outputs_Close_ControlChanged);
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_OK.Location = new Point(268, 105);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(84, 24);
            this.button_OK.TabIndex = 15;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_Open.Location = new Point(12, 105);
            this.button_Open.Name = "button_Open";
            this.button_Open.Size = new Size(84, 24);
            this.button_Open.TabIndex = 16;
            this.button_Open.Text = "Open";
            this.button_Open.UseVisualStyleBackColor = true;
            this.button_Open.Click += new EventHandler(this.button_Open_Click);
            this.button_Close.Location = new Point(102, 105);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(84, 24);
            this.button_Close.TabIndex = 17;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(360, 135);
            base.Controls.Add(this.button_Close);
            base.Controls.Add(this.button_Open);
            base.Controls.Add(this.button_OK);
            base.Controls.Add(this.outputs_Close);
            base.Controls.Add(this.outputs_Open);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormIOTest";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "I/O Test";
            base.Load += new EventHandler(this.FormIOTest_Load);
            base.FormClosed += new FormClosedEventHandler(this.FormIOTest_FormClosed);
            base.ResumeLayout(false);
        }
    }
}
