using System.Drawing;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// The external functions (group EXT), one tab each: the enable/IO word n.E (enable, trip
    /// outputs, blocking inputs), the initiating inputs n.IINIT and outputs n.OINIT, and the delay
    /// n.DL; n runs from 1 while the group has n.E. Where the relay has them: the gates n.GATE,
    /// the initiating function trips n.FINIT, initiate and block via communication n.COMINIT and
    /// its next word, and the profile n.PROFILE.
    /// </summary>
    public class FormExternalLogic : FormSetpointsGroup
    {
        public FormExternalLogic()
            : this("EXT", "External Functions")
        {
        }

        /// <summary>
        /// The same dialog over another group of external functions.
        /// </summary>
        protected FormExternalLogic(string group, string title)
            : base(group, title, null, null)
        {
        }

        protected override void AddRows()
        {
            TabControl tabs = new TabControl();
            int height = 0;
            for (int n = 1; m_Setpoints[n + ".E"] != null; n++)
            {
                TabPage page = new TabPage(m_Group + " #" + n);
                tabs.TabPages.Add(page);
                BeginRows(page);
                AddRow(CreateEnableIO(m_Setpoints[n + ".E"], m_Group + " #" + n));
                AddOptionalRow(n + ".IINIT");
                AddOptionalRow(n + ".OINIT");
                AddOptionalRow(n + ".FINIT");
                AddOptionalRow(n + ".GATE");
                AddOptionalRow(n + ".COMINIT");
                if (m_Setpoints[n + ".COMINIT"] != null) AddRow(CreateOption(m_Setpoints[n + ".COMINIT"].Next, "Block via Comm"));
                AddOptionalRow(n + ".DL");
                AddOptionalRow(n + ".PROFILE");
                height = System.Math.Max(height, BeginRows(this));
            }
            tabs.Size = new Size(RowWidth + 24, height + 30);
            AddRow(tabs);
        }

        private void AddOptionalRow(string id)
        {
            CSetpoint setpoint = m_Setpoints[id];
            if (setpoint != null) AddRow(CreateControl(setpoint, null));
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            if (setpoint.ID.EndsWith(".IINIT"))
                // Initiating inputs are numbered from bit 0 of their word (the M-3310, M-3311).
                return CreateInputs(setpoint, "Initiating Inputs", true);
            if (setpoint.ID.EndsWith(".OINIT"))
                return CreateOutputs(setpoint, "Initiating Outputs");
            if (setpoint.ID.EndsWith(".FINIT"))
            {
                BasicControls.FunctionStatus functions = new BasicControls.FunctionStatus();
                functions.Text = "Initiating Function Trip";
                // 20 px a row of five names, so that every name is drawn
                functions.Size = new Size(RowWidth, 22 + 20 * ((CDataSet.DataSet.Device.Functions.SubFunctions.Count + 4) / 5));
                functions.BindingSetpoint(setpoint);
                return functions;
            }
            if (setpoint.ID.EndsWith(".COMINIT"))
                return CreateOption(setpoint, "Initiate via Comm");
            if (setpoint.ID.EndsWith(".GATE"))
                return CreateEdit(setpoint, "Gates (AND bits)");
            if (setpoint.ID.EndsWith(".PROFILE"))
                return CreateEdit(setpoint, "Profile (0: none)");
            return CreateEdit(setpoint, "Delay (Cycles)");
        }
    }
}
