namespace BasicControls
{
	partial class EditControlV
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_Caption = new System.Windows.Forms.Label();
			this.m_Edit = new System.Windows.Forms.TextBox();
			this.m_Scroll = new System.Windows.Forms.HScrollBar();
			this.m_textMin = new System.Windows.Forms.Label();
			this.m_textMax = new System.Windows.Forms.Label();
			this.m_textUnit = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_Caption
			// 
			this.m_Caption.AutoSize = true;
			this.m_Caption.Location = new System.Drawing.Point(45, 2);
			this.m_Caption.Name = "m_Caption";
			this.m_Caption.Size = new System.Drawing.Size(28, 13);
			this.m_Caption.TabIndex = 0;
			this.m_Caption.Text = "Text";
			this.m_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_Edit
			// 
			this.m_Edit.ForeColor = System.Drawing.Color.Blue;
			this.m_Edit.Location = new System.Drawing.Point(77, 0);
			this.m_Edit.MaxLength = 9;
			this.m_Edit.Name = "m_Edit";
			this.m_Edit.Size = new System.Drawing.Size(84, 20);
			this.m_Edit.TabIndex = 1;
			this.m_Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_Edit.TextChanged += new System.EventHandler(this.m_Edit_TextChanged);
			this.m_Edit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_Edit_KeyPress);
			// 
			// m_Scroll
			// 
			this.m_Scroll.Location = new System.Drawing.Point(77, 23);
			this.m_Scroll.Name = "m_Scroll";
			this.m_Scroll.Size = new System.Drawing.Size(84, 15);
			this.m_Scroll.TabIndex = 2;
			this.m_Scroll.ValueChanged += new System.EventHandler(this.m_Scroll_ValueChanged);
			// 
			// m_textMin
			// 
			this.m_textMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.m_textMin.Location = new System.Drawing.Point(37, 23);
			this.m_textMin.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
			this.m_textMin.Name = "m_textMin";
			this.m_textMin.Size = new System.Drawing.Size(37, 15);
			this.m_textMin.TabIndex = 3;
			this.m_textMin.Text = "0";
			this.m_textMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_textMax
			// 
			this.m_textMax.AutoSize = true;
			this.m_textMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.m_textMax.Location = new System.Drawing.Point(164, 24);
			this.m_textMax.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
			this.m_textMax.Name = "m_textMax";
			this.m_textMax.Size = new System.Drawing.Size(25, 13);
			this.m_textMax.TabIndex = 4;
			this.m_textMax.Text = "100";
			this.m_textMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_textUnit
			// 
			this.m_textUnit.AutoSize = true;
			this.m_textUnit.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_textUnit.Location = new System.Drawing.Point(164, 3);
			this.m_textUnit.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
			this.m_textUnit.Name = "m_textUnit";
			this.m_textUnit.Size = new System.Drawing.Size(0, 13);
			this.m_textUnit.TabIndex = 5;
			this.m_textUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EditControlV
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.m_textUnit);
			this.Controls.Add(this.m_Scroll);
			this.Controls.Add(this.m_textMax);
			this.Controls.Add(this.m_textMin);
			this.Controls.Add(this.m_Edit);
			this.Controls.Add(this.m_Caption);
			this.Name = "EditControlV";
			this.Size = new System.Drawing.Size(200, 42);
			this.Load += new System.EventHandler(this.EditControl_Load);
			this.Leave += new System.EventHandler(this.EditControl_Leave);
			this.SizeChanged += new System.EventHandler(this.EditControl_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label m_Caption;
		private System.Windows.Forms.TextBox m_Edit;
		private System.Windows.Forms.HScrollBar m_Scroll;
		private System.Windows.Forms.Label m_textMin;
		private System.Windows.Forms.Label m_textMax;
		private System.Windows.Forms.Label m_textUnit;
	}
}
