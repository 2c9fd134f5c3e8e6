using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace BasicControls
{
    /// <summary>
    /// A function mask (which sub-functions initiate, pick up or trip something): one check box per
    /// sub-function of the device, named as the sub-function. Sub-function n is bit n of the mask;
    /// the mask is the bound setpoint and the words chained from it by Next, 16 bits each, the
    /// same layout as the pickup and target words (CDigitalChannel.CheckBit).
    /// </summary>
    public class FunctionStatus : GroupBox
    {
        private CSetpoint m_Begin;
        private bool m_Loading;

        /// <summary>
        /// Shows the mask that begins at this setpoint; checking a box sets its bit there.
        /// </summary>
        public void BindingSetpoint(CSetpoint begin)
        {
            m_Begin = begin;
            CFunctions subFunctions = CDataSet.DataSet.Device.Functions.SubFunctions;
            int[] mask = ReadMask(begin);
            m_Loading = true;
            SuspendLayout();
            Controls.Clear();
            int perRow = 5, width = (Width - 12) / perRow, i = 0;
            int height = Math.Min(20, (Height - 22) / ((subFunctions.Count - 1) / perRow + 1)); // every row inside the box
            foreach (CFunction function in subFunctions)
            {
                CheckBox check = new CheckBox();
                check.Text = function.Name;
                check.Tag = function;
                check.Enabled = function.Enabled;
                check.Checked = function.CheckBit(mask);
                check.Bounds = new Rectangle(8 + (i % perRow) * width, 18 + (i / perRow) * height, width, height);
                check.CheckedChanged += check_CheckedChanged;
                Controls.Add(check);
                i++;
            }
            ResumeLayout(false);
            m_Loading = false;
        }

        /// <summary>
        /// Greys out the boxes whose bits are set in the mask (a word per 16 sub-functions); the
        /// others follow their sub-function.
        /// </summary>
        public void SetDisableMask(int[] mask)
        {
            foreach (CheckBox check in Controls)
            {
                CFunction function = (CFunction)check.Tag;
                int word = function.BitField / 16;
                bool disabled = word < mask.Length && (mask[word] & (1 << function.BitField % 16)) != 0;
                check.Enabled = function.Enabled && !disabled;
            }
        }

        /// <summary>
        /// Enables or greys out the box of the sub-function at this index.
        /// </summary>
        public void SetEnable(int index, bool enable)
        {
            if (index >= 0 && index < Controls.Count) Controls[index].Enabled = enable;
        }

        /// <summary>
        /// Enables or greys out the box of the sub-function of this name.
        /// </summary>
        public void SetEnable(string name, bool enable)
        {
            foreach (CheckBox check in Controls)
                if (check.Text == name) check.Enabled = enable;
        }

        private void check_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Loading) return;
            CheckBox check = (CheckBox)sender;
            CFunction function = (CFunction)check.Tag;
            CSetpoint word = m_Begin;
            for (int n = function.BitField / 16; n > 0; n--) word = word.Next;
            int bit = 1 << (function.BitField % 16);
            word.Value = check.Checked ? (word.Value | bit) : (word.Value & ~bit);
        }

        /// <summary>
        /// The names of the sub-functions whose bits are set in the mask, separated by commas.
        /// </summary>
        public static string GetActiveFunctionNames(CSetpoint begin)
        {
            int[] mask = ReadMask(begin);
            List<string> names = new List<string>();
            foreach (CFunction function in CDataSet.DataSet.Device.Functions.SubFunctions)
            {
                if (function.CheckBit(mask))
                    names.Add(function.Name);
            }
            return string.Join(", ", names.ToArray());
        }

        /// <summary>
        /// As many words as the device's sub-functions need (a missing word reads 0).
        /// </summary>
        private static int[] ReadMask(CSetpoint begin)
        {
            int count = 1;
            foreach (CFunction function in CDataSet.DataSet.Device.Functions.SubFunctions)
                count = Math.Max(count, function.BitField / 16 + 1);
            int[] mask = new int[count];
            CSetpoint word = begin;
            for (int i = 0; i < count && word != null; i++, word = word.Next)
                mask[i] = word.Value;
            return mask;
        }
    }
}
