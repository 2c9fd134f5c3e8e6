namespace M3311A
{
    using BasicControls;
    using DeviceDataSet;
    using Setpoint;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Utility;

    public class FormSystemType : FormSetpointsBase
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private OptionControl option_Frequency;
        private OptionControl option_CT;
        private CCommDataFlow m_DataFlow;

        public FormSystemType()
        {
            this.InitializeComponent();
        }

        protected override void BindingSetpoint(string id)
        {
            this.option_CT.BindingSetpoint(base.m_Setpoints["CT"]);
            this.option_Frequency.BindingSetpoint(base.m_Setpoints["FREQ"]);
        }

        protected override void OnInitialize()
        {
            try
            {
                this.m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                base.LoadSetpoints("INIT");
                this.BindingSetpoint(null);
            }
            catch
            {
                base.Close();
            }
        }

        private void save_Click(object sender, EventArgs e)
        {
            if (null != this.m_DataFlow)
            {
                CSetpoint setpoint = base.m_Setpoints["CT"];
                CSetpoint sP = base.m_Setpoints["FREQ"];
                if (setpoint.IsChanged || sP.IsChanged)
                {
                    if (CMessages.ShowQuestionYesNo(" Do you really want to change the system settings?  ", "System") != DialogResult.Yes)
                    {
                        return;
                    }
                    Application.DoEvents();
                    if (sP.IsChanged)
                    {
                        this.m_DataFlow.Protocol.WriteData(CDataSet.DataSet.SetpointsSet["FACTORY"]["FREQ"].Register, sP.Value);
                    }
                    if (setpoint.IsChanged)
                    {
                        this.m_DataFlow.Protocol.FactorySet(CDataSet.DataSet.SetpointsSet["FACTORY"][setpoint.Value == 0 ? "CT1A" : "CT5A"].Register);
                    }
                    if ((new CResetUnit().Reset(60, true) == DialogResult.OK) && (CDataSet.DataSet.Device.Initialize(CDataSet.DataSet.SetpointsSet, this.m_DataFlow) ? true : false))
                    {
                        base.DialogResult = DialogResult.OK;
                        return;
                    }
                }
                base.DialogResult = DialogResult.Cancel;
            }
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
            this.groupBox1 = new GroupBox();
            this.option_Frequency = new OptionControl();
            this.groupBox2 = new GroupBox();
            this.option_CT = new OptionControl();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            base.save.Location = new Point(87, 107);
            base.save.Text = "Reset Unit";
            base.save.Click += new EventHandler(this.save_Click);
            base.cancel.Location = new Point(177, 107);
            this.groupBox1.Controls.Add(this.option_Frequency);
            this.groupBox1.Location = new Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(253, 45);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nominal Frequency";
            this.option_Frequency.DisableCaption = "50 Hz";
            this.option_Frequency.EnableCaption = "60 Hz";
            this.option_Frequency.ForeColor = Color.Navy;
            this.option_Frequency.Location = new Point(31, 19);
            this.option_Frequency.Name = "option_Frequency";
            this.option_Frequency.Size = new Size(198, 17);
            this.option_Frequency.TabIndex = 0;
            this.groupBox2.Controls.Add(this.option_CT);
            this.groupBox2.Location = new Point(8, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(253, 44);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "CT Secondary Rating";
            this.option_CT.DisableCaption = "1 A";
            this.option_CT.EnableCaption = "5 A";
            this.option_CT.ForeColor = Color.Navy;
            this.option_CT.Location = new Point(31, 19);
            this.option_CT.Name = "option_CT";
            this.option_CT.Size = new Size(198, 18);
            this.option_CT.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(271, 138);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.groupBox2);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "FormSystemType";
            this.Text = "System Config";
            base.Controls.SetChildIndex(base.save, 0);
            base.Controls.SetChildIndex(this.groupBox2, 0);
            base.Controls.SetChildIndex(base.cancel, 0);
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
