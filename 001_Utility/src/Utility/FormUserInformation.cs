/*
 * Loads the USER1 setpoints, binds the option controls and the number box to OKLED, BLANKING and
 * CN, and turns the USER101 and USER201 setpoints into the two text lines. OnInitialize loads the
 * setpoints first and then binds every control. Binding only reads m_Setpoints by key. Saving
 * works the other way: it writes the text back into m_Setpoints, calls SaveSetpoints, and on
 * success copies the lines into the SYSTEM settings and the on-screen label.
 */
using BasicControls;
using System;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// Edits the two user logo lines and the USER1 settings: control number, OK LED flashing and
    /// display blanking.
    /// </summary>
    public class FormUserInformation : FormSetpointsBase
    {
        private System.ComponentModel.IContainer components;

        private GroupBox groupBox1;

        private TextBox edit_UserLine2;
        private Label label2;
        private TextBox edit_UserLine1;
        private Label label1;
        private GroupBox groupBox2;
        private Label label3;
        private OptionControl option_OKLED;
        private Label label4;
        private ExUpDown user_CN;
        private OptionControl option_Blank;
        private Label label5;

        public FormUserInformation()
        {
            InitializeComponent();
        }

        protected override void OnInitialize()
        {
            try
            {
                // Any exception while loading or binding closes the form.
                LoadSetpoints("USER1");
                // Binding reads m_Setpoints by key, so it has to follow LoadSetpoints; a missing
                // key throws into the catch below.
                BindingSetpoint(null); // Bind all setpoints
            }
            catch (System.Exception)
            {
                Close();
            }
        }

        /// <summary>
        /// The id argument is never read, so every call rebinds all three controls and refills both
        /// text lines.
        /// </summary>
        protected override void BindingSetpoint(string id)
        {
            // Bind with the custom setpoints
            option_OKLED.BindingSetpoint(m_Setpoints["OKLED"]);
            option_Blank.BindingSetpoint(m_Setpoints["BLANKING"]); 
            user_CN.BindingSetpoint(m_Setpoints["CN"]);

            // Fill input controls with the string obtained from the setpoints
            edit_UserLine1.Text = CSetpointUtility.ConvertSetpointsToString(m_Setpoints["USER101"], 12).TrimEnd();
            // TrimEnd drops the trailing spaces of the converted line, so the box shows the text
            // without that padding.
            edit_UserLine2.Text = CSetpointUtility.ConvertSetpointsToString(m_Setpoints["USER201"], 12).TrimEnd();
        }

        private void _Save_Click(Object sender, EventArgs e)
        {
            // Save the input into corresponding setpoints
            CSetpointUtility.PutStringIntoSetpoints(m_Setpoints["USER101"], edit_UserLine1.Text.TrimEnd(), 12);
            // Both lines are trimmed before conversion, matching the trim applied when they were
            // loaded.
            CSetpointUtility.PutStringIntoSetpoints(m_Setpoints["USER201"], edit_UserLine2.Text.TrimEnd(), 12);

            if (SaveSetpoints())
            {
                // The SYSTEM settings and the on-screen label are updated only after the relay
                // accepted the save.
                var setpoints = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"];
                // SYSTEM and the label receive the box text as typed, without the TrimEnd used for
                // the setpoints, so trailing spaces can appear here but not in the relay
                // setpoints.
                setpoints.Add("USER1", edit_UserLine1.Text);
                setpoints.Add("USER2", edit_UserLine2.Text);
                CCommonFunctions.ShowUserInformationLabel(edit_UserLine1.Text, edit_UserLine2.Text);
            }
        }

        /// <summary>
        /// Shared by both line edits. A typed backslash is swallowed so it never reaches the logo
        /// text.
        /// </summary>
        private void edit_UserLine1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\\')
            {
                e.Handled = true;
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
            groupBox1 = new GroupBox();
            edit_UserLine2 = new TextBox();
            label2 = new Label();
            edit_UserLine1 = new TextBox();
            label1 = new Label();
            groupBox2 = new GroupBox();
            option_Blank = new OptionControl();
            label5 = new Label();
            option_OKLED = new OptionControl();
            label4 = new Label();
            user_CN = new ExUpDown();
            label3 = new Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)user_CN).BeginInit();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(187, 198);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(279, 198);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_UserLine2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.edit_UserLine1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(355, 77);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "User Logo";
            // 
            // edit_UserLine2
            // 
            this.edit_UserLine2.ForeColor = System.Drawing.Color.Blue;
            this.edit_UserLine2.Location = new System.Drawing.Point(66, 45);
            this.edit_UserLine2.MaxLength = 24;
            this.edit_UserLine2.Name = "edit_UserLine2";
            this.edit_UserLine2.Size = new System.Drawing.Size(272, 20);
            this.edit_UserLine2.TabIndex = 3;
            this.edit_UserLine2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edit_UserLine1_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Line 2: ";
            // 
            // edit_UserLine1
            // 
            this.edit_UserLine1.ForeColor = System.Drawing.Color.Blue;
            this.edit_UserLine1.Location = new System.Drawing.Point(66, 19);
            this.edit_UserLine1.MaxLength = 24;
            this.edit_UserLine1.Name = "edit_UserLine1";
            this.edit_UserLine1.Size = new System.Drawing.Size(272, 20);
            this.edit_UserLine1.TabIndex = 1;
            this.edit_UserLine1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edit_UserLine1_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Line 1: ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.option_Blank);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.option_OKLED);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.user_CN);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(8, 88);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(355, 104);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Settings";
            // 
            // option_Blank
            // 
            this.option_Blank.ForeColor = System.Drawing.Color.Navy;
            this.option_Blank.Location = new System.Drawing.Point(135, 80);
            this.option_Blank.Name = "option_Blank";
            this.option_Blank.Size = new System.Drawing.Size(160, 17);
            this.option_Blank.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(48, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 26);
            this.label5.TabIndex = 5;
            this.label5.Text = "HMI Blank \r\nWhen Not Use:";
            // 
            // option_OKLED
            // 
            this.option_OKLED.ForeColor = System.Drawing.Color.Navy;
            this.option_OKLED.Location = new System.Drawing.Point(135, 49);
            this.option_OKLED.Name = "option_OKLED";
            this.option_OKLED.Size = new System.Drawing.Size(160, 15);
            this.option_OKLED.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(49, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "OK LED Flash:";
            // 
            // user_CN
            // 
            this.user_CN.ForeColor = System.Drawing.Color.Blue;
            this.user_CN.Location = new System.Drawing.Point(135, 22);
            this.user_CN.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.user_CN.Name = "user_CN";
            this.user_CN.Size = new System.Drawing.Size(160, 20);
            this.user_CN.TabIndex = 2;
            this.user_CN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "User Control Number: ";
            // 
            // FormUserInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(373, 227);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormUserInformation";
            this.Text = "User Information";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.user_CN)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
