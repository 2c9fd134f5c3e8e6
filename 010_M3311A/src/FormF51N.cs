/*
 * Reuses FormF51 for the 51N setpoint group and only sets its own title and size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace M3311A
{
    public class FormF51N : FormF51
    {
        private IContainer components = null;

        public FormF51N()
        {
            InitializeComponent();
        }

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("51N");
                // The first binding takes its key prefix from the first tab's Tag rather than from
                // a fixed string, so it follows whichever tab comes first; with no tabs the index
                // throws and the catch closes the form.
                BindingSetpoint((String)pages.TabPages[0].Tag);
            }
            catch
            {
                Close();
            }
        }

        #region Windows Form Designer generated code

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
            this.groupBox2.SuspendLayout();
            this.pages.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormF51N
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(724, 306);
            this.Name = "FormF51N";
            this.Text = "51N: Inverse Time Residual Overcurrent";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pages.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
