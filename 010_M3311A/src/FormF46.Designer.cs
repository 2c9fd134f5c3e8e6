namespace M3311A
{
    partial class FormF46
    {
        /// <summary>
        /// 设计器使用的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pages = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edit_DT_Delay = new BasicControls.EditControl();
            this.edit_DT_Pickup = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new M3311A.Inputs();
            this.outputs1 = new M3311A.Outputs();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.inverseTime = new M3311A.InverseTimeCurves();
            this.edit_IT_Dial = new BasicControls.EditControl();
            this.edit_IT_Pickup = new BasicControls.EditControl();
            this.enable2 = new BasicControls.ButtonEnable();
            this.inputs2 = new M3311A.Inputs();
            this.outputs2 = new M3311A.Outputs();
            this.pages.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(549, 414);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(639, 414);
            // 
            // pages
            // 
            this.pages.Controls.Add(this.tabPage1);
            this.pages.Controls.Add(this.tabPage2);
            this.pages.Controls.Add(this.tabPage3);
            this.pages.Location = new System.Drawing.Point(8, 8);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new System.Drawing.Size(715, 400);
            this.pages.TabIndex = 9;
            this.pages.SelectedIndexChanged += new System.EventHandler(this.pages_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(707, 374);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "W2";
            this.tabPage1.Text = "Winding 2  ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(707, 374);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "W3";
            this.tabPage2.Text = "Winding 3";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(707, 374);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "W4";
            this.tabPage3.Text = "Winding 4";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_DT_Delay);
            this.groupBox1.Controls.Add(this.edit_DT_Pickup);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(21, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(689, 135);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Definite Time";
            // 
            // edit_DT_Delay
            // 
            this.edit_DT_Delay.Caption = "Time Delay:";
            this.edit_DT_Delay.Location = new System.Drawing.Point(72, 42);
            this.edit_DT_Delay.Name = "edit_DT_Delay";
            this.edit_DT_Delay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_DT_Delay.Size = new System.Drawing.Size(417, 24);
            this.edit_DT_Delay.TabIndex = 1;
            this.edit_DT_Delay.Unit = "Cycles";
            // 
            // edit_DT_Pickup
            // 
            this.edit_DT_Pickup.Caption = "Pickup:";
            this.edit_DT_Pickup.Location = new System.Drawing.Point(61, 21);
            this.edit_DT_Pickup.Name = "edit_DT_Pickup";
            this.edit_DT_Pickup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_DT_Pickup.Size = new System.Drawing.Size(428, 24);
            this.edit_DT_Pickup.TabIndex = 0;
            this.edit_DT_Pickup.Unit = "A";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(610, 17);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 2;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.Location = new System.Drawing.Point(335, 72);
            this.inputs1.Name = "inputs1";
            this.inputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs1.Size = new System.Drawing.Size(344, 55);
            this.inputs1.TabIndex = 4;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(8, 72);
            this.outputs1.Name = "outputs1";
            this.outputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs1.Size = new System.Drawing.Size(321, 55);
            this.outputs1.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.inverseTime);
            this.groupBox2.Controls.Add(this.edit_IT_Dial);
            this.groupBox2.Controls.Add(this.edit_IT_Pickup);
            this.groupBox2.Controls.Add(this.enable2);
            this.groupBox2.Controls.Add(this.inputs2);
            this.groupBox2.Controls.Add(this.outputs2);
            this.groupBox2.Location = new System.Drawing.Point(21, 181);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(689, 215);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Inverse Time";
            // 
            // inverseTime
            // 
            this.inverseTime.Caption = "Inverse Time Curves";
            this.inverseTime.CountPerRow = 4;
            this.inverseTime.Location = new System.Drawing.Point(8, 72);
            this.inverseTime.Name = "inverseTime";
            this.inverseTime.RadioHeight = 16;
            this.inverseTime.RightMargin = 18;
            this.inverseTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inverseTime.Size = new System.Drawing.Size(672, 72);
            this.inverseTime.TabIndex = 3;
            this.inverseTime.TimeDialControl = this.edit_IT_Dial;
            this.inverseTime.TopMargin = 16;
            // 
            // edit_IT_Dial
            // 
            this.edit_IT_Dial.Caption = "Time Dial:";
            this.edit_IT_Dial.Location = new System.Drawing.Point(47, 42);
            this.edit_IT_Dial.Max = 110;
            this.edit_IT_Dial.Min = 5;
            this.edit_IT_Dial.Name = "edit_IT_Dial";
            this.edit_IT_Dial.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_IT_Dial.Scaled = 10;
            this.edit_IT_Dial.Size = new System.Drawing.Size(442, 24);
            this.edit_IT_Dial.TabIndex = 1;
            // 
            // edit_IT_Pickup
            // 
            this.edit_IT_Pickup.Caption = "Pickup:";
            this.edit_IT_Pickup.Location = new System.Drawing.Point(61, 21);
            this.edit_IT_Pickup.Name = "edit_IT_Pickup";
            this.edit_IT_Pickup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_IT_Pickup.Size = new System.Drawing.Size(428, 24);
            this.edit_IT_Pickup.TabIndex = 0;
            this.edit_IT_Pickup.Unit = "A";
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.groupBox2;
            this.enable2.Location = new System.Drawing.Point(611, 17);
            this.enable2.Name = "enable2";
            this.enable2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 2;
            this.enable2.UseVisualStyleBackColor = true;
            // 
            // inputs2
            // 
            this.inputs2.Location = new System.Drawing.Point(335, 150);
            this.inputs2.Name = "inputs2";
            this.inputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs2.Size = new System.Drawing.Size(345, 57);
            this.inputs2.TabIndex = 5;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(8, 150);
            this.outputs2.Name = "outputs2";
            this.outputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs2.Size = new System.Drawing.Size(321, 57);
            this.outputs2.TabIndex = 4;
            // 
            // FormF46
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(731, 445);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF46";
            this.Text = "46: Negative Sequence Overcurrent";
            this.Controls.SetChildIndex(this.pages, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.pages.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TabControl pages;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.TabPage tabPage3;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected BasicControls.EditControl edit_DT_Delay;
        protected BasicControls.EditControl edit_DT_Pickup;
        protected BasicControls.ButtonEnable enable1;
        protected Outputs outputs1;
        protected Inputs inputs1;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected BasicControls.EditControl edit_IT_Dial;
        protected BasicControls.EditControl edit_IT_Pickup;
        protected BasicControls.ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;
        protected InverseTimeCurves inverseTime;
    }
}
