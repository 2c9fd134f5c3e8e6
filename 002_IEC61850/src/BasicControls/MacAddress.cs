/*
 * A WinForms user control edits a six-part hex address in six two-character text boxes separated
 * by colon labels. The Address property packs the boxes into one hex number and splits a number
 * back into them. SetAddress, SetMACAddress and the ToString methods write or join the box texts
 * directly. The key and text-change handlers share m_PreviousText: KeyPress saves a box's text
 * before a digit or control key, and TextChanged restores it when the new text is outside 0 to
 * 255. SizeChanged spreads the boxes evenly across the width once the constructor has set
 * m_bCreated.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BasicControls
{
	/// <summary>
	/// IEC 61850用に拡張：第４、５、６オクテットを個別に保持します。
	/// </summary>
	public class MacAddress : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The six boxes, numbered left to right, each hold one part of at most two characters, and
		/// their tab order follows the same numbering.
		/// </summary>
		private System.Windows.Forms.TextBox edit_IPAddress1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edit_IPAddress2;
		private System.Windows.Forms.TextBox edit_IPAddress3;
		private System.Windows.Forms.TextBox edit_IPAddress4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox edit_IPAddress5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox edit_IPAddress6;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Holds the text of the box being typed in, saved by EditIPAddress_KeyPress before each
		/// digit or control key; all six boxes share it, so it holds only the last box edited.
		/// </summary>
		protected string m_PreviousText;
		protected int m_IP12;
		protected int m_IP34;
		protected int m_IP56;

		/// <summary>
		/// Stays false while InitializeComponent runs, so the SizeChanged raised by its Size
		/// assignment leaves the designer layout alone.
		/// </summary>
		protected bool m_bCreated = false;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.edit_IPAddress1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.edit_IPAddress2 = new System.Windows.Forms.TextBox();
			this.edit_IPAddress3 = new System.Windows.Forms.TextBox();
			this.edit_IPAddress4 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.edit_IPAddress5 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.edit_IPAddress6 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// edit_IPAddress1
			// 
			this.edit_IPAddress1.AcceptsReturn = true;
			this.edit_IPAddress1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edit_IPAddress1.ForeColor = System.Drawing.Color.Blue;
			this.edit_IPAddress1.Location = new System.Drawing.Point(1, 2);
			this.edit_IPAddress1.MaxLength = 2;
			this.edit_IPAddress1.Name = "edit_IPAddress1";
			this.edit_IPAddress1.Size = new System.Drawing.Size(29, 13);
			this.edit_IPAddress1.TabIndex = 0;
			this.edit_IPAddress1.Text = "01";
			this.edit_IPAddress1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.edit_IPAddress1.TextChanged += new System.EventHandler(this.edit_IPAddress_TextChanged);
			this.edit_IPAddress1.Leave += new System.EventHandler(this.edit_IPAddress_Leave);
			this.edit_IPAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditIPAddress_KeyPress);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(28, 2);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(10, 12);
			this.label1.TabIndex = 6;
			this.label1.Text = ":";
			// 
			// edit_IPAddress2
			// 
			this.edit_IPAddress2.AcceptsReturn = true;
			this.edit_IPAddress2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edit_IPAddress2.ForeColor = System.Drawing.Color.Blue;
			this.edit_IPAddress2.Location = new System.Drawing.Point(37, 2);
			this.edit_IPAddress2.MaxLength = 2;
			this.edit_IPAddress2.Name = "edit_IPAddress2";
			this.edit_IPAddress2.Size = new System.Drawing.Size(29, 13);
			this.edit_IPAddress2.TabIndex = 1;
			this.edit_IPAddress2.Text = "0c";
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
			this.edit_IPAddress3.Location = new System.Drawing.Point(72, 2);
			this.edit_IPAddress3.MaxLength = 2;
			this.edit_IPAddress3.Name = "edit_IPAddress3";
			this.edit_IPAddress3.Size = new System.Drawing.Size(29, 13);
			this.edit_IPAddress3.TabIndex = 2;
			this.edit_IPAddress3.Text = "cd";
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
			this.edit_IPAddress4.Location = new System.Drawing.Point(107, 2);
			this.edit_IPAddress4.MaxLength = 2;
			this.edit_IPAddress4.Name = "edit_IPAddress4";
			this.edit_IPAddress4.Size = new System.Drawing.Size(29, 13);
			this.edit_IPAddress4.TabIndex = 3;
			this.edit_IPAddress4.Text = "00";
			this.edit_IPAddress4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.edit_IPAddress4.TextChanged += new System.EventHandler(this.edit_IPAddress_TextChanged);
			this.edit_IPAddress4.Leave += new System.EventHandler(this.edit_IPAddress_Leave);
			this.edit_IPAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditIPAddress_KeyPress);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(63, 2);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(10, 12);
			this.label2.TabIndex = 7;
			this.label2.Text = ":";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(98, 2);
			this.label3.Margin = new System.Windows.Forms.Padding(0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(10, 12);
			this.label3.TabIndex = 8;
			this.label3.Text = ":";
			// 
			// edit_IPAddress5
			// 
			this.edit_IPAddress5.AcceptsReturn = true;
			this.edit_IPAddress5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edit_IPAddress5.ForeColor = System.Drawing.Color.Blue;
			this.edit_IPAddress5.Location = new System.Drawing.Point(142, 2);
			this.edit_IPAddress5.MaxLength = 2;
			this.edit_IPAddress5.Name = "edit_IPAddress5";
			this.edit_IPAddress5.Size = new System.Drawing.Size(29, 13);
			this.edit_IPAddress5.TabIndex = 4;
			this.edit_IPAddress5.Text = "00";
			this.edit_IPAddress5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.edit_IPAddress5.TextChanged += new System.EventHandler(this.edit_IPAddress_TextChanged);
			this.edit_IPAddress5.Leave += new System.EventHandler(this.edit_IPAddress_Leave);
			this.edit_IPAddress5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditIPAddress_KeyPress);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(170, 2);
			this.label6.Margin = new System.Windows.Forms.Padding(0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(10, 12);
			this.label6.TabIndex = 10;
			this.label6.Text = ":";
			// 
			// edit_IPAddress6
			// 
			this.edit_IPAddress6.AcceptsReturn = true;
			this.edit_IPAddress6.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edit_IPAddress6.ForeColor = System.Drawing.Color.Blue;
			this.edit_IPAddress6.Location = new System.Drawing.Point(177, 2);
			this.edit_IPAddress6.MaxLength = 2;
			this.edit_IPAddress6.Name = "edit_IPAddress6";
			this.edit_IPAddress6.Size = new System.Drawing.Size(29, 13);
			this.edit_IPAddress6.TabIndex = 5;
			this.edit_IPAddress6.Text = "00";
			this.edit_IPAddress6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.edit_IPAddress6.TextChanged += new System.EventHandler(this.edit_IPAddress_TextChanged);
			this.edit_IPAddress6.Leave += new System.EventHandler(this.edit_IPAddress_Leave);
			this.edit_IPAddress6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditIPAddress_KeyPress);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(137, 2);
			this.label5.Margin = new System.Windows.Forms.Padding(0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(10, 12);
			this.label5.TabIndex = 9;
			this.label5.Text = ":";
			// 
			// MacAddress
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.label6);
			this.Controls.Add(this.edit_IPAddress6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.edit_IPAddress5);
			this.Controls.Add(this.edit_IPAddress4);
			this.Controls.Add(this.edit_IPAddress3);
			this.Controls.Add(this.edit_IPAddress2);
			this.Controls.Add(this.edit_IPAddress1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "MacAddress";
			this.Size = new System.Drawing.Size(206, 24);
			this.SizeChanged += new System.EventHandler(this.IPAddress_SizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public MacAddress()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Set only after InitializeComponent, so IPAddress_SizeChanged lays out the boxes from
			// here on.
			m_bCreated = true;
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// A disabled control shows the system control colour behind its borderless boxes.
			this.BackColor = Enabled ? Color.White : SystemColors.Control;
		}

		[DefaultValue("00")]
		public string Address
		{
			get
			{
				string str;
				try
				{
					// Each part is parsed as hex, and the parts are combined into one value
					// that is written as uppercase hex.
					str = ( ( ( Convert.ToUInt64(this.edit_IPAddress1.Text, 16) & 0xff) << 40) |
						( (Convert.ToUInt64(this.edit_IPAddress2.Text, 16) & 0xff) << 32) |
						( (Convert.ToUInt64(this.edit_IPAddress3.Text, 16) & 0xff) << 24) |
						( (Convert.ToUInt64(this.edit_IPAddress4.Text, 16) & 0xff) << 16) |
						( (Convert.ToUInt64(this.edit_IPAddress5.Text, 16) & 0xff) << 8) |
						( Convert.ToUInt64(this.edit_IPAddress6.Text, 16) & 0xff) ).ToString("X");
				}
				catch
				{
					// Any part that is empty or not hex makes the whole result "00", for example
					// after a box is cleared and before Leave refills it.
					str = "00";
				}
				return str;			
			}
			set
			{
				// The value is parsed as a hex number, and each part is written as uppercase
				// hex without a leading zero. For example, "102" gives parts 5 and 6 of "1" and "2".
				ulong iValue = Convert.ToUInt64(value, 16);
				// Bits above the low 48 are dropped, and "10CCD000001" gives the parts "1", "C",
				// "CD", "0", "0" and "1".
				this.edit_IPAddress1.Text = ((iValue >> 40) & 0xff).ToString("X");
				this.edit_IPAddress2.Text = ((iValue >> 32) & 0xff).ToString("X");
				this.edit_IPAddress3.Text = ((iValue >> 24) & 0xff).ToString("X");
				this.edit_IPAddress4.Text = ((iValue >> 16) & 0xff).ToString("X");
				this.edit_IPAddress5.Text = ((iValue >> 8) & 0xff).ToString("X");
				this.edit_IPAddress6.Text = ((iValue) & 0xff).ToString("X");
			}
		}

		public void SetAddress(int ip1, int ip2, int ip3, int ip4, int ip5, int ip6)
		{
			// Only the low 8 bits are kept, written as two hex digits, so 300 becomes "2C".
			this.edit_IPAddress1.Text = (ip1  & 0xff).ToString("X2");
			this.edit_IPAddress2.Text = (ip2 & 0xff).ToString("X2");
			this.edit_IPAddress3.Text = (ip3 & 0xff).ToString("X2");
			this.edit_IPAddress4.Text = (ip4 & 0xff).ToString("X2");
			this.edit_IPAddress5.Text = (ip5 & 0xff).ToString("X2");
			this.edit_IPAddress6.Text = (ip6 & 0xff).ToString("X2");
		}

		public void SetMACAddress(string ip1, string ip2, string ip3, string ip4, string ip5, string ip6)
		{
			// The texts are stored as given, with no length, range or hex check.
			this.edit_IPAddress1.Text = ip1;
			this.edit_IPAddress2.Text = ip2;
			this.edit_IPAddress3.Text = ip3;
			this.edit_IPAddress4.Text = ip4;
			this.edit_IPAddress5.Text = ip5;
			this.edit_IPAddress6.Text = ip6;
		}

		public string ToStringMACAddress()
		{
			// Joins the raw box texts with hyphens, so parts set through Address may show a single
			// digit, as in 1-C-CD-0-0-1.
			return this.edit_IPAddress1.Text + "-" + 
				   this.edit_IPAddress2.Text + "-" + 
				   this.edit_IPAddress3.Text + "-" + 
				   this.edit_IPAddress4.Text + "-" + 
				   this.edit_IPAddress5.Text + "-" + 
				   this.edit_IPAddress6.Text;
		}

		private void EditIPAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Enter becomes a Tab key so focus moves to the next box in tab order; the key
				// itself still goes through the checks below.
				System.Windows.Forms.SendKeys.Send("{TAB}");
			}

			// Hex letters return before the previous text is saved, so m_PreviousText keeps the
			// value from the last digit or control key.
			if ( (e.KeyChar=='A') || (e.KeyChar=='a') || 
				(e.KeyChar=='B') || (e.KeyChar=='b') ||
				(e.KeyChar=='C') || (e.KeyChar=='c') ||
				(e.KeyChar=='D') || (e.KeyChar=='d') ||
				(e.KeyChar=='E') || (e.KeyChar=='e') ||
				(e.KeyChar=='F') || (e.KeyChar=='f'))
				return;

			if(!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar)) 
            { 
                // 対象文字は破棄する 
                e.Handled = true; 
            } 
            else 
            { 
                // 変更前の文字列を取っておく 
                m_PreviousText = ((System.Windows.Forms.TextBox)sender).Text; 
            } 
		}

		public string ToStringIPAddress()
		{
			// Only the first four parts are joined; parts 5 and 6 are left out.
			return this.edit_IPAddress1.Text + "." + 
				this.edit_IPAddress2.Text + "." + 
				this.edit_IPAddress3.Text + "." + 
				this.edit_IPAddress4.Text;
		}

		public string ToStringIPAddress(string splitter)
		{
			return this.edit_IPAddress1.Text + splitter + 
				this.edit_IPAddress2.Text + splitter + 
				this.edit_IPAddress3.Text + splitter + 
				this.edit_IPAddress4.Text;
		}

        // 途中で値を変更してしまったら操作前の値に戻す 
        private void edit_IPAddress_TextChanged(object sender, System.EventArgs e) 
		{
			try
			{
				System.Windows.Forms.TextBox editCtrl = (System.Windows.Forms.TextBox)sender;

				if(editCtrl.Text.Length==0) return;

				// The text is read as a decimal number, so text holding hex letters throws and the
				// empty catch leaves it as typed: "12" passes, while "1f" stays unchanged.
				Int16 iValue = Convert.ToInt16( editCtrl.Text );
				// Text outside 0 to 255 goes back to the saved text. Text in range resets parts 1
				// to 3 to their designer values, while parts 4 to 6 are given their own text
				// again.
				if(iValue>255 || iValue<0)
					editCtrl.Text = m_PreviousText;
				else if( editCtrl == this.edit_IPAddress1)
					this.edit_IPAddress1.Text = "01";
				else if( editCtrl == this.edit_IPAddress2)
					this.edit_IPAddress2.Text = "0c";
				else if( editCtrl == this.edit_IPAddress3)
					this.edit_IPAddress3.Text = "cd";
				else if( editCtrl == this.edit_IPAddress4)
					this.edit_IPAddress4.Text = editCtrl.Text;
				else if( editCtrl == this.edit_IPAddress5)
					this.edit_IPAddress5.Text = editCtrl.Text;
				else if( editCtrl == this.edit_IPAddress6)
					this.edit_IPAddress6.Text = editCtrl.Text;
			}
			catch { }
        } 

        // フォーカスを失った時点で値が空白だったら"00"を代入する 
        private void edit_IPAddress_Leave(object sender, System.EventArgs e) 
        { 
            System.Windows.Forms.TextBox editCtrl = (System.Windows.Forms.TextBox)sender; 
            if(editCtrl.Text.Length==0) editCtrl.Text = "00" ; 
        } 

		private void IPAddress_SizeChanged(object sender, System.EventArgs e)
		{
			if(!m_bCreated) return;

			this.SuspendLayout();
			System.Drawing.Point point = this.edit_IPAddress1.Location;

			// Two pixels are kept back from the width, and the rest is split into six equal slots;
			// at the designer width of 206, iSpace is 204 and iLen is 34, so each box is 30 wide.
			int iSpace = this.Size.Width - 2;
			int iLen = iSpace / 6;
			
			this.edit_IPAddress1.SetBounds(point.X, point.Y, iLen - 4, 13);

			// Each colon sits 6 pixels before the end of a slot, and the next box starts at the
			// slot edge: with iLen 34, label1 is at 28 and box 2 at 34, up to label6 at 164 and
			// box 6 at 170.
			point.X = iLen - 6;
			this.label1.Location = point;
			point.X += 6;
			this.edit_IPAddress2.SetBounds(point.X, point.Y, iLen - 4, 13);

			point.X = iLen + iLen - 6;
			this.label2.Location = point;
			point.X += 6;
			this.edit_IPAddress3.SetBounds(point.X, point.Y, iLen - 4, 13);

			point.X = iLen + iLen + iLen - 6;
			this.label3.Location = point;
			point.X += 6;
			this.edit_IPAddress4.SetBounds(point.X, point.Y, iLen - 4, 13);

			point.X = iLen + iLen + iLen + iLen - 6;
			this.label5.Location = point;
			point.X += 6;
			this.edit_IPAddress5.SetBounds(point.X, point.Y, iLen - 4, 13);

			point.X = iLen + iLen + iLen + iLen + iLen - 6;
			this.label6.Location = point;
			point.X += 6;
			this.edit_IPAddress6.SetBounds(point.X, point.Y, iLen - 4, 13);
			// ResumeLayout(false) keeps the new bounds without forcing an immediate layout pass.
			this.ResumeLayout(false);
		}
	}
}
