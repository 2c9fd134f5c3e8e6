/*
 * Edits the "50" setpoint group one element at a time. Eight tabs carry the tags W11 to W42, and
 * selecting a tab rebinds the one shared group of controls to that tag's setpoints. OnInitialize
 * loads the group and binds the first tag, and saving runs OnBeforeSave first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Setpoint;

namespace  M3311A
{
	public class FormF50 : FormSetpointsBase
	{
		private System.ComponentModel.IContainer components = null;
		protected GroupBox groupBox1;
		protected BasicControls.EditControl edit_Delay1;
		protected BasicControls.EditControl edit_Pickup1;
		protected BasicControls.ButtonEnable enable1;
		protected Inputs inputs1;
		protected Outputs outputs1;
		protected TabControl pages;
		protected TabPage tabPage2;
		protected TabPage tabPage3;
		protected TabPage tabPage4;
		protected TabPage tabPage1;
		private TabPage tabPage5;
		private TabPage tabPage6;
		private TabPage tabPage7;
		private TabPage tabPage8;
		protected Label label1;
		private Summing currentSumming;

		public FormF50()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void OnInitialize()
		{
			try
			{
				// LoadSetpoints has to run first because BindingSetpoint reads from m_Setpoints. A
				// failure in either step is swallowed and leaves the controls unbound.
				LoadSetpoints("50");
				BindingSetpoint("W11");
			}
			catch{}
		}
		/// <summary>
		/// Keys are the id plus a suffix. For id "W12" it reads W12.E, W12.PU, the setpoint after
		/// the pickup one, and W12.W.
		/// </summary>
		protected override void BindingSetpoint(string id)
		{
			BindingIO(enable1, inputs1, outputs1,
				id+".E");
					
			Setpoint.CSetpoint sp = m_Setpoints[id+".PU"];
			sp = edit_Pickup1.BindingSetpoint(sp);
			// The delay is not looked up by key; it is the Next of the setpoint the pickup editor
			// returns.
			sp = edit_Delay1.BindingSetpoint(sp.Next);
			currentSumming.BindingSetpoint(m_Setpoints[id+".W"]);
		}

		private void pages_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selected tab's Tag string is the id; a failed bind is ignored and the previous
			// binding stays.
			try{BindingSetpoint((string)pages.TabPages[pages.SelectedIndex].Tag);}
			catch{}
		}

		private void _Save_Click(object sender, EventArgs e)
		{
			SaveSetpoints();
		}
	protected override bool OnBeforeSave()
	{
		// W11.W is passed, with the count 8, whichever tab is selected.
		CWindingInformation.Winding.BeginUpdateWindingSumming(
		 		m_Setpoints["W11.W"], 8);
		return true;
	}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new GroupBox();
			this.currentSumming = new Summing(this.components);
			this.label1 = new Label();
			this.edit_Delay1 = new BasicControls.EditControl();
			this.edit_Pickup1 = new BasicControls.EditControl();
			this.enable1 = new BasicControls.ButtonEnable();
			this.inputs1 = new Inputs();
			this.outputs1 = new Outputs();
			this.pages = new TabControl();
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			this.tabPage3 = new TabPage();
			this.tabPage4 = new TabPage();
			this.tabPage5 = new TabPage();
			this.tabPage6 = new TabPage();
			this.tabPage7 = new TabPage();
			this.tabPage8 = new TabPage();
			this.groupBox1.SuspendLayout();
			this.pages.SuspendLayout();
			this.SuspendLayout();
			//
			// save
			//
			this.save.Location = new Point(522, 204);
			this.save.Click += new EventHandler(this._Save_Click);
			//
			// cancel
			//
			this.cancel.Location = new Point(612, 204);
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.currentSumming);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.edit_Delay1);
			this.groupBox1.Controls.Add(this.edit_Pickup1);
			this.groupBox1.Controls.Add(this.enable1);
			this.groupBox1.Controls.Add(this.inputs1);
			this.groupBox1.Controls.Add(this.outputs1);
			this.groupBox1.Location = new Point(18, 34);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(667, 152);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			//
			// currentSumming
			//
			this.currentSumming.CountPerRow = 6;
			this.currentSumming.Location = new Point(164, 61);
			this.currentSumming.Name = "currentSumming";
			this.currentSumming.Size = new Size(330, 18);
			this.currentSumming.TabIndex = 14;
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new Point(67, 61);
			this.label1.Name = "label1";
			this.label1.Size = new Size(91, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = "Current Selection:";
			//
			// edit_Delay1
			//
			this.edit_Delay1.Caption = "Time Delay:";
			this.edit_Delay1.Location = new Point(68, 35);
			this.edit_Delay1.Name = "edit_Delay1";
			this.edit_Delay1.Size = new Size(417, 24);
			this.edit_Delay1.TabIndex = 1;
			this.edit_Delay1.Unit = "Cycles";
			//
			// edit_Pickup1
			//
			this.edit_Pickup1.Caption = "Pickup:";
			this.edit_Pickup1.Location = new Point(57, 14);
			this.edit_Pickup1.Name = "edit_Pickup1";
			this.edit_Pickup1.Size = new Size(428, 21);
			this.edit_Pickup1.TabIndex = 0;
			this.edit_Pickup1.Unit = "A";
			//
			// enable1
			//
			this.enable1.ForeColor = Color.Navy;
			this.enable1.Group = this.groupBox1;
			this.enable1.Location = new Point(591, 14);
			this.enable1.Name = "enable1";
			this.enable1.Size = new Size(70, 26);
			this.enable1.TabIndex = 3;
			this.enable1.UseVisualStyleBackColor = true;
			//
			// inputs1
			//
			this.inputs1.Location = new Point(318, 88);
			this.inputs1.Name = "inputs1";
			this.inputs1.Size = new Size(343, 57);
			this.inputs1.TabIndex = 5;
			//
			// outputs1
			//
			this.outputs1.Location = new Point(6, 88);
			this.outputs1.Name = "outputs1";
			this.outputs1.Size = new Size(306, 57);
			this.outputs1.TabIndex = 4;
			//
			// pages
			//
			this.pages.Controls.Add(this.tabPage1);
			this.pages.Controls.Add(this.tabPage2);
			this.pages.Controls.Add(this.tabPage3);
			this.pages.Controls.Add(this.tabPage4);
			this.pages.Controls.Add(this.tabPage5);
			this.pages.Controls.Add(this.tabPage6);
			this.pages.Controls.Add(this.tabPage7);
			this.pages.Controls.Add(this.tabPage8);
			this.pages.Location = new Point(7, 6);
			this.pages.Name = "pages";
			this.pages.SelectedIndex = 0;
			this.pages.Size = new Size(689, 192);
			this.pages.TabIndex = 13;
			this.pages.SelectedIndexChanged += new EventHandler(this.pages_SelectedIndexChanged);
			//
			// tabPage1
			//
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(681, 166);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Tag = "W11";
			this.tabPage1.Text = "  #1  ";
			this.tabPage1.UseVisualStyleBackColor = true;
			//
			// tabPage2
			//
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(681, 166);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Tag = "W12";
			this.tabPage2.Text = "  #2  ";
			this.tabPage2.UseVisualStyleBackColor = true;
			//
			// tabPage3
			//
			this.tabPage3.Location = new Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new Size(681, 166);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Tag = "W21";
			this.tabPage3.Text = "  #3  ";
			this.tabPage3.UseVisualStyleBackColor = true;
			//
			// tabPage4
			//
			this.tabPage4.Location = new Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new Size(681, 166);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Tag = "W22";
			this.tabPage4.Text = "  #4  ";
			this.tabPage4.UseVisualStyleBackColor = true;
			//
			// tabPage5
			//
			this.tabPage5.Location = new Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new Size(681, 166);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Tag = "W31";
			this.tabPage5.Text = "  #5  ";
			this.tabPage5.UseVisualStyleBackColor = true;
			//
			// tabPage6
			//
			this.tabPage6.Location = new Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new Size(681, 166);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Tag = "W32";
			this.tabPage6.Text = "  #6  ";
			this.tabPage6.UseVisualStyleBackColor = true;
			//
			// tabPage7
			//
			this.tabPage7.Location = new Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new Size(681, 166);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Tag = "W41";
			this.tabPage7.Text = "  #7  ";
			this.tabPage7.UseVisualStyleBackColor = true;
			//
			// tabPage8
			//
			this.tabPage8.Location = new Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new Size(681, 166);
			this.tabPage8.TabIndex = 7;
			this.tabPage8.Tag = "W42";
			this.tabPage8.Text = "  #8  ";
			this.tabPage8.UseVisualStyleBackColor = true;
			//
			// FormF50
			//
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(703, 236);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pages);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "FormF50";
			this.Text = "50: Instantaneous Phase Overcurrent";
			this.Controls.SetChildIndex(this.cancel, 0);
			this.Controls.SetChildIndex(this.pages, 0);
			this.Controls.SetChildIndex(this.save, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.pages.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
