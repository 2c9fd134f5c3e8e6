/*
 * Simple serial terminal: a background loop polls the CSerialPort and shows incoming bytes as
 * ASCII, while each key typed in the outgoing box is written to the port as one byte. While the
 * form is open, the shared CCommDataFlow is locked so other readers leave the port alone;
 * FormClosed unlocks it. The loop stops when m_Running is cleared or a cancel is pending, both set
 * in FormClosed. The dialog ends with OK from Continue or Cancel from Disconnect.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Data;

using Communication;

namespace Utility
{
	public class FormTerminal : System.Windows.Forms.Form
	{
		private CSerialPort	m_SerialPort;
		private bool			m_Lock;
		private bool			m_Running;

        private DeviceDataSet.CCommDataFlow m_DataFlow;
		private byte [] m_OutgoingBuffer;
		/// <summary>
		/// Key codes that are never sent; by default only byte 20.
		/// </summary>
		private byte[] m_ForbiddenBytes = new byte [] {20};

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RichTextBox text_Incoming;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button_Disconnect;
		private System.Windows.Forms.Button button_OK;
		private System.ComponentModel.BackgroundWorker worker;
		private System.Windows.Forms.TextBox text_Outgoing;

		public byte[] ForbiddenOutgoingBytes
		{
			get{return m_ForbiddenBytes;}
			set{m_ForbiddenBytes = value;}
			
		}

		public FormTerminal(CSerialPort serialPort)
		{
			InitializeComponent();
			Font = DeviceDataSet.CDeviceContext.SystemFont;

			m_SerialPort = serialPort;
			m_Lock = false;
		}
        private System.ComponentModel.IContainer components;

		public FormTerminal(CSerialPort serialPort, bool showDisconnect, string continueCaption)
		{
			InitializeComponent();
            Font = DeviceDataSet.CDeviceContext.SystemFont;

            m_SerialPort = serialPort;
			button_Disconnect.Visible = showDisconnect;
            if (continueCaption != null) button_OK.Text = continueCaption;
			m_Lock = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.text_Incoming = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.button_Disconnect = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.text_Outgoing = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Incoming Message:";
            // 
            // text_Incoming
            // 
            this.text_Incoming.BackColor = System.Drawing.Color.White;
            this.text_Incoming.DetectUrls = false;
            this.text_Incoming.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.text_Incoming.ForeColor = System.Drawing.Color.Navy;
            this.text_Incoming.Location = new System.Drawing.Point(12, 23);
            this.text_Incoming.Name = "text_Incoming";
            this.text_Incoming.ReadOnly = true;
            this.text_Incoming.Size = new System.Drawing.Size(383, 108);
            this.text_Incoming.TabIndex = 1;
            this.text_Incoming.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Outging Message:";
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            // 
            // button_Disconnect
            // 
            this.button_Disconnect.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Disconnect.Location = new System.Drawing.Point(209, 270);
            this.button_Disconnect.Name = "button_Disconnect";
            this.button_Disconnect.Size = new System.Drawing.Size(90, 22);
            this.button_Disconnect.TabIndex = 8;
            this.button_Disconnect.Text = "Disconnect";
            this.button_Disconnect.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(305, 270);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 22);
            this.button_OK.TabIndex = 9;
            this.button_OK.Text = "Continue";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // text_Outgoing
            // 
            this.text_Outgoing.AcceptsReturn = true;
            this.text_Outgoing.Font = new System.Drawing.Font("Courier New", 9F);
            this.text_Outgoing.ForeColor = System.Drawing.Color.Blue;
            this.text_Outgoing.Location = new System.Drawing.Point(11, 156);
            this.text_Outgoing.Multiline = true;
            this.text_Outgoing.Name = "text_Outgoing";
            this.text_Outgoing.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.text_Outgoing.Size = new System.Drawing.Size(383, 108);
            this.text_Outgoing.TabIndex = 10;
            this.text_Outgoing.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_Outgoing_KeyPress);
            // 
            // FormTerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(407, 298);
            this.Controls.Add(this.text_Outgoing);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Disconnect);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.text_Incoming);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTerminal";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Terminal Window";
            this.Load += new System.EventHandler(this.FormTerminal_Load);
            this.Shown += new System.EventHandler(this.FormTerminal_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTerminal_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void FormTerminal_Load(object sender, System.EventArgs e)
		{
			// One-byte buffer reused by every keypress, since characters are sent one at a time.
			m_OutgoingBuffer = new byte[1] ;

			//disable other dialogs reading the data
            m_DataFlow = (DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CCommDataFlow);
            if (m_DataFlow != null) m_DataFlow.Lock = true;

			worker.RunWorkerAsync();
		}

		private void FormTerminal_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			m_Running = false;
			worker.CancelAsync();
			if(worker.IsBusy)
			{
				m_Running = false;
				worker.CancelAsync();
			}

            if (m_DataFlow != null) m_DataFlow.Lock = false;
		}

		private void button_Close_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;	
		}

		private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			m_Running = true;
			// Reused by every read, which is why reports carry a clone: the UI thread may decode a
			// report after the next read has overwritten this array.
			byte	[] buffer    = new byte [256];
			int		dataAvaiable = 0;

			while(m_Running)
			{
				if (worker.CancellationPending) break;

				// Polled every 20 ms, and each read is capped at 256 bytes to fit the buffer.
				dataAvaiable = m_SerialPort.GetDataSizeInBuffer();

				if (dataAvaiable > 0 && m_Lock == false)
				{
					if(dataAvaiable > 256) 
						dataAvaiable = 256;
					if(m_SerialPort.Read(buffer, dataAvaiable))
					{
						// The byte count travels as ProgressPercentage and a copy of the buffer as
						// UserState, so the UI thread decodes exactly that many bytes.
						worker.ReportProgress(dataAvaiable, buffer.Clone());
					}
				}

				Thread.Sleep(20);
			};
		}

		private void worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			byte [] buffer = (byte []) e.UserState;
			int count = e.ProgressPercentage;
			text_Incoming.Focus();
            text_Incoming.AppendText(System.Text.Encoding.ASCII.GetString(buffer, 0, count));
			// Focus returns to the outgoing box so typing continues there.
			text_Outgoing.Focus();
		}

		private void button_Send_Click(object sender, System.EventArgs e)
		{
		}

		private void text_Outgoing_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Moves the caret to the end so typed characters always append.
			text_Outgoing.SelectionStart = text_Outgoing.Text.Length;

			// The cast keeps only the low 8 bits of the character. The key is not marked handled,
			// so it also appears in the outgoing box.
			m_OutgoingBuffer[0] = (byte)e.KeyChar;

			for (int i=0; i<m_ForbiddenBytes.Length; i++)
			{
				if(m_OutgoingBuffer[0] == m_ForbiddenBytes[i])
					return;
			}

			m_SerialPort.Write(m_OutgoingBuffer, 1);
		}

		private void FormTerminal_Shown(object sender, System.EventArgs e)
		{
			text_Outgoing.Focus();
		}





	}
}
