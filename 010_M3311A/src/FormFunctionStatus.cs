/*
 * Wraps a FunctionStatus control in a fixed OK dialog. Callers bind it to a starting setpoint,
 * switch single entries on or off, and choose between two five-word disable masks.
 */
using System;
using System.Windows.Forms;
using Setpoint;
using Utility;
using DeviceDataSet;
using BasicControls;
namespace M3311A
{
    public class FormFunctionStatus : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _Save;
        private BasicControls.FunctionStatus m_Functions;
        /// <summary>
        /// Disable mask used when zero-delay functions are turned off; 1024 sets only bit 10, 16512
        /// sets bits 7 and 14, and 960 sets bits 6 to 9 of their words.
        /// </summary>
        int[] m_ZeroDelayFunctionsMask = new int[] { 
            1024,//50BF, 50BNF
            0,
            0,
            16512,//27PU_2//27 I>
            960//I2>//I2>>//I0>
        };
        /// <summary>
        /// A five-word, all-zero mask passed when disable is false, in place of the zero-delay
        /// mask.
        /// </summary>
        int[] m_Mask = new int[5];
        public FormFunctionStatus()
        {
            InitializeComponent();
        }

        public FunctionStatus Functions
        {
            get
            {
                return m_Functions;
            }
        }

        public void BindingSetpoints(CSetpoint functionBegin)
        {
            m_Functions.BindingSetpoint(functionBegin);
        }

        private void FormFunctionStatus_Load(object sender, EventArgs e)
        {

        }

        public void DisableZeroDelayFunctions(bool disable)
        {
            m_Functions.SetDisableMask(disable ? m_ZeroDelayFunctionsMask : m_Mask);
        }

        public void SetEnable(int index, bool enable)
        {
            m_Functions.SetEnable(index, enable);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._Save = new System.Windows.Forms.Button();
            this.m_Functions = new BasicControls.FunctionStatus();
            this.SuspendLayout();
            // 
            // _Save
            // 
            this._Save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._Save.Location = new System.Drawing.Point(435, 305);
            this._Save.Name = "_Save";
            this._Save.Size = new System.Drawing.Size(84, 24);
            this._Save.TabIndex = 11;
            this._Save.Text = "&OK";
            this._Save.UseVisualStyleBackColor = true;
            // 
            // m_Functions
            // 
            this.m_Functions.Location = new System.Drawing.Point(8, 3);
            this.m_Functions.Name = "m_Functions";
            this.m_Functions.Size = new System.Drawing.Size(511, 296);
            this.m_Functions.TabIndex = 12;
            this.m_Functions.TabStop = false;
            this.m_Functions.Text = "Functions";
            // 
            // FormFunctionStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(528, 335);
            this.Controls.Add(this.m_Functions);
            this.Controls.Add(this._Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFunctionStatus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Function Status";
            this.Load += new System.EventHandler(this.FormFunctionStatus_Load);
            this.ResumeLayout(false);
        }
    }
}
