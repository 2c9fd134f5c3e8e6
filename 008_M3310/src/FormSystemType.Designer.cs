namespace M3310
{
    partial class FormSystemType
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.option_Frequency = new BasicControls.OptionControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.option_CT = new BasicControls.OptionControl();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(87, 107);
            this.save.Text = "Reset Unit";
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(177, 107);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.option_Frequency);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(253, 45);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nominal Frequency";
            // 
            // option_Frequency
            // 
            this.option_Frequency.DisableCaption = "50 Hz";
            this.option_Frequency.EnableCaption = "60 Hz";
            this.option_Frequency.ForeColor = System.Drawing.Color.Navy;
            this.option_Frequency.Location = new System.Drawing.Point(31, 19);
            this.option_Frequency.Name = "option_Frequency";
            this.option_Frequency.Size = new System.Drawing.Size(198, 17);
            this.option_Frequency.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.option_CT);
            this.groupBox2.Location = new System.Drawing.Point(8, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(253, 44);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "CT Secondary Rating";
            // 
            // option_CT
            // 
            this.option_CT.DisableCaption = "1 A";
            this.option_CT.EnableCaption = "5 A";
            this.option_CT.ForeColor = System.Drawing.Color.Navy;
            this.option_CT.Location = new System.Drawing.Point(31, 19);
            this.option_CT.Name = "option_CT";
            this.option_CT.Size = new System.Drawing.Size(198, 18);
            this.option_CT.TabIndex = 0;
            // 
            // FormSystemType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 138);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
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

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private BasicControls.OptionControl option_Frequency;
        private BasicControls.OptionControl option_CT;
    }
}
