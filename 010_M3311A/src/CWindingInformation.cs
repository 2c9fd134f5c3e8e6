#region Using directives

using System;
using Setpoint;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace M3311A
{
    public class CWindingInformation
    {
        /// <summary>
        /// The windings by their index (IsWindingDisabled(int)).
        /// </summary>
        public enum EWindings { W1 = 0, W2, W3, W4 }

        private int m_DisabledMask;
        public CSetpoint DisabledWinding;
        public CSetpoint TwoWindingOnly;
        public CSetpoint WindingSumming;
        protected bool m_WindingSummingDisabledVersion;

        //
        // All Function Manager Entries For a Winding Group
        //
        private string[][] m_WindingFunctionGroup =
        {
            //50BF W1, BM W1
            new string[] { "50BF W1", "BM W1" },

            //46 DT W2, 46 IT W2, 50BF W2, 50G W2 #1, 50G W2 #2, 51G W2, 87GD W2 #1, 87GD W2 #2, BM W2
            new string[] { "46 DT W2", "46 IT W2", "50BF W2", "50G W2 #1", "50G W2 #2", "51G W2", 
                           "87GD W2 #1","87GD W2 #2", "BM W2" },
                                          
            //46 DT W3, 46 IT W3, 50BF W3, 50G W3 #1, 50G W3 #2, 51G W3, 87GD W3 #1, 87GD W3 #2, BM W3
            new string[] { "46 DT W3", "46 IT W3", "50BF W3", "50G W3 #1", "50G W3 #2", "51G W3", 
                           "87GD W3 #1","87GD W3 #2", "BM W3"},

            //46 DT W4, 46 IT W4, 50BF W4, 50G W4 #1, 50G W4 #2, 51G W4, 87GD W4 #1, 87GD W4 #2, BM W4
            new string[] { "46 DT W4", "46 IT W4", "50BF W4", "50G W4 #1", "50G W4 #2", "51G W4", 
                           "87GD W4 #1","87GD W4 #2", "BM W4" },
        };

        //Single instance
        private static CWindingInformation m_Instance;
        /// <summary>
        /// Constructor
        /// </summary>
        public CWindingInformation()
        {
            // The last constructed instance becomes the one returned by Winding.
            m_Instance = this;
            m_DisabledMask = 0;
        }

        /// <summary>
        /// Winding instance
        /// </summary>
        public static CWindingInformation Winding
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Binding Setpoints
        /// </summary>
        /// <param name="disabledWinding"></param>
        /// <param name="twoWinding"></param>
        /// <param name="windingSumming"></param>
        public void BindingSetpoint(CSetpoint disabledWinding, CSetpoint twoWinding,
            CSetpoint windingSumming)
        {
            DisabledWinding = disabledWinding;
            TwoWindingOnly = twoWinding;
            WindingSumming = windingSumming;
        }

        /// <summary>
        /// Getting the disabled summing
        /// </summary>
        /// <returns></returns>
        public int GetDisabledSummingMask()
        {
            // An unbound summing setpoint is treated as no windings summed.
            int value = (WindingSumming == null) ? 0 : WindingSumming.Value;

            // Bit 0 is set when the low nibble (summing 1 windings) is empty, bit 1 when the next
            // nibble (summing 2) is empty. Example: value 0x03 gives 2, value 0 gives 3.
            int mask = ((value & 0xF) == 0) ? 1 : 0;

            return mask | (((value >> 4) & 0xF) == 0 ? 2 : 0);
        }

        /// <summary>
        /// Check if winding is disabled
        /// </summary>
        /// <param name="winding"></param>
        /// <returns></returns>
        public bool IsWindingDisabled(string winding)
        {
            switch(winding)
            {
                case "W1":
                    return ((m_DisabledMask & 0x01) != 0);

                case "W2":
                    return ((m_DisabledMask & 0x02) != 0);

                case "W3":
                    return ((m_DisabledMask & 0x04) != 0);

                case "W4":
                    return ((m_DisabledMask & 0x08) != 0);
                    
                default:
                    // Any name other than W1 to W4, including a null tab tag, counts as disabled.
                    return true;
            }
        }

        /// <summary>
        /// Check if winding of this instance is set to sum currents
        /// </summary>
        /// <param name="winding"></param>
        /// <returns></returns>
        public bool IsWindingSumming(string winding)
        {
            int mask = (WindingSumming == null) ? 0 : WindingSumming.Value;

            switch (winding)
            {
                case "W1":
                    return ((mask & 0x01) != 0);

                case "W2":
                    return ((mask & 0x02) != 0);

                case "W3":
                    return ((mask & 0x04) != 0);

                case "W4":
                    return ((mask & 0x08) != 0);

                default:
                    // Unknown names report as summing, the same default as the disabled check.
                    return true;
            }
        }

        /// <summary>
        /// Check if winding of this instance is set to sum currents
        /// </summary>
        /// <param name="winding"></param>
        /// <returns></returns>
        public bool IsWindingSumming(int winding)
        {
            int mask = (WindingSumming == null) ? 0 : WindingSumming.Value;

            switch (winding)
            {
                case 0:
                    return ((mask & 0x01) != 0);

                case 1:
                    return ((mask & 0x02) != 0);

                case 2:
                    return ((mask & 0x04) != 0);

                case 3:
                    return ((mask & 0x08) != 0);

                default:
                    return true;
            }
        }

        /// <summary>
        /// Check if winding of this instance is set to sum currents 2
        /// </summary>
        /// <param name="winding"></param>
        /// <returns></returns>
        public bool IsWindingSumming2(string winding)
        {
            // Summing 2 windings sit in bits 4 to 7, shifted down here so the same W1 to W4 bit
            // layout applies.
            int mask = (WindingSumming == null) ? 0 : (WindingSumming.Value >> 4);

            switch (winding)
            {
                case "W1":
                    return ((mask & 0x01) != 0);

                case "W2":
                    return ((mask & 0x02) != 0);

                case "W3":
                    return ((mask & 0x04) != 0);

                case "W4":
                    return ((mask & 0x08) != 0);

                default:
                    return true;
            }
        }

        /// <summary>
        /// Check if winding of this instance is set to sum currents 2
        /// </summary>
        /// <param name="winding"></param>
        /// <returns></returns>
        public bool IsWindingSumming2(int winding)
        {
            int mask = (WindingSumming == null) ? 0 : (WindingSumming.Value >> 4);

            switch (winding)
            {
                case 0:
                    return ((mask & 0x01) != 0);

                case 1:
                    return ((mask & 0x02) != 0);

                case 2:
                    return ((mask & 0x04) != 0);

                case 3:
                    return ((mask & 0x08) != 0);

                default:
                    return true;
            }
        }

        /// <summary>
        /// Get Disabled winding name
        /// </summary>
        /// <returns></returns>
        public string GetDisabledWindingName()
        {
            //
            // For two winding only version, windings 3 and 4 are reported as disabled
            //
            int windingIndex = DisabledWinding.Value;

            if (TwoWindingOnly.Value == 0)
            {
                switch (windingIndex)
                {
                    case 4:
                        return "W4";

                    case 3:
                        return "W3";

                    case 2:
                        return "W2";

                    case 1:
                        return "W1";
                }

                // A value of 0 or outside 1 to 4 means no winding is disabled.
                return "";
            }

            // In two winding only mode the disabled winding setpoint is ignored and both W3 and W4
            // are reported.
            return "W3 W4";
        }
        
        /// <summary>
        /// Getting the name of the summing winding in a string
        /// </summary>
        /// <returns></returns>
        public string GetSummingWindingName()
        {
            int summingCode = (WindingSumming == null) ? 0 : WindingSumming.Value;

            string windingName = "";

            int mask = 0x01;
            // Builds a space separated list with a trailing space, for example code 0x05 gives "W1
            // W3 ". No bits gives an empty string.
            for (int i = 1; i <= 4; i++)
            {
                if ((summingCode & mask) != 0)
                {
                    windingName += "W" + i.ToString() + " ";
                }
                mask <<= 1;
            }

            return windingName;
        }

        /// <summary>
        /// Getting the name of the summing winding in a string
        /// </summary>
        /// <returns></returns>
        public string GetSumming2WindingName()
        {
            int summingCode = (WindingSumming == null) ? 0 : (WindingSumming.Value >> 4);

            string windingName = "";

            int mask = 0x01;
            for (int i = 1; i <= 4; i++)
            {
                if ((summingCode & mask) != 0)
                {
                    windingName += "W" + i.ToString() + " ";
                }
                mask <<= 1;
            }

            return windingName;
        }

        /// <summary>
        /// Getting the name of the summing winding in a string
        /// </summary>
        /// <returns></returns>
        public string GetSummingWindingName(CSetpoint sp)
        {
            int summingCode = (sp == null) ? 0 : sp.Value;

            string windingName = "";

            int mask = 0x01;
            for (int i = 1; i <= 4; i++)
            {
                if ((summingCode & mask) != 0)
                {
                    windingName += "W" + i.ToString() + " ";
                }
                mask <<= 1;
            }

            return windingName;
        }

        /// <summary>
        /// Getting the name of the summing winding in a string
        /// </summary>
        /// <returns></returns>
        public string GetSumming2WindingName(CSetpoint sp)
        {
            int summingCode = (sp == null) ? 0 : (sp.Value >> 4);

            string windingName = "";

            int mask = 0x01;
            for (int i = 1; i <= 4; i++)
            {
                if ((summingCode & mask) != 0)
                {
                    windingName += "W" + i.ToString() + " ";
                }
                mask <<= 1;
            }

            return windingName;
        }

        /// <summary>
        /// Get 3I0 summing caption
        /// </summary>
        /// <returns></returns>
        public string Get3I0SummingCaption(int winding, int summingState)
        {
            // State 2 names the winding itself; states 0 and 1 name the two summing groups. Any
            // other state gives an empty caption.
            if (summingState == 2)
            {
                return "W" + (winding + 1).ToString();
            }

            if (summingState == 0)
            {
                return "Summing 1";
            }

            if (summingState == 1)
            {
                return "Summing 2";
            }

            return "";
        }

        /// <summary>
        /// Getting the selected current caption 
        /// </summary>
        /// <returns></returns>
        public string GetSelectedCurrentCaption(int windingSelection)
        {
            if (windingSelection == 0)
            {
                return "Summing 1";
            }

            if (windingSelection == 1)
            {
                return "Summing 2";
            }

            // Selections 0 and 1 are the summing groups, so winding numbers start at selection 2:
            // selection 2 gives "Winding 1".
            return "Winding " + (windingSelection - 1).ToString();
        }

        /// <summary>
        /// Check if the winding is disabled
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsWindingDisabled(int index)
        {
            // Index is zero based, 0 for W1; unlike the string overload, an out of range index
            // reports not disabled rather than disabled.
            return ((m_DisabledMask & (1 << index)) != 0);
        }

        /// <summary>
        /// Check if there are windings disabled
        /// </summary>
        public bool HasWindingDisabled
        {
            get
            {
                return m_DisabledMask != 0;
            }
        }

        /// <summary>
        /// Updating the winding information after the loading
        /// </summary>
        public void UpdateWindingInformation()
        {
            // Reset on each load so a flag from an earlier older-firmware connection does not
            // carry over.
            m_WindingSummingDisabledVersion = false;

            // If either setpoint is unbound the mask keeps its previous value.
            if (DisabledWinding != null && TwoWindingOnly != null)
            {
                //
                // If two winding only is checked, then we just force the 
                // winding 3 and 4 to be disabled to be consistent
                //

                if (TwoWindingOnly.DeviceValue != 0)
                {
                    // Two winding only forces W3 and W4 disabled (bits 2 and 3), whatever the
                    // disabled winding setpoint holds.
                    m_DisabledMask = 0x0C;

                    //
                    // Firmware 01.02.00 or older has an issue to set 
                    // summing C/D registers from the UI.
                    //

                    if (!DeviceDataSet.CDataSet.DataSet.DataFlow.IsLocalMode)
                    {
                        string str = DeviceDataSet.CDataSet.DataSet.SetpointsSet.
                            Settings["SYSTEM"]["FIRMWARE"] as string;

                        // Ordinal string compare of the firmware text; "01.02.00" and anything
                        // sorting before it, such as "01.01.09", mark the workaround. A null
                        // string sorts first, so a missing firmware entry also sets the flag.
                        if (String.Compare(str, "01.02.00") <= 0)
                        {
                            m_WindingSummingDisabledVersion = true;
                        }
                    }
                }
                else
                {
                    if (DisabledWinding.DeviceValue >= 1)
                    {
                        // Device value is 1 based: 1 gives 0x01 for W1, 4 gives 0x08 for W4. Zero
                        // or less leaves no winding disabled.
                        m_DisabledMask = 1 << (DisabledWinding.DeviceValue - 1);

                    }
                    else
                    {
                        m_DisabledMask = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Getting the winding disabled mask
        /// </summary>
        public int DisabledWindingMask
        {
            get
            {
                return m_DisabledMask;
            }
            set
            {
                m_DisabledMask = value;
            }
        }

        /// <summary>
        /// Enabling the winding function
        /// </summary>
        /// <param name="enabled"></param>
        public void EnableWindingFunctions(int windingIndex, bool enabled)
        {
            //
            // Loading the disabling information from the winding selection
            //
            DeviceDataSet.CFunctions funcs = DeviceDataSet.CDataSet.DataSet.Device.
                Functions.SubFunctions;

            // Index 0 is W1, which has only two functions; W2 to W4 have nine each. An index
            // outside 0 to 3 throws.
            string[] winding = m_WindingFunctionGroup[windingIndex];

            for (int i = 0; i < winding.Length; i++)
            {
                // Every name in the group must exist in the function list, or the indexer lookup
                // fails.
                funcs[winding[i]].Activated = enabled;
            }
        }

        /// <summary>
        /// Checking if winding is enabled.
        /// </summary>
        /// <param name="tabpages"></param>
        public void CheckTabpages(TabControl tabpages)
        {
            foreach (TabPage tabpage in tabpages.TabPages)
            {
                // Each tab's Tag must hold its winding name; tabs tagged otherwise become
                // disabled.
                tabpage.Enabled = !IsWindingDisabled((string)tabpage.Tag);
            }

            // Owner drawing is needed to grey disabled tab captions, as a disabled TabPage is
            // still drawn normally in its header.
            tabpages.DrawMode = TabDrawMode.OwnerDrawFixed;
            // Handlers are added on every call, so calling this twice on the same control runs
            // them twice.
            tabpages.DrawItem += new DrawItemEventHandler(tabpages_DrawItem);
            tabpages.Selecting += new TabControlCancelEventHandler(tabpages_Selecting);
        }

        //Drawing the tabpage
        protected void tabpages_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage tp = ((TabControl)sender).TabPages[e.Index];

            if (!tp.Enabled)
            {
                using (SolidBrush brush = new SolidBrush(SystemColors.GrayText))
                {
                    e.Graphics.DrawString(tp.Text, tp.Font, brush, e.Bounds.Left + 2, e.Bounds.Top + 2);
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(tp.ForeColor))
                {
                    e.Graphics.DrawString(tp.Text, tp.Font, brush, e.Bounds.Left + 2, e.Bounds.Top + 2);
                }
            }
        }

        //Tabpage selecting
        protected void tabpages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!e.TabPage.Enabled)
            {
                // A disabled tab page can still be selected by default; cancelling keeps the user
                // on the current page.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Winding summing disabled version
        /// </summary>
        public bool WindingSummingDisabledVersion
        {
            get
            {
                return m_WindingSummingDisabledVersion;
            }
        }

        public void BeginUpdateWindingSumming(CSetpoint summing, int count)
        {
            bool windingDisabling = false;

            if (m_WindingSummingDisabledVersion)
            {
                // Only acts for firmware flagged by UpdateWindingInformation; on newer firmware
                // this method writes nothing and the caller's normal save path handles the summing
                // setpoints.
                CSetpoint windingSel = DeviceDataSet.CDataSet.DataSet.SetpointsSet["MISC"]["WINDINGSEL"];

                for (int winding = 0; winding < count; winding++)
                {
                    // Only changed setpoints with a value of 4 or more are written here; unchanged
                    // ones, and values below 4, are skipped but still advanced past.
                    if (summing.IsChanged && summing.Value >= 4)
                    {
                        if (!windingDisabling)
                        {
                            // Winding selection is forced to 0 once, before the first summing
                            // write, so the device accepts the summing registers; later changed
                            // setpoints in the same pass reuse that state.
                            DeviceDataSet.CDataSet.DataSet.DataFlow.SaveData(windingSel.Register, 0);
                        }

                        windingDisabling = true;

                        //Writing the data to the device,  if success, 
                        //store the data to the device setpoint

                        if (DeviceDataSet.CDataSet.DataSet.DataFlow.SaveData(summing))
                        {
                            // The value is stored as the device value only when the write
                            // succeeds, so a failed write leaves the setpoint marked as changed.
                            summing.StoreValue();
                        }
                    }

                    // Walks the linked setpoints through Next; count must not exceed the length of
                    // the chain or summing becomes null and the next pass throws.
                    summing = summing.Next;
                }

                if (windingDisabling)
                {
                    // Restores winding selection to 1 and clears the disabled winding register,
                    // only if at least one summing write was attempted.
                    DeviceDataSet.CDataSet.DataSet.DataFlow.SaveData(windingSel.Register, 1);
                    DeviceDataSet.CDataSet.DataSet.DataFlow.SaveData(DisabledWinding.Register, 0);
                }
            }
        }
    }
}
