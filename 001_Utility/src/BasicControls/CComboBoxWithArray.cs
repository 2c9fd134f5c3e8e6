/*
 * Maps combo box items to integers and keeps a bound setpoint in step with the selection. With no
 * Values array, an item's value is its index plus ValueBase; with one, it is Values[index] plus
 * ValueBase. BindingSetpoint attaches the setpoint and selects the matching item, and each later
 * selection change writes the mapped value back through the binding.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Setpoint;
namespace BasicControls
{
    public class CComboBoxWithArray : ComboBox
    {
        private int[] m_Values;
        public int[] Values
        {
            get { return m_Values; }
            set { m_Values = value; }
        }
        protected Utility.CValueBinding m_Binding; 
        private int m_ValueBase;
        [DefaultValue(0)]
        public int ValueBase
        {
            get { return m_ValueBase; }
            set { m_ValueBase = value; }
        }
        protected CComboBoxWithArray m_Next;
        [DefaultValue(null)]
        public CComboBoxWithArray Next
        {
            get { return m_Next; }
            set { m_Next = value; }
        }
        public CComboBoxWithArray()
        {
            m_Binding = new Utility.CValueBinding();
        }
        /// <summary>
        /// Gives 0, not ValueBase, while nothing is selected.
        /// </summary>
        public int Value
        {
            get
            {
                if (SelectedIndex >= 0)
                    return GetSelectedValue();
                else
                    return 0;
            }
        }

        /// <summary>
        /// Does the inverse of GetSelectedValue. It subtracts ValueBase first. With no Values
        /// array, it returns that result capped at Items.Count. Otherwise it returns the first j
        /// below both lengths where Values[j] equals the result. No match, or any exception, gives
        /// 0. Example: ValueBase 1, Values {0, 4, 8}, value 5 becomes 4, which is found at index 1.
        /// </summary>
        public int GetSelectedIndex(int value)
        {
            int tmp = 0;
            try
            {
                value -= m_ValueBase;
                if (m_Values == null || m_Values.Length < 1)
                {
                    return (value < Items.Count) ? value : Items.Count;
                }
                for (int j = 0; j < m_Values.Length && j < Items.Count; j++)
                {
                    if (value == m_Values[j])
                    {
                        tmp = j;
                        break;
                    }
                }


            }
            catch { }
            return tmp;
        }
        /// <summary>
        /// With Values set, a SelectedIndex outside the array, such as -1, lands in the catch and
        /// yields ValueBase alone.
        /// </summary>
        public int GetSelectedValue()
        {
            if (m_Values == null || m_Values.Length < 1)
            {
                return this.SelectedIndex + m_ValueBase;
            }
            try
            {
                return m_Values[SelectedIndex] + m_ValueBase;
            }
            catch
            {
                return m_ValueBase;
            }
        }

        public CSetpoint BindingSetpoint(CSetpoint setpoint)
        {
            try
            {
                m_Binding.BindingSetpoint(setpoint);
                // A changed SelectedIndex raises OnSelectedIndexChanged, which pushes the mapped
                // value into the binding attached on the line above.
                this.SelectedIndex = GetSelectedIndex(setpoint.Value);
            }
            catch {}
            return setpoint;
        }
        public Setpoint.CSetpoint GetAssociatedSetpoint()
        {
            return m_Binding.Setpoints[0];
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            m_Binding.Value = GetSelectedValue();
        }
    }
}
