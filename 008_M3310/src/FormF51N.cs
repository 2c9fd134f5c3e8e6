using System.Drawing;
using System.Windows.Forms;
using Setpoint;
using DeviceDataSet;

namespace M3310
{
	/// <summary>
	/// 定义了反时限零序过电流定值的编辑窗口
	/// </summary>
	public class FormF51N : M3310.FormF51
	{
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 本函数的构造函数
        /// </summary>
		public FormF51N()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Layout and binding come from FormF51; only the function id "51N" differs.
		/// </summary>
		protected override void OnInitialize()
		{
            try
            {
                // Loads the "51N" function data before binding, so the inherited controls bind to
                // residual setpoints.
                LoadSetpoints("51N");
                BindingSetpoint("");
            }
            catch
            {
                // A load or bind failure closes the dialog rather than leaving it open partly
                // bound.
                Close();
            }
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormF51N
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(590, 401);
            this.Name = "FormF51N";
            this.Text = "51N: Inverse Time Residual Overcurrent";
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
