/*
 * Read-only list of every setpoint in CDataSet.DataSet.SetpointsSet, filled once when the form
 * loads. Each setpoint collection becomes a ListView group named by its ID. Each setpoint becomes
 * a row with register, limits, scale, increment and value. If there is no setpoints set, the form
 * closes itself during Load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DeviceDataSet;

namespace Utility
{
	public  class FormViewSetpoints : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView List;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormViewSetpoints()
		{
			InitializeComponent();
		}

		private void FormViewSetpoints_Load(object sender, System.EventArgs e)
		{
			if(CDataSet.DataSet.SetpointsSet == null)
			{
				Close();
				return;
			}
			ShowSetpoints();
		}
		private void ShowSetpoints()
		{
			Setpoint.CSetpointsSet  setpointsSet = CDataSet.DataSet.SetpointsSet;
			// BeginUpdate and EndUpdate keep the list from repainting after every added row.
			List.BeginUpdate();
			for(int i=0; i<setpointsSet.Count; i++)
			{
				Setpoint.CSetpoints setpoints = setpointsSet[i];
				// The ID serves as both the group key and its header text.
				ListViewGroup group = List.Groups.Add(setpoints.ID, setpoints.ID);

				for(int j=0; j<setpoints.Count; j++)
				{
					Setpoint.CSetpoint setpoint = setpoints[j];
					ListViewItem item = new ListViewItem(setpoint.ID);
					// Needed for the per-column colours below to take effect; otherwise the row
					// style overrides them.
					item.UseItemStyleForSubItems = false;
					item.Group = group;

					item.SubItems.Add(setpoint.Register.ToString());
					// Default values show blank: Min 0, Max 0xFFFF, Scale 1 and Increment 1. Only
					// limits that differ from these stand out.
					item.SubItems.Add(setpoint.Min == 0? "": setpoint.Min.ToString());
					item.SubItems.Add(setpoint.Max == 0xFFFF? "":setpoint.Max.ToString());
					item.SubItems.Add(setpoint.Scale == 1? "":setpoint.Scale.ToString());
					item.SubItems.Add(setpoint.Increment == 1? "":setpoint.Increment.ToString());
					item.SubItems.Add(setpoint.Value.ToString());

					// Index 0 is the name, so 1 is Register in blue, 2 to 5 are the limits and
					// factors in purple, and 6 is the value in olive.
					item.SubItems[1].ForeColor = Color.Blue;
					item.SubItems[2].ForeColor = Color.FromArgb(128, 0, 128);
					item.SubItems[3].ForeColor = Color.FromArgb(128, 0, 128);
					item.SubItems[4].ForeColor = Color.FromArgb(128, 0, 128);
					item.SubItems[5].ForeColor = Color.FromArgb(128, 0, 128);
					item.SubItems[6].ForeColor = Color.Olive;

					List.Items.Add(item);
				}
				
			}

			List.EndUpdate();
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.List = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // List
            // 
            this.List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.List.FullRowSelect = true;
            this.List.GridLines = true;
            this.List.Location = new System.Drawing.Point(12, 12);
            this.List.Name = "List";
            this.List.Size = new System.Drawing.Size(508, 417);
            this.List.TabIndex = 1;
            this.List.UseCompatibleStateImageBehavior = false;
            this.List.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 111;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Register";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Min";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Max";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Scale";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Increment";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Value";
            this.columnHeader7.Width = 62;
            // 
            // FormViewSetpoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 444);
            this.Controls.Add(this.List);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormViewSetpoints";
            this.Text = "Setpoints";
            this.Load += new System.EventHandler(this.FormViewSetpoints_Load);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
