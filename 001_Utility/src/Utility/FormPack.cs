/*
 * Dialog that reads a block of device registers through the shared communication data flow and
 * writes single register values. On load it takes the data flow from the data set and closes
 * itself if that is not a CCommDataFlow. Every protocol call sets the flow's Lock before the
 * exchange and clears it afterwards. The register number entered is encoded by GetRegister
 * according to the type option before it is sent. Results fill a four-column list, and selecting a
 * row copies that row back into the input boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DeviceDataSet;
using BasicControls;

namespace Utility
{
	public class FormPack : System.Windows.Forms.Form
	{
		CCommDataFlow m_Comm;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button_Read;
		private BasicControls.ExListView m_List;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.Label label1;
		private BasicControls.ExUpDown _num_Count;
		private BasicControls.ExUpDown _num_Register;
		private System.Windows.Forms.Button button_WriteDec;
		private BasicControls.ExUpDown _num_Dec;
		private System.Windows.Forms.Button Button_WriteHex;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown _num_Hex;
		private BasicControls.OptionControl option_Type;
		private System.Windows.Forms.Label label5;
		
		public FormPack()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		private void FormPack_Load(object sender, System.EventArgs e)
		{
			m_Comm = CDataSet.DataSet.DataFlow as CCommDataFlow;
			// The option starts off, so register numbers are encoded by default.
			option_Type.Value = false;

			if (m_Comm == null)
			{
				Close();
			}
		}

		/// <summary>
		/// With the option off, the thousands are moved to the high byte: 1234 gives (1 &lt;&lt; 8)
		/// + 234 = 490. With the option on, the number is sent unchanged.
		/// </summary>
		private int GetRegister()
		{
			int r = (int)_num_Register.Value;

			if (option_Type.Value == false)
			{
				return ((r/1000) << 8) + r % 1000;
			}
			else
			{
				return r;
			}
		}

		private void button_Read_Click(object sender, System.EventArgs e)
		{
			int nCount = (int)_num_Count.Value;
			int nRegister = GetRegister();
			// nCount is at least 1 and at most 128, the limits of the count box.
			int[] table = new int [nCount];

			m_Comm.Lock = true;

			// On failure the lock is released and the list keeps its old rows.
			if (!m_Comm.Protocol.ReadData(nRegister, table, nCount))
			{
				m_Comm.Protocol.ShowLastErrorMessage();
				m_Comm.Lock = false;
				return;
			}
			else
			{
				m_Comm.Lock = false;
			}

			m_List.BeginUpdate();
			m_List.Items.Clear();

			for (int i = 0; i < nCount; i++)
			{
				ListViewItem item = new ListViewItem((i+1).ToString("d"));
				item.UseItemStyleForSubItems = false;
				// The Register column shows the number as typed plus the offset, not the encoded
				// address, so a row can be copied back into the register box.
				item.SubItems.Add(((int)_num_Register.Value+i).ToString("d04"));
				item.SubItems.Add(table[i].ToString("X04"));
				item.SubItems.Add(table[i].ToString("d"));
				item.SubItems[1].ForeColor = Color.Blue;
				item.SubItems[2].ForeColor = Color.Purple;
				item.SubItems[3].ForeColor = Color.Teal;
				m_List.Items.Add(item);
			}

			m_List.EndUpdate();
		}

		/// <summary>
		/// The value comes from the Dec column, because the Hex column text would not parse as
		/// decimal.
		/// </summary>
		private void m_List_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_List.SelectedItems.Count == 1)
			{
				int table = int.Parse(m_List.SelectedItems[0].SubItems[3].Text);
				int register = int.Parse(m_List.SelectedItems[0].SubItems[1].Text);

				// Rows past the register box's maximum of 10000 are ignored, since assigning them
				// would throw.
				if (register > _num_Register.Maximum)
				{
					return;
				}

				_num_Register.Value = register;
				_num_Hex.Value      = table;
				_num_Dec.Value      = table;
			}
		}

		private void Button_WriteHex_Click(object sender, System.EventArgs e)
		{
			int nRegister = GetRegister();
			// The hex box is limited to 0 to 65535, so the cast to ushort always fits.
			ushort data = (ushort)_num_Hex.Value;

			m_Comm.Lock = true;
			bool bRet = m_Comm.Protocol.WriteData(nRegister, data);

			if (!bRet)
			{
				m_Comm.Protocol.ShowLastErrorMessage();
			}

			m_Comm.Lock = false;
		}

		private void button_WriteDec_Click(object sender, System.EventArgs e)
		{
			int nRegister = GetRegister();
			int data = (int)_num_Dec.Value;

			m_Comm.Lock = true;
			bool bRet = m_Comm.Protocol.WriteData(nRegister, data);

			if (!bRet)
			{
				m_Comm.Protocol.ShowLastErrorMessage();
			}

			m_Comm.Lock = false;
		}



		/// <summary>
		/// 清理所有正在使用的资源。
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
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.option_Type = new BasicControls.OptionControl();
			this._num_Hex = new System.Windows.Forms.NumericUpDown();
			this.button_WriteDec = new System.Windows.Forms.Button();
			this._num_Dec = new BasicControls.ExUpDown();
			this.Button_WriteHex = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._num_Count = new BasicControls.ExUpDown();
			this._num_Register = new BasicControls.ExUpDown();
			this.button_Read = new System.Windows.Forms.Button();
			this.m_List = new BasicControls.ExListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._num_Hex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Dec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Count)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Register)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.option_Type);
			this.groupBox1.Controls.Add(this._num_Hex);
			this.groupBox1.Controls.Add(this.button_WriteDec);
			this.groupBox1.Controls.Add(this._num_Dec);
			this.groupBox1.Controls.Add(this.Button_WriteHex);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this._num_Count);
			this.groupBox1.Controls.Add(this._num_Register);
			this.groupBox1.Controls.Add(this.button_Read);
			this.groupBox1.Location = new System.Drawing.Point(219, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(168, 256);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Pack";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(79, 13);
			this.label5.TabIndex = 14;
			this.label5.Text = "Register Type: ";
			// 
			// option_Type
			// 
			this.option_Type.AssociatedControl = null;
			this.option_Type.DisableCaption = "ALVOLIA";
			this.option_Type.EnableCaption = "MODBUS";
			this.option_Type.ForeColor = System.Drawing.Color.Navy;
			this.option_Type.Location = new System.Drawing.Point(24, 58);
			this.option_Type.Name = "option_Type";
			this.option_Type.Size = new System.Drawing.Size(134, 18);
			this.option_Type.TabIndex = 13;
			// 
			// _num_Hex
			// 
			this._num_Hex.ForeColor = System.Drawing.Color.Blue;
			this._num_Hex.Hexadecimal = true;
			this._num_Hex.Location = new System.Drawing.Point(67, 139);
			this._num_Hex.Maximum = new System.Decimal(new int[] {
            65535,
            0,
            0,
            0});
			this._num_Hex.Name = "_num_Hex";
			this._num_Hex.Size = new System.Drawing.Size(84, 20);
			this._num_Hex.TabIndex = 12;
			// 
			// button_WriteDec
			// 
			this.button_WriteDec.Location = new System.Drawing.Point(68, 221);
			this.button_WriteDec.Name = "button_WriteDec";
			this.button_WriteDec.Size = new System.Drawing.Size(83, 22);
			this.button_WriteDec.TabIndex = 11;
			this.button_WriteDec.Text = "Write Dec";
			this.button_WriteDec.Click += new System.EventHandler(this.button_WriteDec_Click);
			// 
			// _num_Dec
			// 
			this._num_Dec.ForeColor = System.Drawing.Color.Blue;
			this._num_Dec.Location = new System.Drawing.Point(68, 195);
			this._num_Dec.Maximum = new System.Decimal(new int[] {
            65535,
            0,
            0,
            0});
			this._num_Dec.Name = "_num_Dec";
			this._num_Dec.Size = new System.Drawing.Size(83, 20);
			this._num_Dec.TabIndex = 10;
			// 
			// Button_WriteHex
			// 
			this.Button_WriteHex.Location = new System.Drawing.Point(68, 167);
			this.Button_WriteHex.Name = "Button_WriteHex";
			this.Button_WriteHex.Size = new System.Drawing.Size(83, 22);
			this.Button_WriteHex.TabIndex = 9;
			this.Button_WriteHex.Text = "Write Hex";
			this.Button_WriteHex.Click += new System.EventHandler(this.Button_WriteHex_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(30, 197);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(33, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Dec: ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(30, 143);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Hex: ";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(21, 84);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Count: ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Register: ";
			// 
			// _num_Count
			// 
			this._num_Count.ForeColor = System.Drawing.Color.Blue;
			this._num_Count.Location = new System.Drawing.Point(68, 82);
			this._num_Count.Maximum = new System.Decimal(new int[] {
            128,
            0,
            0,
            0});
			this._num_Count.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
			this._num_Count.Name = "_num_Count";
			this._num_Count.Size = new System.Drawing.Size(83, 20);
			this._num_Count.TabIndex = 3;
			this._num_Count.Value = new System.Decimal(new int[] {
            15,
            0,
            0,
            0});
			// 
			// _num_Register
			// 
			this._num_Register.ForeColor = System.Drawing.Color.Blue;
			this._num_Register.Location = new System.Drawing.Point(67, 18);
			this._num_Register.Maximum = new System.Decimal(new int[] {
            10000,
            0,
            0,
            0});
			this._num_Register.Name = "_num_Register";
			this._num_Register.Size = new System.Drawing.Size(83, 20);
			this._num_Register.TabIndex = 2;
			// 
			// button_Read
			// 
			this.button_Read.Location = new System.Drawing.Point(68, 108);
			this.button_Read.Name = "button_Read";
			this.button_Read.Size = new System.Drawing.Size(83, 22);
			this.button_Read.TabIndex = 1;
			this.button_Read.Text = "Read";
			this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
			// 
			// m_List
			// 
			this.m_List.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
			this.m_List.FullRowSelect = true;
			this.m_List.GridLines = true;
			this.m_List.Location = new System.Drawing.Point(10, 10);
			this.m_List.Name = "m_List";
			this.m_List.Size = new System.Drawing.Size(204, 249);
			this.m_List.TabIndex = 11;
			this.m_List.UseCompatibleStateImageBehavior = false;
			this.m_List.View = System.Windows.Forms.View.Details;
			this.m_List.SelectedIndexChanged += new System.EventHandler(this.m_List_SelectedIndexChanged);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "No.";
			this.columnHeader5.Width = 38;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Register";
			this.columnHeader6.Width = 56;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Hex";
			this.columnHeader7.Width = 43;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Dec";
			this.columnHeader8.Width = 45;
			// 
			// FormPack
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(399, 271);
			this.Controls.Add(this.m_List);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPack";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Pack";
			this.Load += new System.EventHandler(this.FormPack_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._num_Hex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Dec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Count)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Register)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
