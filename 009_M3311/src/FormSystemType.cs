using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Utility;
using Communication;
using DeviceDataSet;
using Setpoint;

namespace M3311
{
    public class FormSystemType : FormSetpointsBase
    {
        CCommDataFlow m_DataFlow;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private BasicControls.OptionControl option_Frequency;
        private BasicControls.OptionControl option_CT;

        public FormSystemType()
        {
            this.InitializeComponent();
        }

        protected override void OnInitialize()
        {
            try
            {
                this.m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                this.LoadSetpoints("INIT");
                this.BindingSetpoint(null);
            }
            catch
            {
                this.Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            this.option_CT.BindingSetpoint(this.m_Setpoints["CT"]);
            this.option_Frequency.BindingSetpoint(this.m_Setpoints["FREQ"]);
        }

        private void save_Click(object sender, System.EventArgs e)
        {
            if (this.m_DataFlow == null)
                return;

            CSetpoint setpoint = this.m_Setpoints["CT"];
            CSetpoint freq = this.m_Setpoints["FREQ"];

            if (setpoint.IsChanged || freq.IsChanged)
            {
                if (CMessages.ShowQuestionYesNo(" Do you really want to change the system settings?  ", "System") != DialogResult.Yes)
                    return;

                Application.DoEvents();

                if (freq.IsChanged)
                    this.m_DataFlow.Protocol.WriteData(CDataSet.DataSet.SetpointsSet["FACTORY"]["FREQ"].Register, freq.Value);

                if (setpoint.IsChanged)
                    this.m_DataFlow.Protocol.FactorySet(CDataSet.DataSet.SetpointsSet["FACTORY"][(setpoint.Value == 0) ? "CT1A" : "CT5A"].Register);

                CResetUnit reset = new CResetUnit();
                if (reset.Reset(60, true) == DialogResult.OK &&
                    CDataSet.DataSet.Device.Initialize(CDataSet.DataSet.SetpointsSet, this.m_DataFlow))
                    this.DialogResult = DialogResult.OK;
                else
                    this.DialogResult = DialogResult.Cancel;
            }
            else
                this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.option_Frequency = new BasicControls.OptionControl();
            this.groupBox2 = new GroupBox();
            this.option_CT = new BasicControls.OptionControl();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            // save
            //
            this.save.Location = new Point(87, 107);
            this.save.Text = "Reset Unit";
            this.save.Click += new System.EventHandler(this.save_Click);
            //
            // cancel
            //
            this.cancel.Location = new Point(177, 107);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.option_Frequency);
            this.groupBox1.Location = new Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(253, 45);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nominal Frequency";
            //
            // option_Frequency
            //
            this.option_Frequency.DisableCaption = "50 Hz";
            this.option_Frequency.EnableCaption = "60 Hz";
            this.option_Frequency.ForeColor = Color.Navy;
            this.option_Frequency.Location = new Point(31, 19);
            this.option_Frequency.Name = "option_Frequency";
            this.option_Frequency.Size = new Size(198, 17);
            this.option_Frequency.TabIndex = 0;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.option_CT);
            this.groupBox2.Location = new Point(8, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(253, 44);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "CT Secondary Rating";
            //
            // option_CT
            //
            this.option_CT.DisableCaption = "1 A";
            this.option_CT.EnableCaption = "5 A";
            this.option_CT.ForeColor = Color.Navy;
            this.option_CT.Location = new Point(31, 19);
            this.option_CT.Name = "option_CT";
            this.option_CT.Size = new Size(198, 18);
            this.option_CT.TabIndex = 0;
            //
            // FormSystemType
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(271, 138);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormSystemType";
            this.Text = "System Config";
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
