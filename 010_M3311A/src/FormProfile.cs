/*
 * Edits the device's profile settings in one of three modes chosen by the form's Tag string:
 * switching method, active profile, or copying the active profile. OnInitialize loads the PROFILE
 * setpoints and binds the controls for the mode, and save_Click writes the matching setpoint under
 * the data flow lock. The copy mode writes a target to the COPY register, then shows a modal
 * progress dialog that waits and polls that register until it reads zero. ShowActiveProfile
 * refreshes the status bar label from the device.
 */
using System;
using System.Windows.Forms;
using Setpoint;
using Utility;
using DeviceDataSet;
using FormDeviceBase;
using BasicControls;

namespace M3311A
{
    public class FormProfile : FormSetpointsBase 
    {
        private CCommDataFlow m_DataFlow;
        /// <summary>
        /// 1, 2 or 3 for Switch, Active or Copy, set by BindingSetpoint and used by save_Click to
        /// pick what to write.
        /// </summary>
        public int m_Method;
        private System.ComponentModel.IContainer components;
        private BasicControls.OptionControl option_Switch;
        private System.Windows.Forms.GroupBox m_GroupActive;
        private BasicControls.RadiobaseGroup m_GroupProfile;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        public FormProfile()
        {
            InitializeComponent();
        }
        public string Caption
        {
            get
            {
                return m_GroupProfile.Caption;
            }
            set
            {
                m_GroupProfile.Caption = value;
            }

        }
        /// <summary>
        /// Without a communication data flow the setpoints are still loaded and shown, but save is
        /// disabled; any exception closes the dialog.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (null == m_DataFlow)
                    this.save.Enabled = false;
                LoadSetpoints("PROFILE");
                BindingSetpoint(null);
            }
            catch
            {
                this.Close();
            }
        }

        /// <summary>
        /// The id argument is not used; the mode comes from Tag, and the SWITCH setpoint and the
        /// one after it drive both controls.
        /// </summary>
        protected override void BindingSetpoint(string id)
        {
            CSetpoint setpoint = m_Setpoints["SWITCH"];
            switch ((string)this.Tag)
            {
                case "Switch":
                    this.Text = "Profile Switching Method";
                    m_Method = 1;
                    this.m_GroupProfile.Enabled = false;
                    this.option_Switch.BindingSetpoint(setpoint);
                    m_GroupProfile.BindingSetpoint(setpoint.Next);
                    break;
                case "Active":
                    this.Text = "Select Profile";
                    m_Method = 2;
                    m_GroupActive.Enabled = false;
                    // The profile choice can be edited only while the SWITCH value is 0.
                    this.m_GroupProfile.Enabled = (setpoint.Value == 0);
                    this.option_Switch.BindingSetpoint(setpoint);
                    // Sets the bit of the current active profile; for example, active value 2
                    // gives 1 << 2 = 4.
                    m_GroupProfile.DisableMask = 1 << setpoint.Next.Value;
                    m_GroupProfile.BindingSetpoint(setpoint.Next);
                    break;

                case "Copy":
                    this.Text = "Copy Active Profile";
                    this.Caption = "Copy Active Profile to";
                    m_Method = 3;
                    m_GroupActive.Enabled = false;
                    this.option_Switch.BindingSetpoint(setpoint);
                    m_GroupProfile.DisableMask = 1 << setpoint.Next.Value;
                    m_GroupProfile.BindingSetpoint(setpoint.Next);
                    break;

                // An unknown Tag closes the form before anything is bound.
                default:
                    this.Close();
                    return;
            }
        }

        private void save_Click(object sender, EventArgs e)
        {
            if (CMessages.ShowQuestionYesNo(" Do you really want to save to the device?  ", "Save") != DialogResult.Yes)
                return;
            Application.DoEvents();

            // Lock is held for all writes and is released on every path. An exception shows an
            // error and leaves the dialog open.
            m_DataFlow.Lock = true;
            bool bResult = true;
            try
            {
                CSetpoint setpointSwitch = m_Setpoints["SWITCH"];
                CSetpoint setpoint;

                switch (m_Method)
                {
                    case 1:
                        // An unchanged setpoint leaves bResult true, so nothing is written and the
                        // dialog closes with OK.
                        if (setpointSwitch.IsChanged)
                            bResult = m_DataFlow.Protocol.WriteData(setpointSwitch.Register, setpointSwitch.Value);
                        if (!bResult)

                            CMessages.ShowErrorMessage("Failed to switch the profile.   ");
                        break;

                    case 2:
                        setpoint = m_Setpoints["ACTIVE"];
                        if (setpoint.IsChanged)
                        {
                            bResult = m_DataFlow.Protocol.WriteData(setpoint.Register, setpoint.Value);
                            if (bResult)
                                FormProfile.ShowActiveProfile();
                        }
                        if (!bResult)
                            CMessages.ShowErrorMessage("Failed to select the profile.   ");
                        break;

                    case 3:
                        setpoint = m_Setpoints["ACTIVE"];
                        if (setpoint.IsChanged)
                        {
                            bResult = CopyProfile();
                        }
                        if (!bResult)
                            CMessages.ShowErrorMessage("Failed to copy the profile.   ");
                        break;
                }
            }
            catch (Exception ex)
            {
                m_DataFlow.Lock = false;
                CMessages.ShowErrorMessage(ex.Message);
                return;
            }
            m_DataFlow.Lock = false;
            // A failed write shows an error and still reaches this line, so the dialog closes with
            // OK; only an exception keeps it open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes the selected profile as a 1-based number (group value 2 writes 3) and returns
        /// false only if that write fails. It then turns off protocol exceptions and blocks in a
        /// modal marquee dialog that runs OnDownloading, and returns true whatever the wait found.
        /// </summary>
        private bool CopyProfile()
        {
            CSetpoint setpoint = m_Setpoints["COPY"];
            if (!m_DataFlow.Protocol.WriteData(setpoint.Register, m_GroupProfile.Value + 1))
                return false;
            m_DataFlow.Protocol.EnableException = false;
            DialogWorker worker = new DialogWorker();
            worker.Text = "Profile";
            worker.CancelButtonDisabled = true;
            worker.Message = "Copying the profile ....";
            worker.ProgressStyle = ProgressBarStyle.Marquee;
            worker.OnWorking += new DialogWorker.Delegate_Download(OnDownloading);
            worker.ShowDialog();
            return true;

        }
        /// <summary>
        /// Waits until DialogWorker reports a timeout after Timeout is set to 30, checking for
        /// cancel every 500 ms. It then reads the COPY register once a second, up to 20 times,
        /// stopping early when it reads 0, and sleeps one more second. It returns true even if the
        /// register never reads 0.
        /// </summary>
        private bool OnDownloading(DialogWorker sender, object args)
        {
            //check if the progress is overtime.
            DialogWorker.Timeout = 30;
            while (!DialogWorker.IsTimeout)
            {
                if (sender != null && sender.IsCancelling)
                return false;
                System.Threading.Thread.Sleep(500);
            }
            CSetpoint setpoint = m_Setpoints["COPY"];

            for (int i = 0; i < 20; i++)
            {
                if (0 == m_DataFlow.Protocol.ReadData(setpoint.Register))
                    break;
                System.Threading.Thread.Sleep(1000);
            }
            System.Threading.Thread.Sleep(1000);
            return true;
        }
        /// <summary>
        /// Reads PROFILE/ACTIVE and shows it 1-based in the status bar, so value 0 gives "Profile
        /// 1"; any exception, including a missing label, is swallowed.
        /// </summary>
        public static void ShowActiveProfile()
        {
            try
            {
                CSetpoint setpoint = CDataSet.DataSet.SetpointsSet["PROFILE"]["ACTIVE"];
                if (CDataSet.DataSet.DataFlow.LoadData(setpoint))
                {
                    (CDataSet.DataSet["STATUS_PROFILE"] as ToolStripStatusLabel).Text =
                        "Profile " + (setpoint.Value + 1).ToString();
                }
            }
            catch
            { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four radios are in profile order; CopyProfile and ShowActiveProfile add 1 to the
        /// 0-based group value to match the "Profile 1" to "Profile 4" labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.option_Switch = new BasicControls.OptionControl();
            this.m_GroupActive = new System.Windows.Forms.GroupBox();
            this.m_GroupProfile = new BasicControls.RadiobaseGroup();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.m_GroupActive.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(146, 110);
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(236, 110);
            // 
            // option_Switch
            // 
            this.option_Switch.DisableCaption = "Manual";
            this.option_Switch.EnableCaption = "Input Contact";
            this.option_Switch.ForeColor = System.Drawing.Color.Navy;
            this.option_Switch.Location = new System.Drawing.Point(16, 19);
            this.option_Switch.Name = "option_Switch";
            this.option_Switch.Size = new System.Drawing.Size(290, 18);
            this.option_Switch.TabIndex = 0;
            // 
            // m_GroupActive
            // 
            this.m_GroupActive.Controls.Add(this.option_Switch);
            this.m_GroupActive.Location = new System.Drawing.Point(8, 6);
            this.m_GroupActive.Name = "m_GroupActive";
            this.m_GroupActive.Size = new System.Drawing.Size(312, 45);
            this.m_GroupActive.TabIndex = 1;
            this.m_GroupActive.TabStop = false;
            this.m_GroupActive.Text = "Switching Method";
            // 
            // m_GroupProfile
            // 
            this.m_GroupProfile.Caption = "Active Profile";
            this.m_GroupProfile.CountPerRow = 4;
            this.m_GroupProfile.Location = new System.Drawing.Point(8, 57);
            this.m_GroupProfile.Name = "m_GroupProfile";
            this.m_GroupProfile.RadioHeight = 16;
            this.m_GroupProfile.Radios = new System.Windows.Forms.RadioButton[] {
                this.radioButton1,
                this.radioButton2,
                this.radioButton3,
                this.radioButton4};
            this.m_GroupProfile.RightMargin = 18;
            this.m_GroupProfile.Size = new System.Drawing.Size(312, 47);
            this.m_GroupProfile.TabIndex = 2;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ForeColor = System.Drawing.Color.Navy;
            this.radioButton1.Location = new System.Drawing.Point(18, 18);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(63, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Profile 1";
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.Navy;
            this.radioButton2.Location = new System.Drawing.Point(90, 18);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(63, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Profile 2";
            this.radioButton2.UseVisualStyleBackColor = false;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.ForeColor = System.Drawing.Color.Navy;
            this.radioButton3.Location = new System.Drawing.Point(162, 18);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(63, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Profile 3";
            this.radioButton3.UseVisualStyleBackColor = false;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.ForeColor = System.Drawing.Color.Navy;
            this.radioButton4.Location = new System.Drawing.Point(234, 18);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(63, 17);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "Profile 4";
            this.radioButton4.UseVisualStyleBackColor = false;
            // 
            // FormProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(328, 140);
            this.Controls.Add(this.m_GroupProfile);
            this.Controls.Add(this.m_GroupActive);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormProfile";
            this.Text = "Profile";
            this.Controls.SetChildIndex(this.m_GroupActive, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.m_GroupProfile, 0);
            this.m_GroupActive.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
