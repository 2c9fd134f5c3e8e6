using System.Windows.Forms;
using BasicControls;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// The user access codes of levels 1 to 3 (ACCESS PASS1..PASS3). A code is typed with at most
    /// four digits, since the access code prompt (FormPassword) takes no more.
    /// </summary>
    public class FormAccessCode : FormSetpointsGroup
    {
        public FormAccessCode()
            : base("ACCESS", "User Access Codes", new string[] { "PASS1", "PASS2", "PASS3" },
                  new string[] { "Level 1 Access Code", "Level 2 Access Code", "Level 3 Access Code" })
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            EditControl edit = CreateEdit(setpoint, caption);
            edit.MaxTextLength = 4;
            return edit;
        }
    }
}
