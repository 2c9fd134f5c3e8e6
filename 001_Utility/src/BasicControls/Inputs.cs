using System;
using System.ComponentModel;
using System.Windows.Forms;
using DeviceDataSet;

namespace BasicControls
{
    /// <summary>
    /// The input check boxes of a relay: blocking inputs of a function, or initiate/trigger inputs.
    /// Box i is input i+1, and its TabIndex is the bit it edits in the bound word(s).
    /// Bit layout, the same one CIOExt and CIOSetpointAssign use:
    /// - function enable/IO word: bit 15 enable, bits 0-7 outputs, inputs 1-6 in bits 8-13;
    /// - "BaseZero" words (initiate inputs, oscillograph inputs, target records): inputs 1-6 in
    ///   bits 0-5;
    /// - in both layouts inputs 7 and up sit in the second bound word, from its bit 0 (bit 16 of
    ///   the packed Value).
    /// </summary>
    public class Inputs : ChecksGroup
    {
        private uint m_InputsDisableMask;

        /// <summary>
        /// As many boxes as CIOAssign.InputsCount.
        /// </summary>
        public Inputs()
            : this(CIOAssign.InputsCount)
        {
        }

        /// <summary>
        /// The given number of boxes, laid out for the function word.
        /// </summary>
        public Inputs(int count)
        {
            // Two rows hold every input, as the dialogs are sized for two.
            m_CountPerRow = Math.Max(m_CountPerRow, (count + 1) / 2);
            CreateNumberedChecks(count, i => GetBit(i, false), "Blocking Inputs");
        }

        /// <summary>
        /// Moves inputs 1-6 to bits 0-5, for words that hold inputs only. Call it before
        /// BindingSetpoint; the boxes are reloaded from the current value all the same.
        /// </summary>
        public void SetBitGroupBaseZero()
        {
            m_bDisableEvent = true;
            for (int i = 0; i < ChecksCount; i++)
                m_Checks[i].TabIndex = GetBit(i, true);
            uint value = Value;
            for (int i = 0; i < ChecksCount; i++)
                m_Checks[i].Checked = (value & (1u << m_Checks[i].TabIndex)) != 0;
            RaiseControlChanged(false);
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

        /// <summary>
        /// Boxes per row; unsigned so that designers may assign 6U. Lays the boxes out again.
        /// </summary>
        [DefaultValue(typeof(uint), "8")]
        public new uint CountPerRow
        {
            get { return (uint)m_CountPerRow; }
            set
            {
                m_CountPerRow = (int)value;
                Checksbase_Resize(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A set bit i disables the box of input i+1 (not the box of bit i as in ChecksGroup).
        /// For example, 1 disables input 1 and 2 disables input 2.
        /// </summary>
        [DefaultValue(typeof(uint), "0")]
        public new uint DisableMask
        {
            get { return m_InputsDisableMask; }
            set
            {
                m_InputsDisableMask = value;
                for (int i = 0; i < ChecksCount; i++)
                    m_Checks[i].Enabled = (m_InputsDisableMask & (1u << i)) == 0;
            }
        }

        /// <summary>
        /// The bit of input index (0-based) in the packed value, see the class summary.
        /// </summary>
        protected static int GetBit(int index, bool baseZero)
        {
            int regular = CIOExt.RegularInputsCount;
            if (index >= regular)
                return 16 + index - regular;
            return baseZero ? index : 8 + index;
        }
    }
}
