namespace BasicControls
{
	partial class IPAddress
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
			this.edit_IPAddress1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.edit_IPAddress2 = new System.Windows.Forms.TextBox();
			this.edit_IPAddress3 = new System.Windows.Forms.TextBox();
			this.edit_IPAddress4 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// edit_IPAddress1
			// 
			this.edit_IPAddress1.AcceptsReturn = true;
			this.edit_IPAddress1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edit_IPAddress1.ForeColor = System.Drawing.Color.Blue;
			this.edit_IPAddress1.Location = new System.Drawing.Point(1, 3);
			this.edit_IPAddress1.MaxLength = 3;
			this.edit_IPAddress1.Name = "edit_IPAddress1";
			this.edit_IPAddress1.Size = new System.Drawing.Size(29, 13);
			this.edit_IPAddress1.TabIndex = 0;
			this.edit_IPAddress1.Text = "0";
			this.edit_IPAddress1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.edit_IPAddress1.TextChanged += new System.EventHandler(this.edit_IPAddress_TextChanged);
			this.edit_IPAddress1.Leave += new System.EventHandler(this.edit_IPAddress_Leave);
			this.edit_IPAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditIPAddress_KeyPress);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(28, 3);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(8, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = ".";
			// 
			// edit_IPAddress2
			// 
			this.edit_IPAddress2.AcceptsReturn = true;
			this.edit_IPAddress2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edit_IPAddress2.ForeColor = System.Drawing.Color.Blue;
			this.edit_IPAddress2.Location = new System.Drawing.Point(37, 3);
			this.edit_IPAddress2.MaxLength = 3;
			this.edit_IPAddress2.Name = "edit_IPAddress2";
			this.edit_IPAddress2.Size = new System.Drawing.Size(29, 13);
			this.edit_IPAddress2.TabIndex = 1;
			this.edit_IPAddress2.Text = "0";
			this.edit_IPAddress2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.edit_IPAddress2.TextChanged += new System.EventHandler(this.edit_IPAddress_TextChanged);
			this.edit_IPAddress2.Leave += new System.EventHandler(this.edit_IPAddress_Leave);
			this.edit_IPAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditIPAddress_KeyPress);
			// 
			// edit_IPAddress3
			// 
			this.edit_IPAddress3.AcceptsReturn = true;
			this.edit_IPAddress3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edit_IPAddress3.ForeColor = System.Drawing.Color.Blue;
			this.edit_IPAddress3.Location = new System.Drawing.Point(72, 3);
			this.edit_IPAddress3.MaxLength = 3;
			this.edit_IPAddress3.Name = "edit_IPAddress3";
			this.edit_IPAddress3.Size = new System.Drawing.Size(29, 13);
			this.edit_IPAddress3.TabIndex = 2;
			this.edit_IPAddress3.Text = "0";
			this.edit_IPAddress3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.edit_IPAddress3.TextChanged += new System.EventHandler(this.edit_IPAddress_TextChanged);
			this.edit_IPAddress3.Leave += new System.EventHandler(this.edit_IPAddress_Leave);
			this.edit_IPAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditIPAddress_KeyPress);
			// 
			// edit_IPAddress4
			// 
			this.edit_IPAddress4.AcceptsReturn = true;
			this.edit_IPAddress4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edit_IPAddress4.ForeColor = System.Drawing.Color.Blue;
			this.edit_IPAddress4.Location = new System.Drawing.Point(107, 3);
			this.edit_IPAddress4.MaxLength = 3;
			this.edit_IPAddress4.Name = "edit_IPAddress4";
			this.edit_IPAddress4.Size = new System.Drawing.Size(29, 13);
			this.edit_IPAddress4.TabIndex = 3;
			this.edit_IPAddress4.Text = "0";
			this.edit_IPAddress4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.edit_IPAddress4.TextChanged += new System.EventHandler(this.edit_IPAddress_TextChanged);
			this.edit_IPAddress4.Leave += new System.EventHandler(this.edit_IPAddress_Leave);
			this.edit_IPAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditIPAddress_KeyPress);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(63, 3);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(8, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = ".";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(98, 3);
			this.label3.Margin = new System.Windows.Forms.Padding(0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(8, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = ".";
			// 
			// IPAddress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.edit_IPAddress4);
			this.Controls.Add(this.edit_IPAddress3);
			this.Controls.Add(this.edit_IPAddress2);
			this.Controls.Add(this.edit_IPAddress1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "IPAddress";
			this.Size = new System.Drawing.Size(141, 19);
			this.SizeChanged += new System.EventHandler(this.IPAddress_SizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox edit_IPAddress1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edit_IPAddress2;
		private System.Windows.Forms.TextBox edit_IPAddress3;
		private System.Windows.Forms.TextBox edit_IPAddress4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
	}
}
