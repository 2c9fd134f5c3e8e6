/*
 * Edits the 50BF setpoint group one winding at a time: OnInitialize loads the group and binds
 * winding W1, switching tabs rebinds the same controls to the winding named by the tab's Tag, and
 * the save button writes the group back.
 */
using System;
using System.Windows.Forms;

namespace M3311
{
    public partial class FormF50BF : FormSetpointsBase
    {
        public FormF50BF()
        {
            InitializeComponent();
            // the tabs of the windings that are disabled or that the relay lacks are greyed
            CWindingInformation.Winding.CheckTabpages(pages);

            inputs_Init.SetBitGroupBaseZero();
        }
        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("50BF");

                BindingSetpoint("W1");
            }
            catch
            {
                this.Close();
            }
        }
        protected override void BindingSetpoint(string id)
        {
            // Keys are the winding id plus a suffix, so W2 reads W2.E, W2.PU, W2.PUR, W2.DL and
            // W2.IINIT.
            BindingIO(enable1, inputs1, outputs1, id + ".E");

            Setpoint.CSetpoint item = m_Setpoints[id + ".PU"];
            item = edit_Pickup1.BindingSetpoint(item);
            item = edit_Pickup2.BindingSetpoint(m_Setpoints[id + ".PUR"]);
            item = edit_Delay.BindingSetpoint(m_Setpoints[id + ".DL"]);

            item = inputs_Init.BindingSetpoint(m_Setpoints[id + ".IINIT"]);
            // Output Initiate has no key of its own; it binds to the setpoint after IINIT.
            outputs_Init.BindingSetpoint(item.Next);
        }
        private void pages_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BindingSetpoint((string)pages.TabPages[pages.SelectedIndex].Tag);
            }
            catch
            {
            }
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }
    }
}
