/*
 * Edits three ground overvoltage elements, each with an enable, inputs, outputs, pickup and time
 * delay, plus an optional zero sequence voltage selection. OnInitialize reads the VT configuration
 * and loads the "59X" setpoints. It loads the selection only when all voltages are enabled and a
 * "59X_ZSEQ" set exists, then calls BindingSetpoint, which binds the controls and calls
 * enable_Click to set the selection group's state. Saving writes the base setpoints and then the
 * selection, and closing asks for confirmation when a changed selection conflicts with the VT
 * configuration.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace M3311B
{
    /// <summary>
    /// Ground overvoltage
    /// </summary>
    public partial class FormF59X : FormSetpointsBase
    {
        /// <summary>
        /// zero sequence voltage
        /// </summary>
        CSetpoint zVol = null;
        CSetpoint e1 = null;
        CSetpoint e2 = null;
        CSetpoint e3 = null;
        CSetpoint VTConfig = null;

        protected System.Windows.Forms.GroupBox groupBox1;
        protected BasicControls.EditControl edit_Delay1;
        protected BasicControls.EditControl edit_Pickup1;
        protected BasicControls.ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected BasicControls.EditControl edit_Delay2;
        protected BasicControls.EditControl edit_Pickup2;
        protected BasicControls.ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;
        protected System.Windows.Forms.GroupBox groupBox3;
        protected BasicControls.EditControl edit_Delay3;
        protected BasicControls.EditControl edit_Pickup3;
        protected BasicControls.ButtonEnable enable3;
        protected Inputs inputs3;
        protected Outputs outputs3;
        private System.Windows.Forms.GroupBox group_Setting;
        private BasicControls.OptionControl opt_ZeroSeqVol;
        private System.Windows.Forms.Label label1;

        public FormF59X()
        {
            this.InitializeComponent();
        }
        protected override void OnInitialize()
        {
            try
            {
                VTConfig = CDataSet.DataSet.SetpointsSet["SYSTEM"]["VTCONFIG"];
                // LoadSetpoints fills m_Setpoints, which BindingSetpoint reads by keys such as
                // "1.PU" and "2.E".
                LoadSetpoints("59X");
                //whether has zero sequence voltage selection
                if (CWindingInformation.Winding.IsAllVoltageEnabled && CDataSet.DataSet.SetpointsSet["59X_ZSEQ"] != null)
                {
                    zVol = CDataSet.DataSet.SetpointsSet["59X_ZSEQ"]["ZEROSEQVOL"];
                    if (zVol != null)
                    {
                        CDataSet.DataSet.DataFlow.LoadData(zVol);
                        CDataSet.DataSet.DataFlow.LoadData(VTConfig);
                        // When the VT configuration is not 1, the selection is forced to 0 before
                        // binding, so the option control opens on that value.
                        if (VTConfig.Value != 1)
                        {
                            zVol.Value = 0;
                        }
                    }
                }
                BindingSetpoint(null);
            }
            catch
            {
                // Any exception while loading or binding closes the form, and e1 may then still be
                // null, which OnClosing checks.
                this.Close();
            }
        }

        /// <summary>
        /// Binding the setpoints
        /// </summary>
        /// <param name="id">equal to null</param>
        protected override void BindingSetpoint(string id)
        {
            BindingIO(enable1, inputs1, outputs1, "1.E");
            BindingIO(enable2, inputs2, outputs2, "2.E");
            BindingIO(enable3, inputs3, outputs3, "3.E");
            e1 = m_Setpoints["1.E"];
            e2 = m_Setpoints["2.E"];
            e3 = m_Setpoints["3.E"];
            // Each delay is bound to the Next of the setpoint its pickup returns, so a delay must
            // directly follow its pickup in the set.
            CSetpoint sp = this.edit_Pickup1.BindingSetpoint(m_Setpoints["1.PU"]);
            sp = this.edit_Delay1.BindingSetpoint(sp.Next);
            sp = this.edit_Pickup2.BindingSetpoint(m_Setpoints["2.PU"]);
            sp = this.edit_Delay2.BindingSetpoint(sp.Next);
            sp = this.edit_Pickup3.BindingSetpoint(m_Setpoints["3.PU"]);
            sp = this.edit_Delay3.BindingSetpoint(sp.Next);
            if (zVol != null)
            {
                sp = opt_ZeroSeqVol.BindingSetpoint(zVol);
            }
            // Called with null arguments to set the selection group's first visibility and enabled
            // state, since the handler uses neither argument.
            this.enable_Click(null, null);
        }
        private void _Save_Click(object sender, EventArgs e)
        {
            // Base setpoints are saved first, and any exception while saving the selection is
            // swallowed, so the click always completes.
            SaveSetpoints();
            try
            {
                if (zVol != null)
                {
                    CDataSet.DataSet.DataFlow.SaveData(zVol);
                }
            }
            catch { }
        }
        private void enable_Click(object sender, EventArgs e)
        {
            if (zVol == null)
            {
                group_Setting.Visible = false;
                return;
            }
            group_Setting.Visible = true;
            // The group is enabled when any element's enable bit is set; for example, with a bit
            // index of 0 and e1, e2, e3 equal to 0, 1, 0, e2 gives 1 & 1 = 1, which enables it.
            this.group_Setting.Enabled = ((e1.Value & (1 << CFunction.SetpointEnableBitField)) != 0) || ((e2.Value & (1 << CFunction.SetpointEnableBitField)) != 0) || ((e3.Value & (1 << CFunction.SetpointEnableBitField)) != 0);
            if (group_Setting.Enabled && VTConfig.Value != 1)
            {
                // When the VT configuration is not 1, only the option's RadioButtonEnable is
                // disabled, so that choice cannot be picked while the rest of the group stays
                // usable.
                this.opt_ZeroSeqVol.RadioButtonEnable.Enabled = false;
            }
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (e1 == null) return; // the load failed: nothing is bound
            bool enable = ((e1.Value & (1 << CFunction.SetpointEnableBitField)) != 0) || ((e2.Value & (1 << CFunction.SetpointEnableBitField)) != 0) || ((e3.Value & (1 << CFunction.SetpointEnableBitField)) != 0);
            // The prompt appears only when the selection changed, at least one element is enabled
            // and the VT configuration is not 1. Any answer other than Yes cancels the close.
            if (zVol != null && zVol.IsChanged && enable && VTConfig != null && VTConfig.Value != 1)
            {
                if (Utility.CMessages.ShowQuestionYesNo("3Vo must be changed to VG as the Zero Sequence Voltage Selection when V.T. Phase Config. is Line-Line or Line-Ground to Line-Line.\r\nDo you want to exit without saving it?", "59G: Ground Overvoltage") != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
