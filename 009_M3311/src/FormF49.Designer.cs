using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace M3311
{
    public class FormF49 : FormSetpointsBase
    {
        private System.ComponentModel.IContainer components = null;

        protected GroupBox groupBox1;
        protected BasicControls.EditControl edit_Max;
        protected BasicControls.EditControl edit_TimeDial;
        protected BasicControls.ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected Label label1;
        protected BasicControls.Radiosbase radios_Selection;
        protected RadioButton radioButton1;
        protected RadioButton radioButton2;
        protected RadioButton radioButton3;
        

        //---------------------------------------------------------------------------------
        // constructor
        public FormF49()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------------------
        protected override void
            OnInitialize()
        {
            try
            {
                LoadSetpoints("49");

                BindingSetpoint(null);
            }
            catch
            {
                Close();
            }
        }

        //---------------------------------------------------------------------------------
        protected override void
            BindingSetpoint(string id)
        {
            BindingIO(enable1, inputs1, outputs1, "1.E");

            var c = edit_TimeDial.BindingSetpoint(m_Setpoints["1.TC"]);
            c = edit_Max.BindingSetpoint(c.Next);
            c = radios_Selection.BindingSetpoint(c.Next); 
        }

        private void
           _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }
              
        #region Windows Form Designer generated code

        //---------------------------------------------------------------------------------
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


        #region Windows 窗體設計器生成的程式碼

        /// <summary> 
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radios_Selection = new BasicControls.Radiosbase();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.edit_Max = new BasicControls.EditControl();
            this.edit_TimeDial = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new M3311.Inputs();
            this.outputs1 = new M3311.Outputs();
            this.groupBox1.SuspendLayout();
            this.radios_Selection.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(389, 152);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(479, 152);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radios_Selection);
            this.groupBox1.Controls.Add(this.edit_Max);
            this.groupBox1.Controls.Add(this.edit_TimeDial);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(557, 140);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "F49";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Winding Select:";
            // 
            // radios_Selection
            // 
            this.radios_Selection.Controls.Add(this.radioButton3);
            this.radios_Selection.Controls.Add(this.radioButton2);
            this.radios_Selection.Controls.Add(this.radioButton1);
            this.radios_Selection.CountPerRow = 3;
            this.radios_Selection.Location = new System.Drawing.Point(151, 66);
            this.radios_Selection.Name = "radios_Selection";
            this.radios_Selection.Radios = new System.Windows.Forms.RadioButton[] {
        this.radioButton1,
        this.radioButton2,
        this.radioButton3};
            this.radios_Selection.Size = new System.Drawing.Size(256, 18);
            this.radios_Selection.TabIndex = 10;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.ForeColor = System.Drawing.Color.Navy;
            this.radioButton3.Location = new System.Drawing.Point(170, 0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(73, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "Winding 3";
            this.radioButton3.UseVisualStyleBackColor = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.Navy;
            this.radioButton2.Location = new System.Drawing.Point(85, 0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(73, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Winding 2";
            this.radioButton2.UseVisualStyleBackColor = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.ForeColor = System.Drawing.Color.Navy;
            this.radioButton1.Location = new System.Drawing.Point(0, 0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(73, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Winding 1";
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // edit_Max
            // 
            this.edit_Max.Caption = "Max Overload Current:";
            this.edit_Max.Location = new System.Drawing.Point(19, 38);
            this.edit_Max.Name = "edit_Max";
            this.edit_Max.Size = new System.Drawing.Size(453, 24);
            this.edit_Max.TabIndex = 9;
            this.edit_Max.Unit = "A";
            // 
            // edit_TimeDial
            // 
            this.edit_TimeDial.Caption = "Time Constant:";
            this.edit_TimeDial.Location = new System.Drawing.Point(40, 17);
            this.edit_TimeDial.Name = "edit_TimeDial";
            this.edit_TimeDial.Size = new System.Drawing.Size(432, 20);
            this.edit_TimeDial.TabIndex = 8;
            this.edit_TimeDial.Unit = "min";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(478, 16);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 7;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(309, 89);
            this.inputs1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(241, 44);
            this.inputs1.TabIndex = 6;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(6, 89);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(297, 44);
            this.outputs1.TabIndex = 5;
            // 
            // FormF49
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(572, 183);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF49";
            this.Text = "49: Winding Thermal Protection";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.radios_Selection.ResumeLayout(false);
            this.radios_Selection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#endregion
