namespace M3311
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class FormSimulation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.edit_Freq = new BasicControls.EditBox();
            this.edit_Angle = new BasicControls.EditBox();
            this.edit_Mag = new BasicControls.EditBox();
            this.option_Simu = new BasicControls.OptionControl();
            this.list = new M3311.ListViewWithControl(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Simulation:";
            // 
            // edit_Freq
            // 
            this.edit_Freq.ForeColor = System.Drawing.Color.Blue;
            this.edit_Freq.Location = new System.Drawing.Point(299, 65);
            this.edit_Freq.Max = 12000;
            this.edit_Freq.Name = "edit_Freq";
            this.edit_Freq.Scaled = 100;
            this.edit_Freq.Size = new System.Drawing.Size(84, 20);
            this.edit_Freq.TabIndex = 5;
            this.edit_Freq.Text = "0.00";
            this.edit_Freq.Visible = false;
            // 
            // edit_Angle
            // 
            this.edit_Angle.ForeColor = System.Drawing.Color.Blue;
            this.edit_Angle.Location = new System.Drawing.Point(209, 65);
            this.edit_Angle.Max = 3600;
            this.edit_Angle.Name = "edit_Angle";
            this.edit_Angle.Scaled = 10;
            this.edit_Angle.Size = new System.Drawing.Size(84, 20);
            this.edit_Angle.TabIndex = 4;
            this.edit_Angle.Text = "0.0";
            // 
            // edit_Mag
            // 
            this.edit_Mag.ForeColor = System.Drawing.Color.Blue;
            this.edit_Mag.Location = new System.Drawing.Point(119, 65);
            this.edit_Mag.Max = 5000;
            this.edit_Mag.Name = "edit_Mag";
            this.edit_Mag.Scaled = 100;
            this.edit_Mag.Size = new System.Drawing.Size(84, 20);
            this.edit_Mag.TabIndex = 3;
            this.edit_Mag.Text = "0.00";
            // 
            // option_Simu
            // 
            this.option_Simu.ForeColor = System.Drawing.Color.Navy;
            this.option_Simu.Location = new System.Drawing.Point(79, 12);
            this.option_Simu.Name = "option_Simu";
            this.option_Simu.Size = new System.Drawing.Size(185, 18);
            this.option_Simu.TabIndex = 1;
            this.option_Simu.ControlChanged += new Utility.Event_ControlChanged(this.option_Simu_ControlChanged);
            // 
            // list
            // 
            this.list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.list.FullRowSelect = true;
            this.list.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                        "Vx"}, -1, System.Drawing.Color.Purple, System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IA_W1"}, -1, System.Drawing.Color.Navy, System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IB_W1"}, -1, System.Drawing.Color.Navy, System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IC_W1"}, -1, System.Drawing.Color.Navy, System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IA_W2"}, -1, System.Drawing.Color.SeaGreen, System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IB_W2"}, -1, System.Drawing.Color.SeaGreen, System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IC_W2"}, -1, System.Drawing.Color.SeaGreen, System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IA_W3"}, -1, System.Drawing.Color.Maroon, System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IB_W3"}, -1, System.Drawing.Color.Maroon, System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IC_W3"}, -1, System.Drawing.Color.Maroon, System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IG_W2"}, -1, System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
                        "IG_W3"}, -1, System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.Empty, null)});
            this.list.Location = new System.Drawing.Point(10, 36);
            this.list.Name = "list";
            this.list.SelectedSubItemText = "";
            this.list.Size = new System.Drawing.Size(393, 202);
            this.list.TabIndex = 0;
            this.list.UseCompatibleStateImageBehavior = false;
            this.list.View = System.Windows.Forms.View.Details;
            this.list.SelectedIndexChanged += new System.EventHandler(this.list_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channel";
            this.columnHeader1.Width = 107;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Magnitude";
            this.columnHeader2.Width = 88;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Angle";
            this.columnHeader3.Width = 89;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Frequency";
            this.columnHeader4.Width = 84;
            // 
            // FormSimulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(413, 250);
            this.Controls.Add(this.edit_Freq);
            this.Controls.Add(this.edit_Angle);
            this.Controls.Add(this.edit_Mag);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.option_Simu);
            this.Controls.Add(this.list);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSimulation";
            this.ShowIcon = false;
            this.Text = "Analog Channels";
            this.Load += new System.EventHandler(this.FormSimulation_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSimulation_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
