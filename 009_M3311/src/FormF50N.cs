/*
 * Shows the "50N" setpoint set in the two-group, per-winding layout inherited from FormF50,
 * changing only the set loaded, the title and the client size.
 */
namespace M3311
{
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;

   public class FormF50N : FormF50
   {
      private System.ComponentModel.IContainer components;
      public FormF50N()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      protected override void OnInitialize()
      {
         try
         {
            LoadSetpoints("50N");
            BindingSetpoint("W1");
         }
         catch 
         {
            // Unlike the base form, this form closes when loading or binding fails.
            Close();
         }
      }
      #region Windows Form Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Runs after the base constructor has built the inherited group boxes and tabs, so they can
      /// be suspended and resumed here.
      /// </summary>
      private void InitializeComponent()
      {
         this.groupBox1.SuspendLayout();
         this.pages.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.SuspendLayout();
         // 
         // FormF50N
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.ClientSize = new System.Drawing.Size(596, 320);
         this.Name = "FormF50N";
         this.Text = "50N: Instantaneous Residual Overcurrent";
         this.groupBox1.ResumeLayout(false);
         this.pages.ResumeLayout(false);
         this.groupBox2.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
