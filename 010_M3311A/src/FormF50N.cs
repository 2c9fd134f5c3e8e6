/*
 * Reuses FormF50 for the 50N setpoint group and binds the W11 prefix first; its own layout only
 * shortens the inherited tab pages and the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace M3311A
{
    public class FormF50N : FormF50
    {
        private IContainer components = null;

        public FormF50N()
        {
            InitializeComponent();
        }

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("50N");
                BindingSetpoint("W11");
            }
            catch
            {
                // If loading or binding throws, the form closes instead of opening.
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
            this.groupBox1.SuspendLayout();
            this.pages.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(681, 166);
            // 
            // tabPage3
            // 
            this.tabPage3.Size = new System.Drawing.Size(681, 166);
            // 
            // tabPage4
            // 
            this.tabPage4.Size = new System.Drawing.Size(681, 166);
            // 
            // FormF50N
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(707, 232);
            this.Name = "FormF50N";
            this.Text = "50N: Instantaneous Residual Overcurrent";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pages.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
