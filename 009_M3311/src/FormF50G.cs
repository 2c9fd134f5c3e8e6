/*
 * Reuses the FormF50 editor for the 50G setpoint group, dropping the first winding tab and
 * starting on W2; a failed load closes the form.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace M3311
{
    public partial class FormF50G : FormF50
    {
        public FormF50G()
        {
            InitializeComponent();

            pages.TabPages.Remove(tabPage1);
        }
        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("50G");

                BindingSetpoint("W2");
            }
            catch
            {
                this.Close();
            }
        }
    }
}
