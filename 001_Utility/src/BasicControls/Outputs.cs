using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeviceDataSet;

namespace BasicControls
{
    /// <summary>
    /// The output contact check boxes of a relay. Box i is output i+1 and edits bit i of the
    /// bound word(s): bits 0-7 of a function enable/IO word (bit 15 is the enable, bits 8-13 the
    /// inputs, see Inputs), outputs 17 and up in the second bound word.
    /// While EnableEmptyWarning is set, the caption turns red when the control is enabled (its
    /// function is on, see ButtonEnable.Associate) and no output is checked.
    /// </summary>
    public class Outputs : ChecksGroup
    {
        private bool m_EnableEmptyWarning = true;

        /// <summary>
        /// As many boxes as CIOAssign.OutputsCount.
        /// </summary>
        public Outputs()
            : this(CIOAssign.OutputsCount)
        {
        }

        /// <summary>
        /// The given number of boxes.
        /// </summary>
        public Outputs(int count)
        {
            CreateNumberedChecks(count, i => i, "Outputs");
        }

        /// <summary>
        /// false where no output is a valid choice (targets, initiate outputs, output test).
        /// </summary>
        [DefaultValue(true)]
        public bool EnableEmptyWarning
        {
            get { return m_EnableEmptyWarning; }
            set
            {
                m_EnableEmptyWarning = value;
                ShowEmptyWarning();
            }
        }

        /// <summary>
        /// Shows a value (same packing as Value) without raising ControlChanged.
        /// </summary>
        public void SetValue(uint value)
        {
            m_bDisableEvent = true;
            for (int i = 0; i < ChecksCount; i++)
            {
                bool bTmp = (value & (1u << m_Checks[i].TabIndex)) != 0;
                m_Binding[m_Checks[i].TabIndex] = bTmp;
                m_Checks[i].Checked = bTmp;
            }
            RaiseControlChanged(false);
        }

        protected override void On_Check_Changed(CheckBox check)
        {
            base.On_Check_Changed(check);
            ShowEmptyWarning();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ShowEmptyWarning();
        }

        /// <summary>
        /// Red caption while the warning applies, the inherited colour otherwise.
        /// </summary>
        protected void ShowEmptyWarning()
        {
            bool empty = true;
            for (int i = 0; i < ChecksCount; i++)
            {
                if (m_Checks[i].Checked)
                    empty = false;
            }
            if (m_EnableEmptyWarning && Enabled && empty)
                m_Group.ForeColor = Color.Red;
            else
                m_Group.ResetForeColor();
        }
    }
}
