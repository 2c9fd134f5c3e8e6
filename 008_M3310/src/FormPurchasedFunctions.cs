using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;
using Setpoint;
using Utility;


namespace M3310
{
    public partial class FormPurchasedFunctions : FormSetpointsBase
    {
        private CSetpoint m_SPFunction;
        private CFunctions m_Functions;
        private CCommDataFlow m_DataFlow;

        public FormPurchasedFunctions()
        {
            InitializeComponent();
        }

        #region Initialization methods
        //-------------------------------------------------------------
        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("INIT");
                BindingSetpoint(null);

                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (m_DataFlow == null)
                {
                    return;
                }
                this.Text = "Purchased Functions (Firmware version: " + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["DNUMBER"] + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"] + ")";

                list.ItemChecked += new ItemCheckedEventHandler(list_ItemChecked);
            }
            catch
            {
                Close();
            }
        }

        // Binding setpoint to win
        protected override void BindingSetpoint(string id)
        {
            CDevice device = (CDevice)CDataSet.DataSet.Device;
            m_SPFunction = m_Setpoints["FUNC"];
            device.ActivateFunctions(m_SPFunction);

            num_SN.BindingSetpoint(m_Setpoints["SN"]);
            m_Functions = device.Functions;
            list.BeginUpdate();
            for (int i = 0; i < m_Functions.Count; i++)
            {
                CFunction function = m_Functions[i];
                ListViewItem item = new ListViewItem(function.Name);
                item.SubItems.Add(function.Activated ? "Purchased" : "");
                item.SubItems[0].ForeColor = Color.Blue;
                item.SubItems[1].ForeColor = Color.Purple;
                item.Checked = function.Activated;
                list.Items.Add(item);
            }
            list.EndUpdate();
            int value = m_SPFunction.Value & 0xFFFF;
            label_FunctionValue.Text = value.ToString();

            label_CT.Text = device.NominalCurrent == 1 ? "1A" : "5A";
            label_Freq.Text = device.NominalFrequency.ToString() + "Hz";
            label_Setpoint.Text = m_Setpoints["SP"].Value.ToString("X04");
            label_Calibration.Text = m_Setpoints["CALIB"].Value.ToString("X04");
        } // BindingSetpoint()
        #endregion


        private void button_SelectAll_Click(object sender, EventArgs e)
        {
            list.BeginUpdate();
            for (int i = 0; i < list.Items.Count; i++)
            {
                list.Items[i].Checked = true;
            }
            list.EndUpdate();
            SetFunctionValue();
        }

        private void button_ResetSelect_Click(object sender, EventArgs e)
        {
            list.BeginUpdate();
            for (int i = 0; i < list.Items.Count; i++)
            {
                list.Items[i].Checked = m_Functions[i].Activated;
            }
            list.EndUpdate();
            SetFunctionValue();
        }

        private void SetFunctionValue()
        {
            m_Functions = CDataSet.DataSet.Device.Functions;
            int value = m_SPFunction.DeviceValue;
            for (int i = 0; i < m_Functions.Count; i++)
            {
                if ((m_Functions[i]).BitField >= 0 && list.Items[i].Checked && (m_Functions[i]).BitField >= 0)
                {
                    value |= 1 << (m_Functions[i]).BitField;
                }
            }

            if ((value & 0x80) != 0)
            {
                value |= 0x380;
            }
            else
            {
                value &= ~0x380;
            }

            label_FunctionValue.Text = value.ToString();
        }
    
        private void _Save_Click(object sender, EventArgs e)
        {
            m_Functions = CDataSet.DataSet.Device.Functions;
            int value = m_SPFunction.DeviceValue;
            int SN = (Int32)num_SN.Value;
            for (int i = 0; i < m_Functions.Count; i++)
            {
                if ((m_Functions[i]).BitField >= 0 && list.Items[i].Checked && (m_Functions[i]).BitField >= 0)
                {
                    value |= 1 << (m_Functions[i]).BitField;
                }
            }

            if ((value & 0x80) != 0)
            {
                value |= 0x380;
            }
            else
            {
                value &= ~0x380;
            }

            m_SPFunction.Value = value & 0xFFFF;
            bool ok = true;

            m_DataFlow.IgnoreWriteDataError = true;
            m_DataFlow.SaveData(m_Setpoints);
            m_DataFlow.IgnoreWriteDataError = false;
            m_DataFlow.Busy = true;
            Thread.Sleep(2000);
            m_DataFlow.Busy = false;
            if (CDataSet.DataSet.DataFlow.LoadData(m_Setpoints) == false)
            {
                ok = false;
            }
          
            if (ok == false)
            {
                CMessages.ShowErrorMessage("Failed to change the setpoints in the relay.  ");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void button_Current_Click(object sender, EventArgs e)
        {
            SetFunctions(0x9FFC0002);
        }

        private void SetFunctions(UInt32 func)
        {
            list.BeginUpdate();
            for (int i = 0; i < list.Items.Count; i++)
            {
                list.Items[i].Checked = ((func & 1 << (m_Functions[i]).BitField) != 0);
            }
            list.EndUpdate();
            SetFunctionValue();
        }

        #region Form events
        private void list_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            SetFunctionValue();
        }

        private void button_Optional_Click(object sender, EventArgs e)
        {
            SetFunctions(0x9FFC0002);
        }
        #endregion

        private void list_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index >= 0 && m_Functions[e.Index].Activated && e.NewValue == CheckState.Unchecked)
            {
                e.NewValue = CheckState.Checked;
            }
        }

    }
}
