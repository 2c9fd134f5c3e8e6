namespace M3311A
{
    public partial class FormSERSetup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_Drop;
        private System.Windows.Forms.Button button_Trip;
        private System.Windows.Forms.Button button_Pickup;
        private Inputs inputs1;
        private Outputs outputs1;
        private Outputs outputs2;
        private Inputs inputs2;
        private System.Windows.Forms.Label label_iec61850Enabled;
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

        /// <summary>
        /// 此方法用于支持设计器，不要使用
        /// 代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Drop = new System.Windows.Forms.Button();
            this.button_Trip = new System.Windows.Forms.Button();
            this.button_Pickup = new System.Windows.Forms.Button();
            this.inputs1 = new M3311A.Inputs();
            this.outputs1 = new M3311A.Outputs();
            this.outputs2 = new M3311A.Outputs();
            this.inputs2 = new M3311A.Inputs();
            this.label_iec61850Enabled = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(188, 360);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(278, 360);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_Drop);
            this.groupBox1.Controls.Add(this.button_Trip);
            this.groupBox1.Controls.Add(this.button_Pickup);
            this.groupBox1.Location = new System.Drawing.Point(8, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 58);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Functions";
            // 
            // button_Drop
            // 
            this.button_Drop.Location = new System.Drawing.Point(235, 19);
            this.button_Drop.Name = "button_Drop";
            this.button_Drop.Size = new System.Drawing.Size(104, 25);
            this.button_Drop.TabIndex = 2;
            this.button_Drop.Tag = "Dropout";
            this.button_Drop.Text = "Dropout";
            this.button_Drop.UseVisualStyleBackColor = true;
            this.button_Drop.Click += new System.EventHandler(this.Functions_Click);
            // 
            // button_Trip
            // 
            this.button_Trip.Location = new System.Drawing.Point(125, 19);
            this.button_Trip.Name = "button_Trip";
            this.button_Trip.Size = new System.Drawing.Size(104, 25);
            this.button_Trip.TabIndex = 1;
            this.button_Trip.Tag = "Trip";
            this.button_Trip.Text = "Trip";
            this.button_Trip.UseVisualStyleBackColor = true;
            this.button_Trip.Click += new System.EventHandler(this.Functions_Click);
            // 
            // button_Pickup
            // 
            this.button_Pickup.Location = new System.Drawing.Point(15, 19);
            this.button_Pickup.Name = "button_Pickup";
            this.button_Pickup.Size = new System.Drawing.Size(104, 25);
            this.button_Pickup.TabIndex = 0;
            this.button_Pickup.Tag = "Pickup";
            this.button_Pickup.Text = "Pickup";
            this.button_Pickup.UseVisualStyleBackColor = true;
            this.button_Pickup.Click += new System.EventHandler(this.Functions_Click);
            // 
            // inputs1
            // 
            this.inputs1.Caption = "Inputs Pickup";
            this.inputs1.Location = new System.Drawing.Point(8, 114);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(354, 56);
            this.inputs1.TabIndex = 1;
            // 
            // outputs1
            // 
            this.outputs1.Caption = "Outputs Pickup";
            this.outputs1.EnableEmptyWarning = false;
            this.outputs1.Location = new System.Drawing.Point(8, 176);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(354, 55);
            this.outputs1.TabIndex = 2;
            // 
            // outputs2
            // 
            this.outputs2.Caption = "Outputs Dropout";
            this.outputs2.EnableEmptyWarning = false;
            this.outputs2.Location = new System.Drawing.Point(8, 299);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new System.Drawing.Size(354, 55);
            this.outputs2.TabIndex = 4;
            // 
            // inputs2
            // 
            this.inputs2.Caption = "Inputs Dropout";
            this.inputs2.Location = new System.Drawing.Point(8, 237);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new System.Drawing.Size(354, 56);
            this.inputs2.TabIndex = 3;
            // 
            // label_iec61850Enabled
            // 
            this.label_iec61850Enabled.ForeColor = System.Drawing.Color.Red;
            this.label_iec61850Enabled.Location = new System.Drawing.Point(18, 8);
            this.label_iec61850Enabled.Name = "label_iec61850Enabled";
            this.label_iec61850Enabled.Size = new System.Drawing.Size(331, 37);
            this.label_iec61850Enabled.TabIndex = 7;
            this.label_iec61850Enabled.Text = "Note: If IEC 61850 is enabled, SOE settings will be automatically modified by the" +
    " Report Control Block";
            this.label_iec61850Enabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormSERSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(368, 388);
            this.Controls.Add(this.label_iec61850Enabled);
            this.Controls.Add(this.outputs2);
            this.Controls.Add(this.inputs2);
            this.Controls.Add(this.outputs1);
            this.Controls.Add(this.inputs1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSERSetup";
            this.Text = "Setup Sequence of Events Recorder";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.inputs1, 0);
            this.Controls.SetChildIndex(this.outputs1, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.inputs2, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.outputs2, 0);
            this.Controls.SetChildIndex(this.label_iec61850Enabled, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
