/*
 * Modal dialog that asks for an access level code and passes it to SetExtAccessLevel when OK is
 * clicked. Typing is limited to letters, digits, whitespace, control keys and the characters in
 * spChar, and a rejected key shows a tool tip. After three failed checks the dialog closes with
 * Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows;

using DeviceDataSet;
using Setpoint;

namespace Utility
{
    public class FormExtPassword : System.Windows.Forms.Form
    {
        protected DeviceDataSet.CAccessControl m_AccessControl = null;

        /// <summary>
        /// Remaining attempts; each failed or throwing check decrements it, and reaching 0 sets
        /// DialogResult.Cancel.
        /// </summary>
        protected int m_Counter = 3;
        /// <summary>
        /// When false, OK closes the dialog with DialogResult.OK without checking the code.
        /// </summary>
        public bool CheckAccessCode = true;
        private char[] spChar = { '!', '@', '#', '$', '%', '&', '*', '(', ')', '+', '_', '.', ':', '-', '<', '>', '?', '/', ';', '\'' };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox edit_AccessCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;

        public FormExtPassword(DeviceDataSet.CAccessControl accessControl)
        {
            InitializeComponent();

            m_AccessControl = accessControl;
        }

        /// <summary>
        /// A key is rejected only if it is not a control, letter, digit or whitespace character and
        /// matches no entry in spChar. An allowed key returns at the first comparison that lets it
        /// through, so counter reaches spChar.Length only for a rejected key. For example, '^' is
        /// blocked and shows the tool tip, while '$' passes when it reaches its own entry.
        /// </summary>
        private void edit_AccessCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            toolTip1.Active = false;
            int counter = 0;
            for (int index = 0; index < spChar.Length; index++)
            {
                if ((!char.IsControl(e.KeyChar)) && (!char.IsLetterOrDigit(e.KeyChar)) && (!char.IsWhiteSpace(e.KeyChar)) && (!e.KeyChar.Equals(spChar[index])))
                    counter++;
                else
                    return;

            }
            if (counter == spChar.Length)
            {
                e.Handled = true;
                toolTip1.Active = true;
                toolTip1.SetToolTip(this.edit_AccessCode, "This character is not allowed \n Allowed Characters and digits : (A-Z, a-z, 0-9) \n Allowed Special Characters : !@#&_.:'");
            }
        }

        /// <summary>
        /// Returns the typed text, or null if reading it throws.
        /// </summary>
        public string Password
        {
            get
            {
                try
                {
                    return edit_AccessCode.Text;
                }
                catch 
                {
                }
                return null;
            }
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            string accessLevel;

            try
            {
                if (! CheckAccessCode)
                {
                    this.DialogResult = DialogResult.OK;

                    return;
                }


                accessLevel = edit_AccessCode.Text;
                if (m_AccessControl.SetExtAccessLevel(accessLevel))
                {
                    this.DialogResult = DialogResult.OK;

                    return;
                }
            }
            catch
            {
            }

            // An exception from SetExtAccessLevel counts as a failed attempt, just like a rejected
            // code.
            if (--m_Counter <= 0)
                this.DialogResult = DialogResult.Cancel;
            else
                CMessages.ShowErrorMessage(" The access code was not correct. Please try again. ");
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonOK = new System.Windows.Forms.Button();
            this.edit_AccessCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(94, 57);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(89, 23);
            this.buttonOK.TabIndex = 44;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // edit_AccessCode
            // 
            this.edit_AccessCode.ForeColor = System.Drawing.Color.Blue;
            this.edit_AccessCode.Location = new System.Drawing.Point(121, 22);
            this.edit_AccessCode.MaxLength = 20;
            this.edit_AccessCode.Name = "edit_AccessCode";
            this.edit_AccessCode.PasswordChar = '*';
            this.edit_AccessCode.Size = new System.Drawing.Size(155, 20);
            this.edit_AccessCode.TabIndex = 43;
            this.edit_AccessCode.UseSystemPasswordChar = true;
            this.edit_AccessCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edit_AccessCode_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "Access Level Code:";
            // 
            // FormExtPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(282, 90);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.edit_AccessCode);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExtPassword";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Access Level Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
