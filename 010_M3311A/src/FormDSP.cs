/*
 * Reads and writes DSP registers through a register window on the device link taken at load. A
 * read writes the start address and command 1, then reads the returned words from the data
 * register. A write sets the address and value, then issues command 2. Reads are split into
 * 16-word transfers, and selecting a row copies its address and value back into the edit fields.
 * Each transfer holds m_Comm.Lock while it runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DeviceDataSet;

namespace M3311A
{
	/// <summary>
	/// Display DSP register data in hexadecimal and decimal values.
	/// </summary>
	public class FormDSP : System.Windows.Forms.Form
	{
		/// <summary>
		/// Register numbers on the device link: the DSP address and command go to 1965 and 1966,
		/// and values pass through the block starting at 1948.
		/// </summary>
		const int Register_data = 1948,
			Register_length = 1964,
			Register_address = 1965,
			Register_command = 1966;


		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button_Read;
		private BasicControls.ExUpDown _num_Count;
		private BasicControls.ExListView m_List;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_WriteDec;
		private BasicControls.ExUpDown _num_Dec;
		private System.Windows.Forms.Button Button_WriteHex;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown _num_Hex;
		private System.Windows.Forms.NumericUpDown _num_Register;

		public FormDSP()
		{
			InitializeComponent();
		}

		#region Windows Form Designer components
		/// <summary>
		/// Most words fetched per ReadData call; longer reads are split into chunks of this size.
		/// </summary>
		const int SIZE = 16;

		private System.ComponentModel.IContainer components;

		private void FormPack_Load(object sender, System.EventArgs e)
		{
			// The form needs a CCommDataFlow; with any other data flow it disposes itself instead
			// of opening.
			m_Comm = CDataSet.DataSet.DataFlow as CCommDataFlow;

			if (m_Comm == null)
			{
				Dispose();
				return;
			}
		}

		private void button_Read_Click(object sender, System.EventArgs e)
		{
			int count = (int)_num_Count.Value;
			int address = (int)_num_Register.Value;

			if ((address < 0) || (address > 65535))
			{
				return;
			}

			// Stops the read at the last 16-bit address, so address 65530 with count 16 becomes 6.
			if (count > 65536 - address)
			{
				count = 65536 - address;
			}

			// For count 20 this gives one full chunk of 16 plus a final chunk of 4.
			int rows = count / SIZE;
			int lastRow = count % SIZE;

			// Lock is held across every chunk, and BeginUpdate holds off redraws until the list is
			// filled.
			m_Comm.Lock = true;
			m_List.BeginUpdate();
			m_List.Items.Clear();

			for (int i = 0; i < rows; i++)
			{
				ReadData(address + i * SIZE, SIZE);
			}

			if (lastRow > 0)
			{
				ReadData(address + rows * SIZE, lastRow);
			}

			m_List.EndUpdate();
			m_Comm.Lock = false;
		}

		private bool ReadData(int reg, int count)
		{
			// The address must be set before command 1 is issued; if either write fails, nothing
			// is read.
			if (!m_Comm.Protocol.WriteData(Register_address, reg) ||
				!m_Comm.Protocol.WriteData(Register_command, 1))
			{
				m_Comm.Protocol.ShowLastErrorMessage();

				return false;
			}

			int[] array = new int[count];

			if (!m_Comm.Protocol.ReadData(Register_data, array, count))
			{
				m_Comm.Protocol.ShowLastErrorMessage();

				return false;
			}

			for (int i = 0; i < count; i++)
			{
				// The No. column restarts at 1 in each chunk while the Address column shows reg +
				// i, so the second chunk of a 20-word read from 0100 shows rows 1 to 4 at 0110 to
				// 0113.
				ListViewItem item = new ListViewItem((i + 1).ToString("d"));

				item.UseItemStyleForSubItems = false;
				item.SubItems.Add((reg + i).ToString("X04"));
				item.SubItems.Add(array[i].ToString("X04"));
				item.SubItems.Add(array[i].ToString("d"));

				item.SubItems[1].ForeColor = Color.Blue;
				item.SubItems[2].ForeColor = Color.Purple;
				item.SubItems[3].ForeColor = Color.Teal;

				m_List.Items.Add(item);
			}

			return true;
		}

		private void m_List_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_List.SelectedItems.Count == 1)
			{
				// Takes the value from the decimal column and the address from the hex column, and
				// fills both value spinners so either write button sends it.
				int value = int.Parse(m_List.SelectedItems[0].SubItems[3].Text);

				_num_Register.Value = int.Parse(m_List.SelectedItems[0].SubItems[1].Text, System.Globalization.NumberStyles.HexNumber);
				_num_Hex.Value = value;
				_num_Dec.Value = value;
			}
		}

		private void Button_WriteHex_Click(object sender, System.EventArgs e)
		{
			int address = (int)_num_Register.Value;
			int data = (int)_num_Hex.Value;

			m_Comm.Lock = true;

			// Address and data must be set before command 2; a failed write skips the ones after
			// it, and Lock is released on both paths.
			if (!m_Comm.Protocol.WriteData(Register_address, address) ||
				!m_Comm.Protocol.WriteData(Register_data, data) ||
				!m_Comm.Protocol.WriteData(Register_command, 2))
			{
				m_Comm.Protocol.ShowLastErrorMessage();
				m_Comm.Lock = false;

				return;
			}

			m_Comm.Lock = false;
		}

		private void button_WriteDec_Click(object sender, System.EventArgs e)
		{
			int address = (int)_num_Register.Value;
			int data = (int)_num_Dec.Value;

			m_Comm.Lock = true;

			// Same sequence as the hex write, but the value comes from the decimal spinner.
			if (!m_Comm.Protocol.WriteData(Register_address, address) ||
				!m_Comm.Protocol.WriteData(Register_data, data) ||
				!m_Comm.Protocol.WriteData(Register_command, 2))
			{
				m_Comm.Protocol.ShowLastErrorMessage();
				m_Comm.Lock = false;

				return;
			}

			m_Comm.Lock = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._num_Register = new System.Windows.Forms.NumericUpDown();
			this._num_Hex = new System.Windows.Forms.NumericUpDown();
			this.button_WriteDec = new System.Windows.Forms.Button();
			this._num_Dec = new BasicControls.ExUpDown();
			this.Button_WriteHex = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._num_Count = new BasicControls.ExUpDown();
			this.button_Read = new System.Windows.Forms.Button();
			this.m_List = new BasicControls.ExListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._num_Register)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Hex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Dec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Count)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this._num_Register);
			this.groupBox1.Controls.Add(this._num_Hex);
			this.groupBox1.Controls.Add(this.button_WriteDec);
			this.groupBox1.Controls.Add(this._num_Dec);
			this.groupBox1.Controls.Add(this.Button_WriteHex);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this._num_Count);
			this.groupBox1.Controls.Add(this.button_Read);
			this.groupBox1.Location = new System.Drawing.Point(219, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(168, 256);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Command";
			// 
			// _num_Register
			// 
			this._num_Register.ForeColor = System.Drawing.Color.Blue;
			this._num_Register.Hexadecimal = true;
			this._num_Register.Location = new System.Drawing.Point(67, 18);
			this._num_Register.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this._num_Register.Name = "_num_Register";
			this._num_Register.Size = new System.Drawing.Size(84, 20);
			this._num_Register.TabIndex = 13;
			// 
			// _num_Hex
			// 
			this._num_Hex.ForeColor = System.Drawing.Color.Blue;
			this._num_Hex.Hexadecimal = true;
			this._num_Hex.Location = new System.Drawing.Point(67, 132);
			this._num_Hex.Maximum = new decimal(new int[] {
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
			this.button_WriteDec.Location = new System.Drawing.Point(68, 220);
			this.button_WriteDec.Name = "button_WriteDec";
			this.button_WriteDec.Size = new System.Drawing.Size(83, 22);
			this.button_WriteDec.TabIndex = 11;
			this.button_WriteDec.Text = "Write Dec";
			this.button_WriteDec.Click += new System.EventHandler(this.button_WriteDec_Click);
			// 
			// _num_Dec
			// 
			this._num_Dec.ForeColor = System.Drawing.Color.Blue;
			this._num_Dec.Location = new System.Drawing.Point(68, 194);
			this._num_Dec.Maximum = new decimal(new int[] {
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
			this.Button_WriteHex.Location = new System.Drawing.Point(68, 160);
			this.Button_WriteHex.Name = "Button_WriteHex";
			this.Button_WriteHex.Size = new System.Drawing.Size(83, 22);
			this.Button_WriteHex.TabIndex = 9;
			this.Button_WriteHex.Text = "Write Hex";
			this.Button_WriteHex.Click += new System.EventHandler(this.Button_WriteHex_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(30, 196);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(33, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Dec: ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(30, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Hex: ";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(21, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Count: ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(51, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Address: ";
			// 
			// _num_Count
			// 
			this._num_Count.ForeColor = System.Drawing.Color.Blue;
			this._num_Count.Location = new System.Drawing.Point(68, 45);
			this._num_Count.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
			this._num_Count.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._num_Count.Name = "_num_Count";
			this._num_Count.Size = new System.Drawing.Size(83, 20);
			this._num_Count.TabIndex = 3;
			this._num_Count.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
			// 
			// button_Read
			// 
			this.button_Read.Location = new System.Drawing.Point(68, 71);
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
			this.m_List.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.m_List.Location = new System.Drawing.Point(10, 10);
			this.m_List.Name = "m_List";
			this.m_List.Size = new System.Drawing.Size(201, 249);
			this.m_List.TabIndex = 11;
			this.m_List.UseCompatibleStateImageBehavior = false;
			this.m_List.View = System.Windows.Forms.View.Details;
			this.m_List.SelectedIndexChanged += new System.EventHandler(this.m_List_SelectedIndexChanged);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "No.";
			this.columnHeader5.Width = 35;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Address";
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
			// FormDSP
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(399, 271);
			this.Controls.Add(this.m_List);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDSP";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "DSP Command";
			this.Load += new System.EventHandler(this.FormPack_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._num_Register)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Hex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Dec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._num_Count)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private CCommDataFlow m_Comm;
	}
}
