/*
 * Shows a dialog for the device's profile settings in one of three modes, chosen by the form's Tag
 * string: setting the switching method, picking the active profile, or copying the active profile
 * into another slot. OnInitialize looks up the communication data flow, loads the "PROFILE"
 * setpoints and calls BindingSetpoint. BindingSetpoint binds the option control to the "SWITCH"
 * setpoint and the four-radio group to that setpoint's Next, and records the mode in m_Method.
 * save_Click uses m_Method to choose which register write to make, holds the data flow's Lock
 * throughout, and sets DialogResult to OK only on success. A copy writes the target number to the
 * "COPY" register, then polls that register behind a marquee dialog until it reads zero or about
 * twenty seconds pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Resources;

using BasicControls;
using Setpoint;
using DeviceDataSet;
using Utility;

namespace Utility
{
    /// <summary>
    /// Summary description for FormProfile.
    /// </summary>
    public class FormProfile : FormSetpointsBase
    {
        /// <summary>
        /// Stays null when the data set's flow is not a CCommDataFlow; OnInitialize then disables
        /// Save, because save_Click writes through this field's Protocol.
        /// </summary>
        private CCommDataFlow m_DataFlow;

        //********************************************
        public int m_Method;
        //********************************************

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bound to the "SWITCH" setpoint in every mode; its two states are captioned "Manual" and
        /// "Input Contact".
        /// </summary>
        private OptionControl option_Switch;
        private System.Windows.Forms.GroupBox m_GroupActive;
        /// <summary>
        /// Holds the four profile radios. CopyProfile adds one to its Value before writing, so the
        /// first radio maps to device value 1.
        /// </summary>
        private RadiobaseGroup m_GroupProfile;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;

        public FormProfile()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
         }

        //******************************************************
        public string Caption
        {
            get
            {
                // A pass-through to the radio group's heading; the Copy mode uses it to relabel
                // the group as the copy target.
                return m_GroupProfile.Caption;
            }
            set
            {
                m_GroupProfile.Caption = value;
            }
        }

        //******************************************************

        protected override void OnInitialize()
        {
            // Any exception from loading or binding closes the form rather than leaving it half
            // bound.
            try
            {
                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (m_DataFlow == null)
                {
                    save.Enabled = false;
                }
                LoadSetpoints("PROFILE");
                // The id argument is not used by this override; the Tag string decides what gets
                // bound.
                BindingSetpoint(null);
            }
            catch
            {
                Close();
            }
        }

        //******************************************************
        protected override void BindingSetpoint(string id)
        {
           
            CSetpoint switch_setpoint = m_Setpoints["SWITCH"];

            // these is some special initializations.
            switch (this.Tag as string)
            {
                case "Switch":
                    this.Text = "Profile Switching Method";
                    m_Method = 1;
                    m_GroupProfile.Enabled = false;
                    option_Switch.BindingSetpoint(switch_setpoint);
                    m_GroupProfile.BindingSetpoint(switch_setpoint.Next);
                    break;
                case "Active":
                    this.Text = "Select Profile";
                    m_Method = 2;
                    m_GroupActive.Enabled = false;
                    // The profile radios are editable only while the SWITCH value is 0; any other
                    // value leaves them disabled.
                    m_GroupProfile.Enabled = (switch_setpoint.Value == 0);
                    option_Switch.BindingSetpoint(switch_setpoint);
                    m_GroupProfile.BindingSetpoint(switch_setpoint.Next);
                    break;
                case "Copy":
                    this.Text = "Copy Active Profile";
                    Caption = "Copy Active Profile to";
                    m_Method = 3;
                    m_GroupActive.Enabled = false;
                    option_Switch.BindingSetpoint(switch_setpoint);
                    // Sets the bit for the current Next value in DisableMask, e.g. a value of 2
                    // gives 0x01 << 2 = 0x04.
                    m_GroupProfile.DisableMask = 0x01 << switch_setpoint.Next.Value;
                    m_GroupProfile.BindingSetpoint(switch_setpoint.Next);
                    break;
                default:
                    // Any other Tag, including null, closes the form.
                    Close();
                    break;
            }
        }


        //******************************************************
         private void save_Click(object sender, System.EventArgs e)
         {
            if (CMessages.ShowQuestionYesNo(" Do you really want to save to the device?  ", "Save") != DialogResult.Yes)
            {
                return;
            }
            // The Lock is set before the try and cleared after the catch, so a throwing write
            // still releases it.
            m_DataFlow.Lock = true;
            bool success = true;
            try
            {
                CSetpoint setpoint = m_Setpoints["SWITCH"];
                switch (m_Method)
                {
                    case 1: // Profile active from input contact
                        if (setpoint.IsChanged) 
                        {
                           success = m_DataFlow.Protocol.WriteData(setpoint.Register, setpoint.Value);
                        }
                        break;
                    case 2: // change active profile
                         setpoint = m_Setpoints["ACTIVE"];
                         if (setpoint.IsChanged) 
                         {
                             success = m_DataFlow.Protocol.WriteData(setpoint.Register, setpoint.Value);
                             // Runs whether or not the write succeeded, so the status label shows
                             // what the device reports back.
                             ShowActiveProfile();
                         }
                        break;
                    case 3: // copy  
                        setpoint = m_Setpoints["ACTIVE"];
                        // The copy runs only when the ACTIVE setpoint reports a change; otherwise
                        // Save ends with OK without writing anything.
                        if (setpoint.IsChanged)
                        {
                            success = CopyProfile();
                        }
                        break;
                }
            }
            catch
            {
                success = false;
            }

            m_DataFlow.Lock = false;
            if (success)
            {
               // On failure DialogResult is left unset, so the dialog stays open for another try.
               DialogResult = DialogResult.OK;
            }
        }

        private bool CopyProfile()
        {
            bool success = true;
            CSetpoint copy_setpoint = m_Setpoints["COPY"];
            // The target is written one-based: the third radio, with Value 2, writes 3.
            success =  m_DataFlow.Protocol.WriteData(copy_setpoint.Register, m_GroupProfile.Value + 1);

            if (!success) return false;

            DialogWorker dialog = new DialogWorker();
            dialog.Text = "Profile";
            dialog.CancelButtonDisabled = true;
            dialog.Message = "Copying the profile ....";
            dialog.ProgressStyle = ProgressBarStyle.Marquee;

            // OnDownloading does the waiting while the modal dialog is shown; Cancel is disabled,
            // so the user cannot cut the wait short.
            dialog.OnWorking += new DialogWorker.Delegate_Download (OnDownloading);
            dialog.ShowDialog();

            // Reports only the outcome of the initial write; how the polling ended is not checked.
            return success;
        }

        private bool OnDownloading (DialogWorker sender, Object args)
        {
            CSetpoint copy_setpoint = m_Setpoints["COPY"];
            // Up to 100 reads, 200 ms apart, give roughly 20 seconds. A read of zero ends the wait
            // early, and true is returned even on timeout.
            for (int i = 0; i < 100; i++)
            {
               if (m_DataFlow.Protocol.ReadData(copy_setpoint.Register) == 0) break;
               Thread.Sleep(200);
            }
            return true;
        }

        /// <summary>
        /// Static, so it can refresh the status bar without a form instance. The label shows value
        /// plus one, so 0 reads "Profile 1". All exceptions are swallowed and the label is left as
        /// it was.
        /// </summary>
        public static void ShowActiveProfile()
        {
            try
            {
                CSetpoints profile_setpoints = CDataSet.DataSet.SetpointsSet["PROFILE"];
                CSetpoint active_setpoint = profile_setpoints["ACTIVE"];
                // The label changes only when reading the active setpoint from the device
                // succeeds.
                if (CDataSet.DataSet.DataFlow.LoadData(active_setpoint))
                {
                    ((ToolStripStatusLabel)CDataSet.DataSet["STATUS_PROFILE"]).Text = "Profile " + (active_setpoint.Value + 1).ToString();
                }
            }
            catch
            {

            }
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.option_Switch.Size = new System.Drawing.Size(290, 17);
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

        #endregion
    }
}
