/*
 * Modal progress dialog that runs a caller-supplied delegate on a BackgroundWorker as soon as it
 * loads. The work reports back through Percentage and Message. While the worker runs, these go
 * through ReportProgress, so the controls change only in ProgressChanged. Cancellation is
 * cooperative: the Cancel button or Cancel() only requests it, and the work must poll IsCancelling
 * and return false. When the worker finishes, DialogResult becomes OK, Cancel or Abort. A static
 * deadline behind Timeout and IsTimeout is shared by all instances.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using Communication;
using DeviceDataSet;

namespace Utility
{
	public class DialogWorker : System.Windows.Forms.Form
	{
		/// <summary>
		/// Absolute deadline in DateTime ticks; one second is 10,000,000 ticks.
		/// </summary>
		static private long m_TimeoutTicks;
		public Delegate_Download OnWorking;
		public Delegate_Download OnCancelWorking;
		public string CancelCaption = "    Do you really want to cancel?     ";
		public bool CancelButtonDisabled;

        /// <summary>
        /// Window class style that disables the title-bar close box, applied through CreateParams.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar progress;
		private System.Windows.Forms.Label message;
		protected System.Windows.Forms.Button _Cancel;
		private System.ComponentModel.BackgroundWorker worker;

		public DialogWorker()
		{
			InitializeComponent();
			CancelButtonDisabled = false;
			DialogResult = DialogResult.None;
		}

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

		static public int Timeout
		{
			// Setting 5 puts the deadline 50,000,000 ticks ahead. Reading returns the whole
			// seconds left, which reaches zero and then goes negative once the deadline passes.
			get{return (int)((m_TimeoutTicks - DateTime.Now.Ticks)/10000000);}
			set{m_TimeoutTicks = DateTime.Now.Ticks + value*10000000L;}
		}

		static public bool IsTimeout
		{
			get{return DateTime.Now.Ticks >= m_TimeoutTicks;}
		}

		static public void Sleep(int miliSeconds)
		{
            Thread.Sleep(miliSeconds);
		}

		public System.Windows.Forms.ProgressBarStyle ProgressStyle
		{
			set{this.progress.Style = value;}
			get{return this.progress.Style;}
		}

		private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
		{
			int i = progress.Value + progress.Step;

			if (i > progress.Maximum)
			{
				i = progress.Minimum;
			}

			Percentage = i;
		}


		private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			e.Result = null;
			if(OnWorking != null)
			{
				// A false return means Cancel when a cancel was requested, otherwise Abort. A true
				// return leaves DialogResult to RunWorkerCompleted.
				if(!OnWorking(this, null))
				{
					if (IsCancelling)
						DialogResult = DialogResult.Cancel;
					else DialogResult = DialogResult.Abort;
				}

				return;
			}
		}
		public bool IsCancelling
		{
			get{return worker.CancellationPending;}
		}

		public int Percentage
		{
			get{return progress.Value;}
			set
			{
				if(worker.IsBusy)
				{
					// Clamped to 0..100 on both paths, so 150 shows as 100 and -5 as 0.
					worker.ReportProgress(value > 100? 100 : value < 0 ? 0 : value);
				}
				else
				{
					progress.Value = (int)(value > 100? 100 : value < 0 ? 0 : value);
				}
			}
		}

		public string Message
		{
			set
			{
				if(worker.IsBusy)
				{
					// Sends the current percentage along with the text, but ProgressChanged only
					// updates the label when UserState is a string.
					worker.ReportProgress(Percentage, value);
				}
				else
				{
					message.Text = value;
				}
			}
			get{return message.Text;}

		}

		public void Cancel()
		{
			// Without an OnCancelWorking handler the request is unconditional; with one, only a
			// true return cancels.
			if(OnCancelWorking == null)
			{
				worker.CancelAsync();
			}
			else if(OnCancelWorking(this, null))
			{
				worker.CancelAsync();
			}
		}

		private void worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			if(e.UserState == null)
			{
				this.progress.Value = e.ProgressPercentage;
				return;
			}
			if(e.UserState is string)
			{
				this.message.Text = (string)e.UserState;
			}
		}

		private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// An exception thrown by the work gives Abort. A Cancel or Abort already set by DoWork is
			// kept, and only an unset result becomes OK,
			// which closes the dialog.
			if(e.Error != null) this.DialogResult = DialogResult.Abort;
			else if(DialogResult == DialogResult.None) this.DialogResult = DialogResult.OK;
		}

		private void _Cancel_Click(object sender, System.EventArgs e)
		{
			if(OnCancelWorking == null)
			{
				// With no handler the user must confirm, and the button is then disabled so the
				// request is sent once.
				if(MessageBox.Show(this, CancelCaption, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					this.Message = "Cancelling ... ";
					this._Cancel.Enabled = false;
					worker.CancelAsync();
				}
				return;
			}

			if(OnCancelWorking(this, null))
			{
				worker.CancelAsync();
			}


		}

		private void FormDownloading_Load(object sender, System.EventArgs e)
		{
			// Visibility is applied just before the work starts, so CancelButtonDisabled must be
			// set before the form is shown.
			_Cancel.Visible = !this.CancelButtonDisabled;
			worker.RunWorkerAsync();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.progress = new System.Windows.Forms.ProgressBar();
            this.message = new System.Windows.Forms.Label();
            this._Cancel = new System.Windows.Forms.Button();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(12, 43);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(281, 17);
            this.progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progress.TabIndex = 2;
            // 
            // message
            // 
            this.message.AutoSize = true;
            this.message.Location = new System.Drawing.Point(15, 18);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(10, 13);
            this.message.TabIndex = 1;
            this.message.Text = " ";
            // 
            // _Cancel
            // 
            this._Cancel.Location = new System.Drawing.Point(119, 74);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(84, 24);
            this._Cancel.TabIndex = 0;
            this._Cancel.Text = "&Cancel";
            this._Cancel.UseVisualStyleBackColor = true;
            this._Cancel.Click += new System.EventHandler(this._Cancel_Click);
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            // 
            // DialogWorker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(305, 103);
            this.Controls.Add(this._Cancel);
            this.Controls.Add(this.message);
            this.Controls.Add(this.progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogWorker";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download";
            this.Load += new System.EventHandler(this.FormDownloading_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


		/// <summary>
		/// Signature for both the work and the cancel callbacks; the dialog passes itself and a
		/// null arg.
		/// </summary>
		public delegate bool Delegate_Download(DialogWorker sender, object arg);
	}
}
