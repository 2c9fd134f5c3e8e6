using System.Drawing;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// Which protection functions are in use: one row per function of Device.Functions, one check
    /// box per sub-function, bound to the enable bit (CFunction.SetpointEnableBitField) of its
    /// enable/IO word. A function's group holds these words first, one per sub-function in
    /// sub-function order (as the I/O map reads them). A function that is not purchased
    /// (Activated false) cannot be switched on here. Save writes every function group.
    /// </summary>
    public class FormSetupSetpoints : FormSetpointsGroup
    {
        private const int CheckWidth = 76;

        public FormSetupSetpoints()
            : base(null, "Setup Setpoints", null, null)
        {
            RowWidth = 560;
            LabelWidth = 240;
        }

        protected override void OnInitialize()
        {
            foreach (CFunction function in CDataSet.DataSet.Device.Functions)
            {
                CSetpoints group = LoadGroup(function.Name);
                if (group == null)
                {
                    Close();
                    return;
                }
                AddRow(CreateFunctionRow(function, group));
            }
            FinishLayout();
        }

        private Control CreateFunctionRow(CFunction function, CSetpoints group)
        {
            CFunction[] subFunctions;
            if (function.HasSubFunctions)
            {
                subFunctions = new CFunction[function.Functions.Count];
                for (int i = 0; i < subFunctions.Length; i++) subFunctions[i] = function.Functions[i];
            }
            else
            {
                subFunctions = new CFunction[] { function };
            }

            Panel checks = new Panel();
            int perLine = (RowWidth - LabelWidth - 4) / CheckWidth;
            checks.Size = new Size(RowWidth - LabelWidth - 4, ((subFunctions.Length + perLine - 1) / perLine) * 20);
            CSetpoint word = group[0];
            for (int i = 0; i < subFunctions.Length && word != null; i++, word = word.Next)
            {
                CheckBox check = new CheckBox();
                check.Text = subFunctions[i] == function ? "Enable" : subFunctions[i].Description;
                check.ForeColor = Color.Navy;
                check.Location = new Point((i % perLine) * CheckWidth, (i / perLine) * 20);
                check.Size = new Size(CheckWidth - 4, 20);
                // The purchase gate stays in force: a function not purchased keeps its state.
                check.Enabled = subFunctions[i].Activated;
                CCheckAssociation association = new CCheckAssociation(check);
                association.BitField = CFunction.SetpointEnableBitField;
                association.BindingSetpoint(word);
                checks.Controls.Add(check);
            }
            Control row = CreateLabelled(checks, function.Name + " " + function.Description);
            row.Enabled = function.Activated;
            return row;
        }
    }
}
