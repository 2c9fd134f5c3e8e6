namespace M3310
{
    partial class FormPurchasedFunctions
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
            this.components = new System.ComponentModel.Container();
            this.groupFunctions = new System.Windows.Forms.GroupBox();
            this.list = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.num_SN = new BasicControls.ExUpDown();
            this.button_ResetSelect = new System.Windows.Forms.Button();
            this.button_SelectAll = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_Setpoint = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label_Calibration = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_FunctionValue = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_Freq = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_CT = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupFunctions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_SN)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(465, 248);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(465, 278);
            // 
            // groupFunctions
            // 
            this.groupFunctions.Controls.Add(this.list);
            this.groupFunctions.Location = new System.Drawing.Point(201, 4);
            this.groupFunctions.Name = "groupFunctions";
            this.groupFunctions.Size = new System.Drawing.Size(255, 299);
            this.groupFunctions.TabIndex = 2;
            this.groupFunctions.TabStop = false;
            this.groupFunctions.Text = "Functions";
            // 
            // list
            // 
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.CheckBoxes = true;
            this.list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.list.FullRowSelect = true;
            this.list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.list.Location = new System.Drawing.Point(8, 23);
            this.list.MultiSelect = false;
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(239, 267);
            this.list.TabIndex = 3;
            this.toolTip1.SetToolTip(this.list, "Functions cannot be changed from enabled state to disabled state!");
            this.list.UseCompatibleStateImageBehavior = false;
            this.list.View = System.Windows.Forms.View.Details;
            this.list.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.list_ItemCheck);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Functions";
            this.columnHeader1.Width = 138;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 80;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Serial Number:";
            // 
            // num_SN
            // 
            this.num_SN.ForeColor = System.Drawing.Color.Blue;
            this.num_SN.Location = new System.Drawing.Point(91, 21);
            this.num_SN.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_SN.Name = "num_SN";
            this.num_SN.Size = new System.Drawing.Size(87, 20);
            this.num_SN.TabIndex = 1;
            // 
            // button_ResetSelect
            // 
            this.button_ResetSelect.Location = new System.Drawing.Point(464, 40);
            this.button_ResetSelect.Name = "button_ResetSelect";
            this.button_ResetSelect.Size = new System.Drawing.Size(84, 24);
            this.button_ResetSelect.TabIndex = 5;
            this.button_ResetSelect.Text = "Reset Select";
            this.button_ResetSelect.UseVisualStyleBackColor = true;
            this.button_ResetSelect.Click += new System.EventHandler(this.button_ResetSelect_Click);
            // 
            // button_SelectAll
            // 
            this.button_SelectAll.Location = new System.Drawing.Point(464, 10);
            this.button_SelectAll.Name = "button_SelectAll";
            this.button_SelectAll.Size = new System.Drawing.Size(84, 24);
            this.button_SelectAll.TabIndex = 4;
            this.button_SelectAll.Text = "All Functions";
            this.button_SelectAll.UseVisualStyleBackColor = true;
            this.button_SelectAll.Click += new System.EventHandler(this.button_SelectAll_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_Setpoint);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label_Calibration);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label_FunctionValue);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label_Freq);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label_CT);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.num_SN);
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(189, 299);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "System";
            // 
            // label_Setpoint
            // 
            this.label_Setpoint.BackColor = System.Drawing.Color.White;
            this.label_Setpoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Setpoint.ForeColor = System.Drawing.Color.Navy;
            this.label_Setpoint.Location = new System.Drawing.Point(91, 268);
            this.label_Setpoint.Name = "label_Setpoint";
            this.label_Setpoint.Size = new System.Drawing.Size(87, 21);
            this.label_Setpoint.TabIndex = 12;
            this.label_Setpoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(27, 264);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 26);
            this.label11.TabIndex = 11;
            this.label11.Text = "Setpoint\r\nChecksum:";
            // 
            // label_Calibration
            // 
            this.label_Calibration.BackColor = System.Drawing.Color.White;
            this.label_Calibration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Calibration.ForeColor = System.Drawing.Color.Navy;
            this.label_Calibration.Location = new System.Drawing.Point(91, 236);
            this.label_Calibration.Name = "label_Calibration";
            this.label_Calibration.Size = new System.Drawing.Size(87, 21);
            this.label_Calibration.TabIndex = 10;
            this.label_Calibration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(27, 232);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 26);
            this.label9.TabIndex = 9;
            this.label9.Text = "Calibration\r\nChecksum:";
            // 
            // label_FunctionValue
            // 
            this.label_FunctionValue.BackColor = System.Drawing.Color.White;
            this.label_FunctionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_FunctionValue.ForeColor = System.Drawing.Color.Navy;
            this.label_FunctionValue.Location = new System.Drawing.Point(91, 140);
            this.label_FunctionValue.Name = "label_FunctionValue";
            this.label_FunctionValue.Size = new System.Drawing.Size(87, 21);
            this.label_FunctionValue.TabIndex = 8;
            this.label_FunctionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 26);
            this.label7.TabIndex = 7;
            this.label7.Text = "Purchased \r\nFunction Value:";
            // 
            // label_Freq
            // 
            this.label_Freq.BackColor = System.Drawing.Color.White;
            this.label_Freq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Freq.ForeColor = System.Drawing.Color.Navy;
            this.label_Freq.Location = new System.Drawing.Point(91, 200);
            this.label_Freq.Name = "label_Freq";
            this.label_Freq.Size = new System.Drawing.Size(87, 21);
            this.label_Freq.TabIndex = 6;
            this.label_Freq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 193);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 26);
            this.label5.TabIndex = 5;
            this.label5.Text = "Nominal\r\nFrequency:";
            // 
            // label_CT
            // 
            this.label_CT.BackColor = System.Drawing.Color.White;
            this.label_CT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_CT.ForeColor = System.Drawing.Color.Navy;
            this.label_CT.Location = new System.Drawing.Point(91, 171);
            this.label_CT.Name = "label_CT";
            this.label_CT.Size = new System.Drawing.Size(87, 21);
            this.label_CT.TabIndex = 4;
            this.label_CT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 175);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "C.T.Rating:";
            // 
            // toolTip1
            // 
            this.toolTip1.ForeColor = System.Drawing.Color.Red;
            // 
            // FormPurchasedFunctions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(557, 309);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupFunctions);
            this.Controls.Add(this.button_SelectAll);
            this.Controls.Add(this.button_ResetSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormPurchasedFunctions";
            this.Text = "Purchased Functions";
            this.Controls.SetChildIndex(this.button_ResetSelect, 0);
            this.Controls.SetChildIndex(this.button_SelectAll, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupFunctions, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupFunctions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_SN)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupFunctions;
        private System.Windows.Forms.ListView list;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label2;
        private BasicControls.ExUpDown num_SN;
        private System.Windows.Forms.Button button_ResetSelect;
        private System.Windows.Forms.Button button_SelectAll;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_FunctionValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_Freq;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_CT;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Setpoint;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label_Calibration;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
