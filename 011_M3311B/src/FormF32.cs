/*
 * Edits three stages of setpoints in one dialog, loaded under the key "32" into the inherited
 * m_Setpoints collection. OnInitialize loads them before BindingSetpoint ties each group box's
 * controls to entries named by stage number and suffix, so loading must come first. Each stage has
 * pickup, delay, a power option, a LED option and enable, input and output wiring, and stage 3
 * adds a direction option. Save writes the values back through the base class.
 */
using BasicControls;
using Setpoint;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace M3311B
{
    public class FormF32 : FormSetpointsBase
    {
        #region Variables
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected BasicControls.EditControl edit_Delay1;
        protected BasicControls.EditControl edit_Pickup1;
        protected BasicControls.ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected BasicControls.EditControl edit_Delay2;
        protected BasicControls.EditControl edit_Pickup2;
        protected BasicControls.ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;
        protected System.Windows.Forms.GroupBox groupBox3;
        protected BasicControls.EditControl edit_Delay3;
        protected BasicControls.EditControl edit_Pickup3;
        protected BasicControls.ButtonEnable enable3;
        protected Inputs inputs3;
        protected Outputs outputs3;
        private OptionControl option_LED1;
        private Label label1;
        private OptionControl option_Power1;
        private OptionControl option_LED2;
        private Label label2;
        private OptionControl option_Power2;
        private OptionControl option_LED3;
        private Label label3;
        private OptionControl option_Power3;
        private OptionControl option_Dir3;
        private Label label4;
        #endregion Variables

        #region Methods
        public FormF32()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Any exception from loading or binding closes the form instead of leaving it open with
        /// unbound controls.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                this.LoadSetpoints("32");
                this.BindingSetpoint(null);
            }
            catch
            {
                this.Close();
            }
        }

        /// <summary>
        /// The id argument is not read, and all three stages are bound on each call. Keys follow
        /// "&lt;stage&gt;.&lt;suffix&gt;", so stage 2's pickup is "2.PU".
        /// </summary>
        protected override void BindingSetpoint(string id)
        {
            base.BindingIO(this.enable1, this.inputs1, this.outputs1, "1.E");
            this.edit_Pickup1.BindingSetpoint(base.m_Setpoints["1.PU"]);
            this.edit_Delay1.BindingSetpoint(base.m_Setpoints["1.DL"]);
            // The LED option has no key of its own. It binds to Next of the setpoint that the
            // power control returns.
            CSetpoint set = this.option_Power1.BindingSetpoint(base.m_Setpoints["1.POW"]);
            this.option_LED1.BindingSetpoint(set.Next);
            base.BindingIO(this.enable2, this.inputs2, this.outputs2, "2.E");
            this.edit_Pickup2.BindingSetpoint(base.m_Setpoints["2.PU"]);
            this.edit_Delay2.BindingSetpoint(base.m_Setpoints["2.DL"]);
            set = this.option_Power2.BindingSetpoint(base.m_Setpoints["2.POW"]);
            this.option_LED2.BindingSetpoint(set.Next);
            base.BindingIO(this.enable3, this.inputs3, this.outputs3, "3.E");
            this.edit_Pickup3.BindingSetpoint(base.m_Setpoints["3.PU"]);
            this.edit_Delay3.BindingSetpoint(base.m_Setpoints["3.DL"]);
            set = this.option_Power3.BindingSetpoint(base.m_Setpoints["3.POW"]);
            set = this.option_LED3.BindingSetpoint(set.Next);
            // Only stage 3 binds a direction setpoint, which matches the extra option_Dir3 control
            // in groupBox3.
            this.option_Dir3.BindingSetpoint(base.m_Setpoints["3.DIR"]);
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            base.SaveSetpoints();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// save and cancel come from the base form. This code only moves them below the three group
        /// boxes and wires save to _Save_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.option_LED1 = new BasicControls.OptionControl();
            this.label1 = new System.Windows.Forms.Label();
            this.option_Power1 = new BasicControls.OptionControl();
            this.edit_Delay1 = new BasicControls.EditControl();
            this.edit_Pickup1 = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new M3311B.Inputs();
            this.outputs1 = new M3311B.Outputs();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.option_LED2 = new BasicControls.OptionControl();
            this.label2 = new System.Windows.Forms.Label();
            this.option_Power2 = new BasicControls.OptionControl();
            this.edit_Delay2 = new BasicControls.EditControl();
            this.edit_Pickup2 = new BasicControls.EditControl();
            this.enable2 = new BasicControls.ButtonEnable();
            this.inputs2 = new M3311B.Inputs();
            this.outputs2 = new M3311B.Outputs();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.option_Dir3 = new BasicControls.OptionControl();
            this.label4 = new System.Windows.Forms.Label();
            this.option_LED3 = new BasicControls.OptionControl();
            this.label3 = new System.Windows.Forms.Label();
            this.option_Power3 = new BasicControls.OptionControl();
            this.edit_Delay3 = new BasicControls.EditControl();
            this.edit_Pickup3 = new BasicControls.EditControl();
            this.enable3 = new BasicControls.ButtonEnable();
            this.inputs3 = new M3311B.Inputs();
            this.outputs3 = new M3311B.Outputs();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(498, 486);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(588, 486);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.option_LED1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.option_Power1);
            this.groupBox1.Controls.Add(this.edit_Delay1);
            this.groupBox1.Controls.Add(this.edit_Pickup1);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(664, 149);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "#1";
            // 
            // option_LED1
            // 
            this.option_LED1.ForeColor = System.Drawing.Color.Navy;
            this.option_LED1.Location = new System.Drawing.Point(414, 64);
            this.option_LED1.Name = "option_LED1";
            this.option_LED1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.option_LED1.Size = new System.Drawing.Size(167, 16);
            this.option_LED1.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(342, 66);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Target LED:";
            // 
            // option_Power1
            // 
            this.option_Power1.DisableCaption = "Overpower";
            this.option_Power1.EnableCaption = "Underpower";
            this.option_Power1.ForeColor = System.Drawing.Color.Navy;
            this.option_Power1.Location = new System.Drawing.Point(89, 64);
            this.option_Power1.Name = "option_Power1";
            this.option_Power1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.option_Power1.Size = new System.Drawing.Size(181, 17);
            this.option_Power1.TabIndex = 7;
            // 
            // edit_Delay1
            // 
            this.edit_Delay1.Caption = "Time Delay:";
            this.edit_Delay1.Location = new System.Drawing.Point(59, 40);
            this.edit_Delay1.Name = "edit_Delay1";
            this.edit_Delay1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Delay1.Size = new System.Drawing.Size(417, 22);
            this.edit_Delay1.TabIndex = 1;
            this.edit_Delay1.Unit = "Cycles";
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Pickup:";
            this.edit_Pickup1.Location = new System.Drawing.Point(42, 19);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Pickup1.Size = new System.Drawing.Size(434, 20);
            this.edit_Pickup1.TabIndex = 0;
            this.edit_Pickup1.Unit = "PU";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(589, 15);
            this.enable1.Name = "enable1";
            this.enable1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 4;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.Location = new System.Drawing.Point(316, 88);
            this.inputs1.Name = "inputs1";
            this.inputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs1.Size = new System.Drawing.Size(341, 55);
            this.inputs1.TabIndex = 6;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(6, 88);
            this.outputs1.Name = "outputs1";
            this.outputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs1.Size = new System.Drawing.Size(304, 55);
            this.outputs1.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.option_LED2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.option_Power2);
            this.groupBox2.Controls.Add(this.edit_Delay2);
            this.groupBox2.Controls.Add(this.edit_Pickup2);
            this.groupBox2.Controls.Add(this.enable2);
            this.groupBox2.Controls.Add(this.inputs2);
            this.groupBox2.Controls.Add(this.outputs2);
            this.groupBox2.Location = new System.Drawing.Point(8, 161);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(664, 149);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "#2";
            // 
            // option_LED2
            // 
            this.option_LED2.ForeColor = System.Drawing.Color.Navy;
            this.option_LED2.Location = new System.Drawing.Point(413, 66);
            this.option_LED2.Name = "option_LED2";
            this.option_LED2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.option_LED2.Size = new System.Drawing.Size(167, 16);
            this.option_LED2.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(341, 68);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Target LED:";
            // 
            // option_Power2
            // 
            this.option_Power2.DisableCaption = "Overpower";
            this.option_Power2.EnableCaption = "Underpower";
            this.option_Power2.ForeColor = System.Drawing.Color.Navy;
            this.option_Power2.Location = new System.Drawing.Point(88, 66);
            this.option_Power2.Name = "option_Power2";
            this.option_Power2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.option_Power2.Size = new System.Drawing.Size(181, 17);
            this.option_Power2.TabIndex = 10;
            // 
            // edit_Delay2
            // 
            this.edit_Delay2.Caption = "Time Delay:";
            this.edit_Delay2.Location = new System.Drawing.Point(59, 40);
            this.edit_Delay2.Name = "edit_Delay2";
            this.edit_Delay2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Delay2.Size = new System.Drawing.Size(417, 22);
            this.edit_Delay2.TabIndex = 1;
            this.edit_Delay2.Unit = "Cycles";
            // 
            // edit_Pickup2
            // 
            this.edit_Pickup2.Caption = "Pickup:";
            this.edit_Pickup2.Location = new System.Drawing.Point(42, 19);
            this.edit_Pickup2.Name = "edit_Pickup2";
            this.edit_Pickup2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Pickup2.Size = new System.Drawing.Size(434, 20);
            this.edit_Pickup2.TabIndex = 0;
            this.edit_Pickup2.Unit = "PU";
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.groupBox2;
            this.enable2.Location = new System.Drawing.Point(589, 15);
            this.enable2.Name = "enable2";
            this.enable2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 4;
            this.enable2.UseVisualStyleBackColor = true;
            // 
            // inputs2
            // 
            this.inputs2.Location = new System.Drawing.Point(316, 88);
            this.inputs2.Name = "inputs2";
            this.inputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs2.Size = new System.Drawing.Size(341, 55);
            this.inputs2.TabIndex = 6;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(6, 88);
            this.outputs2.Name = "outputs2";
            this.outputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs2.Size = new System.Drawing.Size(305, 55);
            this.outputs2.TabIndex = 5;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.option_Dir3);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.option_LED3);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.option_Power3);
            this.groupBox3.Controls.Add(this.edit_Delay3);
            this.groupBox3.Controls.Add(this.edit_Pickup3);
            this.groupBox3.Controls.Add(this.enable3);
            this.groupBox3.Controls.Add(this.inputs3);
            this.groupBox3.Controls.Add(this.outputs3);
            this.groupBox3.Location = new System.Drawing.Point(8, 316);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(664, 164);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "#3";
            // 
            // option_Dir3
            // 
            this.option_Dir3.DisableCaption = "Real";
            this.option_Dir3.EnableCaption = "Reactive";
            this.option_Dir3.ForeColor = System.Drawing.Color.Navy;
            this.option_Dir3.Location = new System.Drawing.Point(230, 83);
            this.option_Dir3.Name = "option_Dir3";
            this.option_Dir3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.option_Dir3.Size = new System.Drawing.Size(129, 16);
            this.option_Dir3.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(86, 85);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label4.Size = new System.Drawing.Size(134, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Directional Power Sensing:";
            // 
            // option_LED3
            // 
            this.option_LED3.ForeColor = System.Drawing.Color.Navy;
            this.option_LED3.Location = new System.Drawing.Point(413, 65);
            this.option_LED3.Name = "option_LED3";
            this.option_LED3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.option_LED3.Size = new System.Drawing.Size(167, 16);
            this.option_LED3.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(341, 67);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Target LED:";
            // 
            // option_Power3
            // 
            this.option_Power3.DisableCaption = "Overpower";
            this.option_Power3.EnableCaption = "Underpower";
            this.option_Power3.ForeColor = System.Drawing.Color.Navy;
            this.option_Power3.Location = new System.Drawing.Point(88, 65);
            this.option_Power3.Name = "option_Power3";
            this.option_Power3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.option_Power3.Size = new System.Drawing.Size(181, 17);
            this.option_Power3.TabIndex = 10;
            // 
            // edit_Delay3
            // 
            this.edit_Delay3.Caption = "Time Delay:";
            this.edit_Delay3.Location = new System.Drawing.Point(59, 40);
            this.edit_Delay3.Name = "edit_Delay3";
            this.edit_Delay3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Delay3.Size = new System.Drawing.Size(417, 22);
            this.edit_Delay3.TabIndex = 1;
            this.edit_Delay3.Unit = "Cycles";
            // 
            // edit_Pickup3
            // 
            this.edit_Pickup3.Caption = "Pickup:";
            this.edit_Pickup3.Location = new System.Drawing.Point(42, 19);
            this.edit_Pickup3.Name = "edit_Pickup3";
            this.edit_Pickup3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Pickup3.Size = new System.Drawing.Size(434, 20);
            this.edit_Pickup3.TabIndex = 0;
            this.edit_Pickup3.Unit = "PU";
            // 
            // enable3
            // 
            this.enable3.ForeColor = System.Drawing.Color.Navy;
            this.enable3.Group = this.groupBox3;
            this.enable3.Location = new System.Drawing.Point(589, 15);
            this.enable3.Name = "enable3";
            this.enable3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.enable3.Size = new System.Drawing.Size(70, 26);
            this.enable3.TabIndex = 4;
            this.enable3.UseVisualStyleBackColor = true;
            // 
            // inputs3
            // 
            this.inputs3.Location = new System.Drawing.Point(316, 103);
            this.inputs3.Name = "inputs3";
            this.inputs3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs3.Size = new System.Drawing.Size(341, 55);
            this.inputs3.TabIndex = 6;
            // 
            // outputs3
            // 
            this.outputs3.Location = new System.Drawing.Point(6, 103);
            this.outputs3.Name = "outputs3";
            this.outputs3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs3.Size = new System.Drawing.Size(305, 55);
            this.outputs3.TabIndex = 5;
            // 
            // FormF32
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(681, 516);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF32";
            this.Text = "32: Directional Power";
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Methods
    }
}
