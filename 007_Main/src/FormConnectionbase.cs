/*
 * Base form for connection dialogs. The constructor loads the "SETTING" collection and the program
 * title, and SetProtocols fills a combo from that collection's "PROTOCOL" list. Connect loads
 * setpoints through a data flow, rejects unsupported devices and resolves a firmware version with
 * CheckFirmwareVerion. It then stores the access code, switches the device context and retitles
 * the main form. Problems are shown in message boxes, and callers only get a bool back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Setpoint;
using DeviceDataSet;
using Communication;

namespace Main
{
    public class FormConnectionbase:Form
    {
        protected string m_IPSComTitle;
        protected CCollectionBase m_SystemSetting;

        /// <summary>
        /// Failures here are swallowed, so the fields can stay null; a null title reads as empty
        /// text in the messages built below.
        /// </summary>
        public FormConnectionbase()
        {
            try
            {
                m_SystemSetting = CDeviceControl.DeviceControl.Devices.GetCollection("SETTING");
                m_IPSComTitle = (string)m_SystemSetting["NAME"];
            }
            catch { }
        }

        protected void SetProtocols(ComboBox combo)
        {
            try
            {
                combo.BeginUpdate();
                combo.Items.Clear();
                string[] protocols = (string[])m_SystemSetting["PROTOCOL"];
                if (protocols != null)
                {
                    combo.Items.AddRange(protocols);
                }
                else
                {
                    combo.Items.Add("MODBUS");
                }
                // Selects the first entry, which is the first listed protocol or the MODBUS
                // fallback.
                combo.SelectedIndex = 0;
                combo.EndUpdate();
            }
            catch { }
        }

        protected virtual bool Connect(CDataFlow dataFlow, string accessCode)
        {
            try
            {
                // The shared data set points at this flow before anything loads, and it is not
                // reset when a later step fails.
                CDataSet.DataSet.DataFlow = dataFlow;
                CSetpoints settingPoints = CDeviceControl.DeviceControl.SetpointsSet[CDeviceControl.DeviceControl.DomainName];

                // A failed load shows the flow's last error and returns false before any ID or
                // firmware check runs.
                if (dataFlow.LoadData(settingPoints))
                {
                    string deviceID = settingPoints["ID"].Value.ToString();

                    // For an unsupported ID, the message names the device when a name is known and
                    // is generic otherwise; either way no access code is stored.
                    if (!CDeviceControl.DeviceControl.IsSupportedDevice(settingPoints["ID"].Value))
                    {
                        string dNumber = CDeviceControl.DeviceControl.GetDeviceName(deviceID);
                        
                        if(dNumber != null)
                            MessageBox.Show("  Sorry! The present " + m_IPSComTitle + " currently doesn't support " + dNumber + ".     ", 
                                "Connect", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        else
                            MessageBox.Show("Cannot connect to this device", "Connect", 
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    
                        return false;
                    }

                    string version = CDeviceControl.DeviceControl.GetVersionFromSetpoints(deviceID, settingPoints);

                    string firmware = CheckFirmwareVerion(deviceID, version);
                    // Null means the firmware was rejected or the check threw, and the user has
                    // already been told in the first case.
                    if(firmware == null) return false;

                    CAccessControl.CommunicationExtAccessCode = accessCode;
                    // The numeric unlock writes this form of the same code; text that is no
                    // number unlocks nothing.
                    CAccessControl.CommunicationAccessCode = int.TryParse(accessCode, out int code) ? code : -1;

                    // If the context switch returns false, control falls through to the final
                    // return false and no message is shown.
                    if (CDeviceControl.DeviceControl.SwitchDeviceContext(dataFlow, deviceID, firmware, version, (CSetpointsSet)null))
                    {
                        MessageBox.Show(null, "Successfully connected to the device.       \n"
                                            + CDataSet.DataSet.Device.AccessControl.GrantedAccessLevelMessage, 
                                            CDataSet.DataSet.Device.DeviceName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        // For example, a connection named "COM1" gives the title plus " (COM1) ".
                        CDeviceContext.DeviceContext.MainForm.Text = CDeviceContext.DeviceContext.MainFormTitle + " (" + dataFlow.ConnectionName + ") ";
                        return true;
                    }
                }
                else
                {
                    ShowConnectErrorMessage(dataFlow);
                    return false;
                }
            }
            catch 
            {
                // Any exception in the steps above lands here, including one thrown after a
                // partial setup.
                MessageBox.Show(" Failed to connect to this device", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return false;
        }

        /// <summary>
        /// Returns the firmware key to load, or null to refuse, using ordinal-or-culture string
        /// comparison rather than numeric parsing. A device newer than the latest known version is
        /// checked only on its first VERSIONMASKLEN characters. An older or equal one is matched
        /// against the device's "FIRMWARE" keys.
        /// </summary>
        protected string CheckFirmwareVerion(string deviceID, string version)
        {
            try
            {

                string dNumber = CDeviceControl.DeviceControl.GetDNumber(deviceID);
                string latestVersion = CDeviceControl.DeviceControl.GetLatestFirmwareVersion(deviceID);

                if (latestVersion.CompareTo(version) < 0)
                {
                    // A missing mask length becomes 0, which skips the refusal below and accepts
                    // the newer device as the latest version.
                    int versionMaskLen = (int)(CDeviceControl.DeviceControl.GetDeviceSettings(deviceID)["VERSIONMASKLEN"] ?? 0);

                    // With mask 3, latest "2.10" and device "2.20", this compares "2.1" to "2.2"
                    // and gives a negative result, so the device is refused.
                    int ret = String.Compare(latestVersion, 0, version, 0, versionMaskLen);

                    if (versionMaskLen > 0 && ret < 0)
                    {
                        MessageBox.Show(m_IPSComTitle + " cannot access the device that has a higher firmware version. \n\n"
                                        + "The firmware version of the present device is " + dNumber + version + ".  \n"
                                        + "The latest firmware version supported by " + m_IPSComTitle + " is " + dNumber + latestVersion + ".  \n",
                                        "Firmware Version", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        return null;
                    }
                    else
                    {
                        return latestVersion;
                    }
                }
                else
                {
                    CCollectionBase firmwareCollection = CDeviceControl.DeviceControl.Devices.GetCollection("FIRMWARE").GetCollection(deviceID);
                    string strVersion = (string)firmwareCollection[version];

                    if (strVersion != null)
                    {
                        return version;
                    }
                    else
                    {
                        // Walks back from the last key and takes the first one not greater than
                        // the device version: with keys "1.00", "1.50", "2.00" and version "1.70",
                        // "1.50" is chosen.
                        for (int i = firmwareCollection.Count - 1; i >= 0; i--)
                        {
                            string strVersion2 = firmwareCollection.GetKey(i);

                            if (String.Compare(version, strVersion2) >= 0)
                            {
                                strVersion = strVersion2;
                                break;
                            }
                        }
                    }

                    if (strVersion != null)
                    {
                        return strVersion;
                    }
                    else
                    {
                        // No key is at or below the version, for example "0.90" with the keys
                        // above, so the key at index 0 is used.
                        return firmwareCollection.GetKey(0);
                    }
                }
            }
            catch 
            {
            }

            return null;
        }

        /// <summary>
        /// Derived forms can override this to report errors differently.
        /// </summary>
        protected virtual void ShowConnectErrorMessage(CDataFlow dataFlow)
        {
            MessageBox.Show("Failed to connect to the device.       \nError: " + dataFlow.LastErrorMessage, "Connect", MessageBoxButtons.OK, MessageBoxIcon.Hand);            
        }

        /// <summary>
        /// Does nothing here; derived forms supply the behaviour.
        /// </summary>
        protected virtual void SaveSettings()
        {
        }

        /// <summary>
        /// Only "ALVOLIA" selects Alvolia; any other name, including null, gives Modbus, which matches
        /// the combo fallback.
        /// </summary>
        protected CProtocol CreateProtocol(string protocolName)
        {
            if (protocolName == "ALVOLIA")
            {
                return new CAlvoliaProtocol();
            }
            else
            {
                return new CModbusProtocol();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "FormConnectionbase";
            this.ResumeLayout(false);
        }
    }
}
