/*
 * Keeps a bitmask of disabled windings W1 to W3 and reads setpoint values to answer questions
 * about windings, summing groups and voltage selection. UpdateWindingInformation derives the
 * two-winding flag and the mask from WindingConfig, then activates or deactivates each winding's
 * named sub-functions in the device data set. Each constructed object replaces the shared instance
 * returned by Winding, so callers read the latest one. CheckTabpages enables tab pages by their
 * tag and hooks drawing and selection so that disabled tabs show grey text and cannot be chosen.
 * Setpoints read without a null check must be assigned, directly or through BindingSetpoint,
 * before those queries run.
 */
namespace M3311B
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using DeviceDataSet;

    using BasicControls;
    using Setpoint;

    public class CWindingInformation
    {
        /// <summary>
        /// Bit 0 stands for W1, bit 1 for W2 and bit 2 for W3; the zero-based index methods shift 1
        /// by the index to reach the same bits.
        /// </summary>
        int m_DisabledMask;
        static CWindingInformation m_Instance;

        public CWindingInformation()
        {
            m_Instance = this;
            m_DisabledMask = 0;
        }
        public static CWindingInformation Winding
        {
            get
            {
                return m_Instance;
            }
        }

        public CSetpoint WindingConfig;
        public CSetpoint ExcludedWinding;
        public CSetpoint WindingSumming;
        public CSetpoint VoltageSelection;

        public CSetpoint VTPhaseConfig;
        public CSetpoint VTXConfig;

        /// <summary>
        /// Stays false until UpdateWindingInformation runs with a non-null WindingConfig.
        /// </summary>
        protected bool m_TwoWindingOly;
        public void BindingSetpoint(CSetpoint disabledWinding, CSetpoint windingSumming)
        {
            ExcludedWinding = disabledWinding;
            WindingSumming = windingSumming;
        }
        /// <summary>
        /// Row index is the zero-based winding index used by EnableWindingFunctions, and every name
        /// must exist in the device's sub-function collection.
        /// </summary>
        string[][] m_WindingFunctionGroup = new string[][]{
                new string[] {"50BF W1", "BM W1"},
                new string[] {"46 DT W2", "46 IT W2", "50BF W2", "50G W2 #1", "50G W2 #2", "51G W2",
                        "87GD W2 #1", "87GD W2 #2", "BM W2"},
                new string[] {"46 DT W3", "46 IT W3", "50BF W3", "50G W3 #1", "50G W3 #2", "51G W3",
                        "87GD W3 #1", "87GD W3 #2", "BM W3"}};

        /// <summary>
        /// Any name other than "W1", "W2" or "W3", including null, reports the winding as disabled.
        /// </summary>
        public bool IsWindingDisabled(string winding)
        {
            switch (winding)
            {
                case "W1":
                    return (m_DisabledMask & 0x01) != 0;
                case "W2":
                    return (m_DisabledMask & 0x02) != 0;
                case "W3":
                    return (m_DisabledMask & 0x04) != 0;
                default:
                    return true;
            }
        }
        public bool IsTwoWindingOnly
        {
            get
            {
                return m_TwoWindingOly;
            }
        }
        /// <summary>
        /// Reads the low nibble, the first summing group; a null setpoint means no winding is
        /// summed, but unknown names still return true.
        /// </summary>
        public bool IsWindingSumming(string winding)
        {
            int value;
            if (WindingSumming == null)
                value = 0;
            else
                value = WindingSumming.Value;
            switch (winding)
            {
                case "W1":
                    return (value & 0x01) != 0;
                case "W2":
                    return (value & 0x02) != 0;
                case "W3":
                    return (value & 0x04) != 0;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Bit 0 is set when the low nibble, the first summing group, is empty, bit 1 when the high
        /// nibble, the second group, is empty, and bit 4 in two-winding mode. For example, summing
        /// value 0x03 gives 0x02, or 0x12 in two-winding mode.
        /// </summary>
        public int GetDisabledSummingMask()
        {
            int value;
            if (WindingSumming == null)
                value = 0;
            else
                value = WindingSumming.Value;
            int retMask = 0;

            if ((value & 0x0f) == 0)
                retMask |= 0x01;
            if ((value & 0xf0) == 0)
                retMask |= 0x02;

            if (IsTwoWindingOnly)
                retMask |= 0x10;

            return retMask;
        }
        /// <summary>
        /// All Voltage: Disabled
        /// </summary>
        public bool IsAllVoltageDisabled
        {
            get
            {
                // VoltageSelection is read without a null check; code 0 means disabled, 1 means
                // two selected and 2 means all enabled.
                return VoltageSelection.Value == 0;
            }
        }
        /// <summary>
        /// All Voltage: 2 Selected
        /// </summary>
        public bool Is2VoltageSelected
        {
            get
            {
                return VoltageSelection.Value == 1;
            }
        }
        /// <summary>
        /// All Voltage: Enabled
        /// </summary>
        public bool IsAllVoltageEnabled
        {
            get
            {
                return VoltageSelection.Value == 2;
            }
        }
        
        /// <summary>
        /// Is three phase voltage is selected
        /// </summary>
        public bool IsThreePhaseVoltage
        {
            get
            {
                // Any selection other than 0 or 2 falls through, and it then counts as three-phase
                // only when VTPhaseConfig is 3 and VTXConfig is 1.
                if (IsAllVoltageEnabled)
                    return true;
                if (IsAllVoltageDisabled)
                    return false;

                if (VTPhaseConfig.Value != 3)
                    return false;

                if (VTXConfig.Value == 1)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Is winding summing affecting this winding
        /// </summary>
        public bool IsWindingSumming(int winding)
        {
            int value;
            if (WindingSumming == null )
                value = 0;
            else
                value = WindingSumming.Value;
            switch (winding)
            {
                case 0:
                    return (value & 0x01) != 0;
                case 1:
                    return (value & 0x02) != 0;
                case 2:
                    return (value & 0x04) != 0;
                default:
                    return true;
            }
        }
        /// <summary>
        /// Shifting by 4 moves the second summing group into the low bits, so a setpoint of 0x20
        /// makes "W2" true here.
        /// </summary>
        public bool IsWindingSumming2(string winding)
        {
            int value;
            if (WindingSumming == null)
                value = 0;
            else
                value = WindingSumming.Value >> 4;
            switch (winding)
            {
                case "W1":
                    return (value & 0x01) != 0;
                case "W2":
                    return (value & 0x02) != 0;
                case "W3":
                    return (value & 0x04) != 0;
                default:
                    return true;
            }
        }
        public bool IsWindingSumming2(int winding)
        {
            int value;
            if (WindingSumming == null)
                value = 0;
            else
                value = WindingSumming.Value >> 4;

            // Unlike the string overload, index 3 is accepted and tests the top bit of the high
            // nibble, 0x80 in the raw setpoint.
            switch (winding)
            {
                case 0:
                    return (value & 0x01) != 0;
                case 1:
                    return (value & 0x02) != 0;
                case 2:
                    return (value & 0x04) != 0;
                case 3:
                    return (value & (0x08)) != 0;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Get the overcurrent element excluded caption
        /// </summary>
        public string GetExcludedWindingName()
        {
            // Values 1 to 3 name the one-based excluded winding; 0 or any other value gives
            // "None".
            switch (ExcludedWinding.Value)
            {
                case 3: return "W3";
                case 2: return "W2";
                case 1: return "W1";
            }

            return "None";
        }
        /// <summary>
        /// Get the summing winding caption
        /// </summary>
        public string GetSummingWindingName()
        {
            int value;
            if (WindingSumming == null)
                value = 0;
            else
                value = WindingSumming.Value;
            // Builds a space-separated list with a trailing space, for example 0x05 gives "W1 W3
            // "; the result is empty when no bit is set or the setpoint is null.
            string retValue = "";
            for (int i = 0x01, j = 1; j <= 3; j++, i <<= 1)
            {
                if ((value & i) != 0)
                {
                    retValue += "W" + j.ToString() + " ";
                }
            }

            return retValue;
        }
        public string GetSumming2WindingName()
        {
            int value;
            if (WindingSumming == null)
                value = 0;
            else
                value = WindingSumming.Value >> 4;
            string retValue = "";
            for (int i = 0x01, j = 1; j <= 3; j++, i <<= 1)
            {
                if ((value & i) != 0)
                {
                    retValue += "W" + j.ToString() + " ";
                }
            }

            return retValue;
        }
        public string Get3I0SummingCaption(int winding, int summingState)
        {
            // State 2 names the winding itself from its zero-based index, so winding 0 gives "W1";
            // states other than 0, 1 and 2 give an empty caption.
            if (summingState == 2)
                return "W" + (winding + 1).ToString();

            if (summingState == 0)
                return "Summing 1";
            if (summingState == 1)
                return "Summing 2";

            return "";
        }

        /// <summary>
        /// Get the maximum analog units required
        /// </summary>
        public int GetAnalogChannelCount()
        {
            // Two-winding mode always needs 4 fewer channels, and voltage adds 2 channels in the
            // middle selection or 4 when all voltages are enabled, giving 11/7, 13/9 and 15/11.
            if (IsAllVoltageDisabled)
            {
                if (!IsTwoWindingOnly)
                    return 11;
                return 7;
            }
            else if (IsAllVoltageEnabled)
            {
                if (!IsTwoWindingOnly)
                    return 15;
                return 11;
            }
            if (!IsTwoWindingOnly)
                return 13;
            return 9;
        }
        public string GetSelectedCurrentCaption(int windingSelection)
        {
            switch (windingSelection)
            {
                case 0:
                    return "Summing 1";
                case 1:
                    return "Summing 2";
                default:
                    // Selections from 2 upward subtract 1, so 2 gives "Winding 1" and 3 gives
                    // "Winding 2".
                    return "Winding " + (windingSelection - 1).ToString();
            }
        }
        public bool IsWindingDisabled(int index)
        {
            return (m_DisabledMask & (1 << index)) != 0;
        }
        public bool IsWindingExcluded(int index)
        {
            // The setpoint is one-based while the index is zero-based, so index 1 matches the
            // value 2.
            if (ExcludedWinding.Value == index + 1)
                return true;
            return false;
        }
        public bool IsWindingDisabledOrExcluded(int index)
        {
            // Exclusion is checked first, so an excluded winding reports true whatever its mask
            // bit holds.
            if (ExcludedWinding.Value == index + 1)
                return true;
            return (m_DisabledMask & (1 << index)) != 0;
        }
        public bool HasWindingDisabled
        {
            get
            {
                return m_DisabledMask != 0;
            }
        }
        public void UpdateWindingInformation()
        {
            // With a null WindingConfig the mask is left as it is, but the functions are still
            // switched to match it.
            if (WindingConfig != null)
            {
                // The flag must be set before the mask is assigned, because the setter reads it to
                // force the W3 bit; the assignment also clears any other disabled bits.
                m_TwoWindingOly = (WindingConfig.Value == 0);
                DisabledWindingMask = m_TwoWindingOly ? 0x04 : 0x00;
            }

            EnableWindingFunctions(0, (m_DisabledMask & 0x01) == 0);
            EnableWindingFunctions(1, (m_DisabledMask & 0x02) == 0);
            EnableWindingFunctions(2, (m_DisabledMask & 0x04) == 0);
        }
        public int DisabledWindingMask
        {
            get
            {
                return m_DisabledMask;
            }
            set
            {
                // In two-winding mode W3 is always marked disabled, so setting 0x01 stores 0x05.
                m_DisabledMask = (IsTwoWindingOnly) ? (value | 0x04) : value;
            }
        }
        public void EnableWindingFunctions(int windingIndex, bool enabled)
        {
            // Each name is looked up through the collection's indexer, and enabled true activates
            // the function.
            CFunctions subFuncs = CDataSet.DataSet.Device.Functions.SubFunctions;
            string[] windingfuncs = m_WindingFunctionGroup[windingIndex];
            for (int i = 0; i < windingfuncs.Length; i++)
            {
                subFuncs[windingfuncs[i]].Activated = enabled;
            }
        }
        public void CheckTabpages(TabControl tabpages)
        {
            // Each tab's Tag is cast to a string and matched as "W1" to "W3", so a tab with any
            // other string or a null tag is disabled.
            foreach (TabPage tpage in tabpages.TabPages)
            {
                tpage.Enabled = !IsWindingDisabled((string)tpage.Tag);
            }

            // Owner drawing lets disabled tabs show grey text, which the default drawing would not
            // do for a disabled page.
            tabpages.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabpages.DrawItem += new DrawItemEventHandler(tabpages_DrawItem);
            tabpages.Selecting += new TabControlCancelEventHandler(tabpages_Selecting);
        }

        protected void tabpages_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draws the caption 2 pixels inside the tab bounds, in grey text for disabled pages
            // and in the page's fore colour otherwise.
            TabControl tabs = (TabControl)sender;
            TabPage page = tabs.TabPages[e.Index];

            if (!page.Enabled)
            {
                using (SolidBrush brush = new SolidBrush(SystemColors.GrayText))
                    e.Graphics.DrawString(page.Text, page.Font, brush, e.Bounds.Left + 2, e.Bounds.Top + 2);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(page.ForeColor))
                    e.Graphics.DrawString(page.Text, page.Font, brush, e.Bounds.Left + 2, e.Bounds.Top + 2);
            }
        }

        /// <summary>
        /// Cancelling the change stops the user from switching to a disabled tab.
        /// </summary>
        protected void tabpages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!e.TabPage.Enabled)
                e.Cancel = true;
        }

    }
}
