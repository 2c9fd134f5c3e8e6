/*
 * Shows a fixed-size About dialog: the designer sets default texts, then the constructor swaps in
 * the name from the device control's "SETTING" collection and the software version. Its one button
 * returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Setpoint;
using DeviceDataSet;
using System.Security.AccessControl;

namespace Utility
{
    /// <summary>
    /// _Save is both AcceptButton and CancelButton, so Enter and Esc both close the box with OK.
    /// </summary>
    public class FormAbout : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private Button _Save;
        private Label label1;
        private Label label_SoftwareTitle;
        private Label label_Version;
        private Label label4;
        private Label label5;

        public FormAbout()
        {
            InitializeComponent();

            // Set after InitializeComponent so it overrides the designer font; label_SoftwareTitle
            // sets its own font and keeps it.
            this.Font = CDeviceContext.SystemFont;

            // If the lookups throw, the designer texts stay; a failure partway leaves the later
            // labels unchanged.
            try
            {
                // The cast throws on a non-string entry before any label changes, so every
                // designer text remains; a null entry instead gives the title "About " and an
                // empty name label.
                string name = (string)CDeviceControl.DeviceControl.Devices.GetCollection("SETTING")["NAME"];

                this.Text = "About " + name;
                this.label_SoftwareTitle.Text = name;
                // The version is read last, so if that lookup throws, the window and name labels
                // already show the device name while the version label keeps its designer text.
                this.label_Version.Text = "Version: " + CDeviceControl.DeviceControl.GetSoftwareVersion();
            }
            catch { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose designer code created no component container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._Save = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label_SoftwareTitle = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(330, 61);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // _Save
            // 
            this._Save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._Save.Location = new System.Drawing.Point(237, 171);
            this._Save.Name = "_Save";
            this._Save.Size = new System.Drawing.Size(86, 24);
            this._Save.TabIndex = 11;
            this._Save.Text = "&OK";
            this._Save.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Integrated Protection System";
            // 
            // label_SoftwareTitle
            // 
            this.label_SoftwareTitle.AutoSize = true;
            this.label_SoftwareTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SoftwareTitle.Location = new System.Drawing.Point(12, 71);
            this.label_SoftwareTitle.Name = "label_SoftwareTitle";
            this.label_SoftwareTitle.Size = new System.Drawing.Size(71, 20);
            this.label_SoftwareTitle.TabIndex = 13;
            this.label_SoftwareTitle.Text = "IPScom";
            // 
            // label_Version
            // 
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new System.Drawing.Point(47, 118);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(90, 13);
            this.label_Version.TabIndex = 14;
            this.label_Version.Text = "Version: 00.00.01";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(212, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Copyright (2006) Telrorix Electric Co. Inc. ";
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(0, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(332, 2);
            this.label5.TabIndex = 16;
            // 
            // FormAbout
            // 
            this.AcceptButton = this._Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this._Save;
            this.ClientSize = new System.Drawing.Size(330, 202);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.label_SoftwareTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._Save);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About IPScom";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
