using System.Drawing;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// The USER1 settings: OK LED flashing, display blanking, user control number, and the two
    /// user text lines (24 characters, two per word from USER101 and USER201 on).
    /// </summary>
    public class FormUserInformation : FormSetpointsGroup
    {
        /// <summary>
        /// Words per user line; two characters each.
        /// </summary>
        private const int LineWords = 12;
        private TextBox edit_UserLine1;
        private TextBox edit_UserLine2;

        public FormUserInformation()
            : base("USER1", "User Information", new string[] { "OKLED", "BLANKING", "CN" },
                  new string[] { "OK LED Flash", "HMI Blank When Not Used", "User Control Number" })
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            if (setpoint.ID == "CN") return CreateEdit(setpoint, caption);
            return CreateOption(setpoint, caption);
        }

        protected override void AddRows()
        {
            edit_UserLine1 = AddUserLine("USER101", "User Line 1");
            edit_UserLine2 = AddUserLine("USER201", "User Line 2");
            base.AddRows();
        }

        /// <summary>
        /// A text box showing the line that starts at the given word; null when the relay has no
        /// such line.
        /// </summary>
        private TextBox AddUserLine(string id, string caption)
        {
            CSetpoint first = m_Setpoints[id];
            if (first == null) return null;
            TextBox edit = new TextBox();
            edit.ForeColor = Color.Blue;
            edit.MaxLength = LineWords * 2;
            edit.Width = 200;
            edit.Text = CSetpointUtility.ConvertSetpointsToString(first, LineWords).TrimEnd(' ', '\0');
            edit.KeyPress += new KeyPressEventHandler(edit_UserLine_KeyPress);
            AddRow(CreateLabelled(edit, caption));
            return edit;
        }

        /// <summary>
        /// A typed backslash is swallowed so it never reaches the line text.
        /// </summary>
        private void edit_UserLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\\') e.Handled = true;
        }

        /// <summary>
        /// The lines go into their words (space padded) once the save is agreed.
        /// </summary>
        protected override void OnSaving()
        {
            if (edit_UserLine1 != null)
                CSetpointUtility.PutStringIntoSetpoints(m_Setpoints["USER101"], edit_UserLine1.Text.TrimEnd(), LineWords);
            if (edit_UserLine2 != null)
                CSetpointUtility.PutStringIntoSetpoints(m_Setpoints["USER201"], edit_UserLine2.Text.TrimEnd(), LineWords);
        }

        protected override bool SaveSetpoints()
        {
            if (!base.SaveSetpoints()) return false;
            // The lines that the setting reports print are updated once the save succeeded.
            CStringCollection system = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"];
            if (system != null)
            {
                if (edit_UserLine1 != null) system.Add("USER1", edit_UserLine1.Text.TrimEnd());
                if (edit_UserLine2 != null) system.Add("USER2", edit_UserLine2.Text.TrimEnd());
            }
            return true;
        }
    }
}
