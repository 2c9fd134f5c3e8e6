/*
 * Dialog that asks for a numeric access code and passes it to CAccessControl.SetAccessLevel,
 * closing with OK on success. The text box takes only digits, up to four. Each failed or
 * unparsable entry counts down from three, and the third failure closes with Cancel. Setting
 * CheckAccessCode to false makes OK accept any entry.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Utility
{
	public class FormPassword : System.Windows.Forms.Form
	{
		protected DeviceDataSet.CAccessControl m_AccessControl;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edit_AccessCode;
		protected int m_Counter = 3;
		public bool CheckAccessCode = true;
        private System.Windows.Forms.Button buttonOK;

		public FormPassword(DeviceDataSet.CAccessControl  accessControl)
		{
			InitializeComponent();

			m_AccessControl = accessControl;
		}

		private void edit_AccessCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Control characters such as Backspace still pass; printable non-digits are dropped.
			if(!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
				e.Handled = true;
		}

		public int Password
		{
			get
			{
				try 
				{
					return Int32.Parse(edit_AccessCode.Text);
				}
				catch {}

				// -1 signals an empty or unparsable entry.
				return -1;
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
            int IDCode;
			try
			{
				if(!CheckAccessCode)
				{
					this.DialogResult = DialogResult.OK;
					return;
				}

				IDCode = Int32.Parse(edit_AccessCode.Text);
                if (m_AccessControl.SetAccessLevel(IDCode)) 
				{
					DialogResult = DialogResult.OK;
					return;
				}
			}
			catch{}

			// Starting at 3, the counter reaches 0 on the third failure, so the first two failures
			// show an error and the third cancels.
			if(--m_Counter <= 0)
				DialogResult = DialogResult.Cancel;
			else CMessages.ShowErrorMessage(" The access code was not correct. Please try again. ");

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.label1 = new System.Windows.Forms.Label();
			this.edit_AccessCode = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(102, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Access Level Code:";
			// 
			// edit_AccessCode
			// 
			this.edit_AccessCode.ForeColor = System.Drawing.Color.Blue;
			this.edit_AccessCode.Location = new System.Drawing.Point(126, 17);
			this.edit_AccessCode.MaxLength = 4;
			this.edit_AccessCode.Name = "edit_AccessCode";
			this.edit_AccessCode.PasswordChar = '*';
			this.edit_AccessCode.Size = new System.Drawing.Size(95, 20);
			this.edit_AccessCode.TabIndex = 40;
			this.edit_AccessCode.UseSystemPasswordChar = true;
			this.edit_AccessCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edit_AccessCode_KeyPress);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(83, 53);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(89, 23);
			this.buttonOK.TabIndex = 41;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormPassword
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(245, 82);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.edit_AccessCode);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPassword";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Access Level Code";
			this.ResumeLayout(false);
			this.PerformLayout();

        }      
		#endregion
	}
}
