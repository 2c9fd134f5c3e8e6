namespace M3311A
{
    partial class FormF49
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.currentSumming = new M3311A.Summing(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.edit_Max = new BasicControls.EditControl();
            this.edit_TimeDial = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new M3311A.Inputs();
            this.outputs1 = new M3311A.Outputs();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(502, 170);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(592, 170);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.currentSumming);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.edit_Max);
            this.groupBox1.Controls.Add(this.edit_TimeDial);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(670, 158);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // currentSumming
            // 
            this.currentSumming.CountPerRow = 6;
            this.currentSumming.Location = new System.Drawing.Point(201, 63);
            this.currentSumming.Name = "currentSumming";
            this.currentSumming.Size = new System.Drawing.Size(330, 18);
            this.currentSumming.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(102, 64);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Current Selection:";
            // 
            // edit_Max
            // 
            this.edit_Max.Caption = "Max Overload Current:";
            this.edit_Max.Location = new System.Drawing.Point(55, 39);
            this.edit_Max.Name = "edit_Max";
            this.edit_Max.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Max.Size = new System.Drawing.Size(466, 24);
            this.edit_Max.TabIndex = 1;
            this.edit_Max.Unit = "A";
            // 
            // edit_TimeDial
            // 
            this.edit_TimeDial.Caption = "Time Constant:";
            this.edit_TimeDial.Location = new System.Drawing.Point(96, 18);
            this.edit_TimeDial.Name = "edit_TimeDial";
            this.edit_TimeDial.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_TimeDial.Size = new System.Drawing.Size(425, 20);
            this.edit_TimeDial.TabIndex = 0;
            this.edit_TimeDial.Unit = "min";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(594, 12);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 3;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.Location = new System.Drawing.Point(317, 93);
            this.inputs1.Name = "inputs1";
            this.inputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs1.Size = new System.Drawing.Size(347, 57);
            this.inputs1.TabIndex = 5;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(6, 93);
            this.outputs1.Name = "outputs1";
            this.outputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs1.Size = new System.Drawing.Size(305, 57);
            this.outputs1.TabIndex = 4;
            // 
            // FormF49
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(682, 202);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF49";
            this.Text = "49: Winding Thermal Protection";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.GroupBox groupBox1;
        protected BasicControls.EditControl edit_Max;
        protected BasicControls.EditControl edit_TimeDial;
        protected BasicControls.ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        private Summing currentSumming;
        protected System.Windows.Forms.Label label1;
    }
}
