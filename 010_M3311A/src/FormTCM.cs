/*
 * Edits the setpoints of four monitor channels, two labelled TCM and two CCM, each with an enable
 * button, input and output selectors, a delay and a drop delay. Initialization reads the
 * SYSTEM/TCMCCM setting, loads the "TCM" setpoint group and then binds the controls to it. A null
 * setting leaves channel 1 without its drop delay and disables channels 2 to 4, and an empty
 * setting binds everything but still disables channels 2 to 4.
 */
using System;
using System.Windows.Forms;
using Setpoint;
using DeviceDataSet;

namespace M3311A
{
    public class FormTCM : FormSetpointsBase
    {
        /// <summary>
        /// Null and empty are different cases: null skips most binding, while empty binds
        /// everything but locks channels 2 to 4.
        /// </summary>
        private string m_TCMCCMFlag;

        #region Visual Designer
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected BasicControls.EditControl edit_Delay1;
        protected BasicControls.ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected BasicControls.EditControl edit_DropDelay1;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected BasicControls.EditControl edit_DropDelay2;
        protected BasicControls.EditControl edit_Delay2;
        protected BasicControls.ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;
        protected System.Windows.Forms.GroupBox groupBox3;
        protected BasicControls.EditControl edit_DropDelay3;
        protected BasicControls.EditControl edit_Delay3;
        protected BasicControls.ButtonEnable enable3;
        protected Inputs inputs3;
        protected Outputs outputs3;
        protected System.Windows.Forms.GroupBox groupBox4;
        protected BasicControls.EditControl edit_DropDelay4;
        protected BasicControls.EditControl edit_Delay4;
        protected BasicControls.ButtonEnable enable4;
        protected Inputs inputs4;
        protected Outputs outputs4;

        public FormTCM()
        {
            InitializeComponent();
        }

        protected override void OnInitialize()
        {
            try
            {
                //
                // Get and initialize setpoints
                //
                m_TCMCCMFlag = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["TCMCCM"];

                // This must run before BindingSetpoint, which reads m_Setpoints.
                LoadSetpoints("TCM");
                BindingSetpoint(null);
            }

            catch
            {
                // Any failure, such as a missing settings key, closes the dialog instead of
                // showing unbound controls.
                Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            BindingIO(enable1, inputs1, outputs1, "1.E");
            edit_Delay1.BindingSetpoint(m_Setpoints["1.DL"]);

            if (m_TCMCCMFlag == null)
            {
                edit_DropDelay1.Enabled = false;
                groupBox2.Enabled = false;
                groupBox3.Enabled = false;
                groupBox4.Enabled = false;
            }
            else
            {
                BindingIO(enable2, inputs2, outputs2, "2.E");
                BindingIO(enable3, inputs3, outputs3, "3.E");
                BindingIO(enable4, inputs4, outputs4, "4.E");

                // The seven remaining editors are bound by following Next from "1.DRDL", so the
                // order of these lines must match the order of the setpoint chain.
                var ss = edit_DropDelay1.BindingSetpoint(m_Setpoints["1.DRDL"]);
                ss = edit_Delay2.BindingSetpoint(ss.Next);
                ss = edit_DropDelay2.BindingSetpoint(ss.Next);
                ss = edit_Delay3.BindingSetpoint(ss.Next);
                ss = edit_DropDelay3.BindingSetpoint(ss.Next);
                ss = edit_Delay4.BindingSetpoint(ss.Next);
                ss = edit_DropDelay4.BindingSetpoint(ss.Next);

                if (m_TCMCCMFlag.Length < 1)
                {
                    groupBox2.Enabled = false;
                    groupBox3.Enabled = false;
                    groupBox4.Enabled = false;
                }
            }
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }

        /// <summary>
        /// If the flag is null, the drop delay editor is switched back off whenever something
        /// re-enables it.
        /// </summary>
        private void edit_DropDelay1_EnabledChanged(object sender, EventArgs e)
        {
            if (m_TCMCCMFlag == null)
            {
                edit_DropDelay1.Enabled = false;
            }
        }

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
        /// Designer layout builds four identical group boxes, and every delay editor accepts values
        /// from 1 to 8160 cycles.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edit_DropDelay1 = new BasicControls.EditControl();
            this.edit_Delay1 = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new M3311A.Inputs();
            this.outputs1 = new M3311A.Outputs();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.edit_DropDelay2 = new BasicControls.EditControl();
            this.edit_Delay2 = new BasicControls.EditControl();
            this.enable2 = new BasicControls.ButtonEnable();
            this.inputs2 = new M3311A.Inputs();
            this.outputs2 = new M3311A.Outputs();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.edit_DropDelay3 = new BasicControls.EditControl();
            this.edit_Delay3 = new BasicControls.EditControl();
            this.enable3 = new BasicControls.ButtonEnable();
            this.inputs3 = new M3311A.Inputs();
            this.outputs3 = new M3311A.Outputs();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.edit_DropDelay4 = new BasicControls.EditControl();
            this.edit_Delay4 = new BasicControls.EditControl();
            this.enable4 = new BasicControls.ButtonEnable();
            this.inputs4 = new M3311A.Inputs();
            this.outputs4 = new M3311A.Outputs();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(495, 506);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(585, 506);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_DropDelay1);
            this.groupBox1.Controls.Add(this.edit_Delay1);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(663, 119);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "TCM #1";
            // 
            // edit_DropDelay1
            // 
            this.edit_DropDelay1.Caption = "Drop Delay:";
            this.edit_DropDelay1.Location = new System.Drawing.Point(58, 35);
            this.edit_DropDelay1.Max = ((short)(8160));
            this.edit_DropDelay1.Min = ((short)(1));
            this.edit_DropDelay1.Name = "edit_DropDelay1";
            this.edit_DropDelay1.Size = new System.Drawing.Size(431, 24);
            this.edit_DropDelay1.TabIndex = 4;
            this.edit_DropDelay1.Unit = "Cycles";
            this.edit_DropDelay1.EnabledChanged += new System.EventHandler(this.edit_DropDelay1_EnabledChanged);
            // 
            // edit_Delay1
            // 
            this.edit_Delay1.Caption = "Delay:";
            this.edit_Delay1.Location = new System.Drawing.Point(58, 14);
            this.edit_Delay1.Max = ((short)(8160));
            this.edit_Delay1.Min = ((short)(1));
            this.edit_Delay1.Name = "edit_Delay1";
            this.edit_Delay1.Size = new System.Drawing.Size(431, 24);
            this.edit_Delay1.TabIndex = 0;
            this.edit_Delay1.Unit = "Cycles";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(587, 11);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 1;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.DisableMask = ((uint)(1u));
            this.inputs1.Location = new System.Drawing.Point(316, 58);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(341, 55);
            this.inputs1.TabIndex = 3;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(6, 58);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(305, 55);
            this.outputs1.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edit_DropDelay2);
            this.groupBox2.Controls.Add(this.edit_Delay2);
            this.groupBox2.Controls.Add(this.enable2);
            this.groupBox2.Controls.Add(this.inputs2);
            this.groupBox2.Controls.Add(this.outputs2);
            this.groupBox2.Location = new System.Drawing.Point(6, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(663, 119);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "TCM #2";
            // 
            // edit_DropDelay2
            // 
            this.edit_DropDelay2.Caption = "Drop Delay:";
            this.edit_DropDelay2.Location = new System.Drawing.Point(58, 35);
            this.edit_DropDelay2.Max = ((short)(8160));
            this.edit_DropDelay2.Min = ((short)(1));
            this.edit_DropDelay2.Name = "edit_DropDelay2";
            this.edit_DropDelay2.Size = new System.Drawing.Size(431, 24);
            this.edit_DropDelay2.TabIndex = 4;
            this.edit_DropDelay2.Unit = "Cycles";
            // 
            // edit_Delay2
            // 
            this.edit_Delay2.Caption = "Delay:";
            this.edit_Delay2.Location = new System.Drawing.Point(58, 14);
            this.edit_Delay2.Max = ((short)(8160));
            this.edit_Delay2.Min = ((short)(1));
            this.edit_Delay2.Name = "edit_Delay2";
            this.edit_Delay2.Size = new System.Drawing.Size(431, 24);
            this.edit_Delay2.TabIndex = 0;
            this.edit_Delay2.Unit = "Cycles";
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.groupBox2;
            this.enable2.Location = new System.Drawing.Point(587, 11);
            this.enable2.Name = "enable2";
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 1;
            this.enable2.UseVisualStyleBackColor = true;
            // 
            // inputs2
            // 
            this.inputs2.DisableMask = ((uint)(2u));
            this.inputs2.Location = new System.Drawing.Point(316, 58);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new System.Drawing.Size(341, 55);
            this.inputs2.TabIndex = 3;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(6, 58);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new System.Drawing.Size(305, 55);
            this.outputs2.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.edit_DropDelay3);
            this.groupBox3.Controls.Add(this.edit_Delay3);
            this.groupBox3.Controls.Add(this.enable3);
            this.groupBox3.Controls.Add(this.inputs3);
            this.groupBox3.Controls.Add(this.outputs3);
            this.groupBox3.Location = new System.Drawing.Point(6, 256);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(663, 119);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "CCM #1";
            // 
            // edit_DropDelay3
            // 
            this.edit_DropDelay3.Caption = "Drop Delay:";
            this.edit_DropDelay3.Location = new System.Drawing.Point(58, 35);
            this.edit_DropDelay3.Max = ((short)(8160));
            this.edit_DropDelay3.Min = ((short)(1));
            this.edit_DropDelay3.Name = "edit_DropDelay3";
            this.edit_DropDelay3.Size = new System.Drawing.Size(431, 24);
            this.edit_DropDelay3.TabIndex = 4;
            this.edit_DropDelay3.Unit = "Cycles";
            // 
            // edit_Delay3
            // 
            this.edit_Delay3.Caption = "Delay:";
            this.edit_Delay3.Location = new System.Drawing.Point(58, 14);
            this.edit_Delay3.Max = ((short)(8160));
            this.edit_Delay3.Min = ((short)(1));
            this.edit_Delay3.Name = "edit_Delay3";
            this.edit_Delay3.Size = new System.Drawing.Size(431, 24);
            this.edit_Delay3.TabIndex = 0;
            this.edit_Delay3.Unit = "Cycles";
            // 
            // enable3
            // 
            this.enable3.ForeColor = System.Drawing.Color.Navy;
            this.enable3.Group = this.groupBox3;
            this.enable3.Location = new System.Drawing.Point(587, 11);
            this.enable3.Name = "enable3";
            this.enable3.Size = new System.Drawing.Size(70, 26);
            this.enable3.TabIndex = 1;
            this.enable3.UseVisualStyleBackColor = true;
            // 
            // inputs3
            // 
            this.inputs3.DisableMask = ((uint)(1u));
            this.inputs3.Location = new System.Drawing.Point(316, 58);
            this.inputs3.Name = "inputs3";
            this.inputs3.Size = new System.Drawing.Size(341, 55);
            this.inputs3.TabIndex = 3;
            // 
            // outputs3
            // 
            this.outputs3.Location = new System.Drawing.Point(6, 58);
            this.outputs3.Name = "outputs3";
            this.outputs3.Size = new System.Drawing.Size(305, 55);
            this.outputs3.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.edit_DropDelay4);
            this.groupBox4.Controls.Add(this.edit_Delay4);
            this.groupBox4.Controls.Add(this.enable4);
            this.groupBox4.Controls.Add(this.inputs4);
            this.groupBox4.Controls.Add(this.outputs4);
            this.groupBox4.Location = new System.Drawing.Point(6, 381);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(663, 119);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "CCM #2";
            // 
            // edit_DropDelay4
            // 
            this.edit_DropDelay4.Caption = "Drop Delay:";
            this.edit_DropDelay4.Location = new System.Drawing.Point(58, 35);
            this.edit_DropDelay4.Max = ((short)(8160));
            this.edit_DropDelay4.Min = ((short)(1));
            this.edit_DropDelay4.Name = "edit_DropDelay4";
            this.edit_DropDelay4.Size = new System.Drawing.Size(431, 24);
            this.edit_DropDelay4.TabIndex = 4;
            this.edit_DropDelay4.Unit = "Cycles";
            // 
            // edit_Delay4
            // 
            this.edit_Delay4.Caption = "Delay:";
            this.edit_Delay4.Location = new System.Drawing.Point(58, 14);
            this.edit_Delay4.Max = ((short)(8160));
            this.edit_Delay4.Min = ((short)(1));
            this.edit_Delay4.Name = "edit_Delay4";
            this.edit_Delay4.Size = new System.Drawing.Size(431, 24);
            this.edit_Delay4.TabIndex = 0;
            this.edit_Delay4.Unit = "Cycles";
            // 
            // enable4
            // 
            this.enable4.ForeColor = System.Drawing.Color.Navy;
            this.enable4.Group = this.groupBox4;
            this.enable4.Location = new System.Drawing.Point(587, 11);
            this.enable4.Name = "enable4";
            this.enable4.Size = new System.Drawing.Size(70, 26);
            this.enable4.TabIndex = 1;
            this.enable4.UseVisualStyleBackColor = true;
            // 
            // inputs4
            // 
            this.inputs4.DisableMask = ((uint)(2u));
            this.inputs4.Location = new System.Drawing.Point(316, 58);
            this.inputs4.Name = "inputs4";
            this.inputs4.Size = new System.Drawing.Size(341, 55);
            this.inputs4.TabIndex = 3;
            // 
            // outputs4
            // 
            this.outputs4.Location = new System.Drawing.Point(6, 58);
            this.outputs4.Name = "outputs4";
            this.outputs4.Size = new System.Drawing.Size(305, 55);
            this.outputs4.TabIndex = 2;
            // 
            // FormTCM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(677, 535);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormTCM";
            this.Text = "TCM/CCM: Trip/Close Circuit Monitor";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
