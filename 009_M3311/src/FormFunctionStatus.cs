/*
 * Shows the status of a device's functions in a fixed, centred dialog. The caller creates the form
 * and passes a starting setpoint to BindingSetpoints, which hands it to the FunctionStatus
 * control. The OK button closes the dialog with DialogResult.OK.
 */
using BasicControls;
using DeviceDataSet;
using Setpoint;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace M3311
{
    public class FormFunctionStatus : Form
    {
        public FormFunctionStatus()
        {
            InitializeComponent();

            // This runs after InitializeComponent, so the shared system font replaces the font the
            // layout was built with.
            this.Font = CDeviceContext.SystemFont;
        }

        public void BindingSetpoints(CSetpoint functionBegin)
        {
            m_Functions.BindingSetpoint(functionBegin);
        }

        private void FormFunctionStatus_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private Button _Save;

        private void InitializeComponent()
        {
            this._Save = new System.Windows.Forms.Button();
            this.m_Functions = new BasicControls.FunctionStatus();
            this.SuspendLayout();
            // 
            // _Save
            // 
            this._Save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._Save.Location = new System.Drawing.Point(435, 224);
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
            this.m_Functions.Size = new System.Drawing.Size(511, 215);
            this.m_Functions.TabIndex = 12;
            this.m_Functions.TabStop = false;
            this.m_Functions.Text = "Functions";
            // 
            // FormFunctionStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(528, 253);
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
        private FunctionStatus m_Functions;
    }
}
