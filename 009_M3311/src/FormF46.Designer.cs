using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace M3311
{
    public class FormF46 : FormSetpointsBase
    {
        private System.ComponentModel.IContainer components = null;

        protected TabControl pages;
        protected TabPage tabPage1;
        protected TabPage tabPage2;
        protected GroupBox groupBox1;
        protected Outputs outputs1;
        protected Inputs inputs1;
        protected BasicControls.ButtonEnable enable1;
        protected BasicControls.EditControl edit_DT_Delay;
        protected BasicControls.EditControl edit_DT_Pickup;
        protected GroupBox groupBox2;
        protected BasicControls.EditControl edit_IT_Pickup;
        protected BasicControls.ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;
        protected BasicControls.EditControl edit_IT_Dial;
        protected InverseTimeCurves inverseTime;


        //---------------------------------------------------------------------------------
        // constructor
        public FormF46()
        {
            InitializeComponent();
            // the tabs of the windings that are disabled or that the relay lacks are greyed
            CWindingInformation.Winding.CheckTabpages(pages);
        }

        //---------------------------------------------------------------------------------
        protected override void
            OnInitialize()
        {
            try
            {
                LoadSetpoints("46");

                BindingSetpoint("W2");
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
            BindingIO(enable1, inputs1, outputs1, id + "DT.E");
            BindingIO(enable2, inputs2, outputs2, id + "IT.E");

            var c = edit_DT_Pickup.BindingSetpoint(m_Setpoints[id + "DT.PU"]);
            c = edit_DT_Delay.BindingSetpoint(c.Next);
            c = edit_IT_Pickup.BindingSetpoint(c.Next);
            c = inverseTime.BindingSetpointWithTimeDial(c.Next);
        }

        private void
            pages_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BindingSetpoint(pages.TabPages[pages.SelectedIndex].Tag as string);
            }
            catch { }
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
            this.pages = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edit_DT_Delay = new BasicControls.EditControl();
            this.edit_DT_Pickup = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new M3311.Inputs();
            this.outputs1 = new M3311.Outputs();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.inverseTime = new InverseTimeCurves();
            this.edit_IT_Dial = new BasicControls.EditControl();
            this.edit_IT_Pickup = new BasicControls.EditControl();
            this.enable2 = new BasicControls.ButtonEnable();
            this.inputs2 = new M3311.Inputs();
            this.outputs2 = new M3311.Outputs();
            this.pages.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(421, 370);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(511, 370);
            // 
            // pages
            // 
            this.pages.Controls.Add(this.tabPage1);
            this.pages.Controls.Add(this.tabPage2);
            this.pages.Location = new System.Drawing.Point(8, 8);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new System.Drawing.Size(587, 356);
            this.pages.TabIndex = 9;
            this.pages.SelectedIndexChanged += new System.EventHandler(this.pages_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(579, 330);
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
            this.tabPage2.Size = new System.Drawing.Size(579, 330);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "W3";
            this.tabPage2.Text = "Winding 3";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_DT_Delay);
            this.groupBox1.Controls.Add(this.edit_DT_Pickup);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(19, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(564, 121);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Definite Time";
            // 
            // edit_DT_Delay
            // 
            this.edit_DT_Delay.Caption = "Time Delay:";
            this.edit_DT_Delay.Location = new System.Drawing.Point(47, 40);
            this.edit_DT_Delay.Name = "edit_DT_Delay";
            this.edit_DT_Delay.Size = new System.Drawing.Size(417, 24);
            this.edit_DT_Delay.TabIndex = 4;
            this.edit_DT_Delay.Unit = "Cycles";
            // 
            // edit_DT_Pickup
            // 
            this.edit_DT_Pickup.Caption = "Pickup:";
            this.edit_DT_Pickup.Location = new System.Drawing.Point(61, 19);
            this.edit_DT_Pickup.Name = "edit_DT_Pickup";
            this.edit_DT_Pickup.Size = new System.Drawing.Size(403, 24);
            this.edit_DT_Pickup.TabIndex = 3;
            this.edit_DT_Pickup.Unit = "A";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(486, 17);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 2;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(315, 71);
            this.inputs1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(241, 43);
            this.inputs1.TabIndex = 1;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(8, 71);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(301, 43);
            this.outputs1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.inverseTime);
            this.groupBox2.Controls.Add(this.edit_IT_Dial);
            this.groupBox2.Controls.Add(this.edit_IT_Pickup);
            this.groupBox2.Controls.Add(this.enable2);
            this.groupBox2.Controls.Add(this.inputs2);
            this.groupBox2.Controls.Add(this.outputs2);
            this.groupBox2.Location = new System.Drawing.Point(19, 165);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(564, 189);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Inverse Time";
            // 
            // inverseTime
            // 
            this.inverseTime.Caption = "Inverse Time Curves";
            this.inverseTime.ControlAutoSize = false;
            this.inverseTime.CountPerRow = 4;
            this.inverseTime.Location = new System.Drawing.Point(8, 70);
            this.inverseTime.Name = "inverseTime";
            this.inverseTime.RadioHeight = 16;
            this.inverseTime.RightMargin = 18;
            this.inverseTime.Size = new System.Drawing.Size(548, 61);
            this.inverseTime.TabIndex = 6;
            this.inverseTime.TimeDialControl = this.edit_IT_Dial;
            this.inverseTime.TopMargin = 16;
            // 
            // edit_IT_Dial
            // 
            this.edit_IT_Dial.Caption = "Time Dial:";
            this.edit_IT_Dial.Location = new System.Drawing.Point(22, 40);
            this.edit_IT_Dial.Max = 110;
            this.edit_IT_Dial.Min = 5;
            this.edit_IT_Dial.Name = "edit_IT_Dial";
            this.edit_IT_Dial.Scaled = 10;
            this.edit_IT_Dial.Size = new System.Drawing.Size(442, 24);
            this.edit_IT_Dial.TabIndex = 5;
            // 
            // edit_IT_Pickup
            // 
            this.edit_IT_Pickup.Caption = "Pickup:";
            this.edit_IT_Pickup.Location = new System.Drawing.Point(36, 19);
            this.edit_IT_Pickup.Name = "edit_IT_Pickup";
            this.edit_IT_Pickup.Size = new System.Drawing.Size(428, 24);
            this.edit_IT_Pickup.TabIndex = 3;
            this.edit_IT_Pickup.Unit = "A";
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.groupBox2;
            this.enable2.Location = new System.Drawing.Point(486, 13);
            this.enable2.Name = "enable2";
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 2;
            this.enable2.UseVisualStyleBackColor = true;
            // 
            // inputs2
            // 
            this.inputs2.CountPerRow = 6;
            this.inputs2.Location = new System.Drawing.Point(315, 137);
            this.inputs2.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new System.Drawing.Size(241, 44);
            this.inputs2.TabIndex = 1;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(8, 137);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new System.Drawing.Size(301, 44);
            this.outputs2.TabIndex = 0;
            // 
            // FormF46
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(604, 400);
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
    }
}
#endregion
