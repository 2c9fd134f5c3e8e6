/*
 * Edits the 46 setpoints of one winding at a time: OnInitialize loads group "46" and binds W2,
 * closing the form if that fails, and each tab change rebinds the controls to the winding named by
 * the tab's Tag.
 */
using System;
using System.Windows.Forms;

namespace M3311A
{
    /// <summary>
    /// 获取F46的设定值
    /// </summary>
    public partial class FormF46 : FormSetpointsBase
    {
        public FormF46()
        {
            InitializeComponent();
            // the tabs of the windings that are disabled or that the relay lacks are greyed
            ((CDevice)DeviceDataSet.CDataSet.DataSet.Device).CheckTabpages(pages);
        }

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("46");
                BindingSetpoint("W2");
            }
            catch
            {
                this.Close();
            }
        }

        protected override void BindingSetpoint(String id)
        {
            BindingIO(enable1, inputs1, outputs1, id + "DT.E");
            BindingIO(enable2, inputs2, outputs2, id + "IT.E");
            // Only the definite-time pickup is looked up by key; each later control binds the Next
            // setpoint, so this order must match the stored order.
            var sp = edit_DT_Pickup.BindingSetpoint(m_Setpoints[id + "DT.PU"]);
            sp = edit_DT_Delay.BindingSetpoint(sp.Next);

            sp = edit_IT_Pickup.BindingSetpoint(sp.Next);
            sp = inverseTime.BindingSetpointWithTimeDial(sp.Next);
        }

        private void pages_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // For the Tag "W3" this binds "W3DT.PU"; any error is ignored.
                BindingSetpoint((String)pages.TabPages[pages.SelectedIndex].Tag);
            }
            catch { }
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }
    }
}
