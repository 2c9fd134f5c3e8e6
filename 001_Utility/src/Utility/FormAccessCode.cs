using System.Windows.Forms;
using BasicControls;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// The user access codes of levels 1 to 3 (ACCESS PASS1..PASS3). A code is at most four
    /// digits, since the access code prompt (FormPassword) takes no more.
    /// </summary>
    public class FormAccessCode : FormSetpointsGroup
    {
        private static readonly string[] m_Codes = new string[] { "PASS1", "PASS2", "PASS3" };

        public FormAccessCode()
            : base("ACCESS", "User Access Codes", m_Codes,
                  new string[] { "Level 1 Access Code", "Level 2 Access Code", "Level 3 Access Code" })
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            EditControl edit = CreateEdit(setpoint, caption);
            edit.MaxTextLength = 4;
            return edit;
        }

        protected override bool SaveSetpoints()
        {
            foreach (string id in m_Codes)
            {
                CSetpoint code = m_Setpoints[id];
                if (code != null && (code.Value < 0 || code.Value > 9999))
                {
                    CMessages.ShowErrorMessage(" An access code has at most four digits (0 to 9999).   ");
                    return false;
                }
            }
            return base.SaveSetpoints();
        }
    }
}
