namespace M3311
{
    partial class FormF50BF
    {
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.GroupBox groupBox1;
        protected Inputs inputs_Init;
        protected Outputs outputs_Init;
        protected BasicControls.EditControl edit_Pickup2;
        protected BasicControls.EditControl edit_Delay;
        protected BasicControls.EditControl edit_Pickup1;
        protected BasicControls.ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected System.Windows.Forms.TabControl pages;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.TabPage tabPage3;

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
            this.inputs_Init = new M3311.Inputs();
            this.outputs_Init = new M3311.Outputs();
            this.edit_Pickup2 = new BasicControls.EditControl();
            this.edit_Delay = new BasicControls.EditControl();
            this.edit_Pickup1 = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new M3311.Inputs();
            this.outputs1 = new M3311.Outputs();
            this.pages = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1.SuspendLayout();
            this.pages.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(421, 236);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(511, 236);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.inputs_Init);
            this.groupBox1.Controls.Add(this.outputs_Init);
            this.groupBox1.Controls.Add(this.edit_Pickup2);
            this.groupBox1.Controls.Add(this.edit_Delay);
            this.groupBox1.Controls.Add(this.edit_Pickup1);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(16, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(569, 188);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "F50BF";
            // 
            // inputs_Init
            // 
            this.inputs_Init.Caption = "Input Initiate";
            this.inputs_Init.CountPerRow = ((byte)(6));
            this.inputs_Init.Location = new System.Drawing.Point(321, 89);
            this.inputs_Init.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs_Init.Name = "inputs_Init";
            this.inputs_Init.Size = new System.Drawing.Size(239, 43);
            this.inputs_Init.TabIndex = 12;
            // 
            // outputs_Init
            // 
            this.outputs_Init.Caption = "Output Initiate";
            this.outputs_Init.EnableEmptyWarning = false;
            this.outputs_Init.Location = new System.Drawing.Point(9, 89);
            this.outputs_Init.Name = "outputs_Init";
            this.outputs_Init.Size = new System.Drawing.Size(305, 43);
            this.outputs_Init.TabIndex = 11;
            // 
            // edit_Pickup2
            // 
            this.edit_Pickup2.Caption = "Residual Pickup:";
            this.edit_Pickup2.Location = new System.Drawing.Point(23, 38);
            this.edit_Pickup2.Name = "edit_Pickup2";
            this.edit_Pickup2.Size = new System.Drawing.Size(436, 21);
            this.edit_Pickup2.TabIndex = 10;
            this.edit_Pickup2.Unit = "A";
            // 
            // edit_Delay
            // 
            this.edit_Delay.Caption = "Time Delay:";
            this.edit_Delay.Location = new System.Drawing.Point(42, 59);
            this.edit_Delay.Name = "edit_Delay";
            this.edit_Delay.Size = new System.Drawing.Size(417, 24);
            this.edit_Delay.TabIndex = 9;
            this.edit_Delay.Unit = "Cycles";
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Phase Pickup:";
            this.edit_Pickup1.Location = new System.Drawing.Point(42, 17);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.Size = new System.Drawing.Size(417, 21);
            this.edit_Pickup1.TabIndex = 8;
            this.edit_Pickup1.Unit = "A";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(488, 12);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 7;
            this.enable1.Text = "Enabled";
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = ((byte)(6));
            this.inputs1.Location = new System.Drawing.Point(321, 138);
            this.inputs1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(240, 43);
            this.inputs1.TabIndex = 6;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(9, 138);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(306, 43);
            this.outputs1.TabIndex = 5;
            // 
            // pages
            // 
            this.pages.Controls.Add(this.tabPage1);
            this.pages.Controls.Add(this.tabPage2);
            this.pages.Controls.Add(this.tabPage3);
            this.pages.Location = new System.Drawing.Point(6, 5);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new System.Drawing.Size(589, 225);
            this.pages.TabIndex = 15;
            this.pages.SelectedIndexChanged += new System.EventHandler(this.pages_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(581, 199);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "W1";
            this.tabPage1.Text = "Winding 1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(581, 199);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "W2";
            this.tabPage2.Text = "Winding 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(581, 199);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "W3";
            this.tabPage3.Text = "Winding 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // FormF50BF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(602, 268);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF50BF";
            this.Text = "50BF: Breaker Failure";
            this.Controls.SetChildIndex(this.pages, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.pages.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
