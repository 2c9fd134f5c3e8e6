using System;
using System.Windows.Forms;
using DeviceDataSet;

namespace Utility
{
    /// <summary>
    /// The factory context of a relay that runs the factory firmware (the catalogue's _UTIL
    /// entries), in its shortest form: System Type (CT and frequency), Purchased Functions,
    /// Restart Relay, About, Disconnect and Exit. A relay names its device and its two factory
    /// dialogs.
    /// </summary>
    public class FormUtilityContext : Form
    {
        public MenuStrip _Menu = new MenuStrip();
        public ToolStrip _ToolBar = new ToolStrip();
        public StatusStrip _Status = new StatusStrip();
        private ToolStripStatusLabel _Status_Device = new ToolStripStatusLabel();
        private ToolStripStatusLabel _Status_Version = new ToolStripStatusLabel();
        private ToolStripMenuItem MenuItem_Config;
        private readonly string m_Name;
        private readonly Func<Form> m_SystemType;
        private readonly Func<Form> m_PurchasedFunctions;

        protected FormUtilityContext(CDeviceBase device, string setpoints, Func<Form> systemType, Func<Form> purchasedFunctions)
        {
            m_Name = device.DeviceName;
            m_SystemType = systemType;
            m_PurchasedFunctions = purchasedFunctions;
            _Menu.Name = "_Menu";
            _ToolBar.Name = "_ToolBar";
            _Status.Name = "_Status";
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("E&xit", null, delegate
            {
                CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
                CDeviceContext.DeviceContext.MainForm.Close();
            });
            ToolStripMenuItem disconnect = new ToolStripMenuItem("&Disconnect", null, delegate
            {
                if (MessageBox.Show(null, " Do you really want to disconnect?    ", "Communication", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
                CDataSet.DataSet.DataFlow.Close();
                CDeviceContext.DeviceContext.SwitchContextToMain();
            });
            MenuItem_Config = new ToolStripMenuItem("Config");
            MenuItem_Config.DropDownItems.Add(Item("System Type", "System"));
            MenuItem_Config.DropDownItems.Add(Item("Purchased Functions", "Purchase"));
            MenuItem_Config.DropDownItems.Add(Item("Restart Relay", "Restart"));
            ToolStripMenuItem help = new ToolStripMenuItem("&Help");
            help.DropDownItems.Add(Item("&About", "About"));
            _Menu.Items.AddRange(new ToolStripItem[] { file, disconnect, MenuItem_Config, help });
            _Status.Items.AddRange(new ToolStripItem[] { _Status_Device, _Status_Version });
            Controls.Add(_ToolBar);
            Controls.Add(_Menu);
            Controls.Add(_Status);
            MainMenuStrip = _Menu;

            CDataSet.DataSet.Device = device;
            CDataSet.DataSet.SetpointsSet = device.CreateSetpointsSetFromString(setpoints);
            device.OnDeviceInitialized += OnDeviceInitialized;
        }

        private ToolStripMenuItem Item(string text, string tag)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, delegate { ShowFunctionDiaglog(tag, CDeviceContext.DeviceContext.MainForm); });
            item.Tag = tag;
            return item;
        }

        private void OnDeviceInitialized(CDeviceBase sender, object id)
        {
            try
            {
                _Status_Device.Text = m_Name + ": " + sender.NominalFrequency.ToString() + "Hz, " + sender.NominalCurrent.ToString() + "A CT";
                _Status_Version.Text = "Firmware Version: " + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["DNUMBER"] + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"];
                if (!sender.AccessControl.CanChangeSettings)
                    MenuItem_Config.Enabled = false;
            }
            // A failure above skips the access check, so the settings menu is disabled.
            catch { MenuItem_Config.Enabled = false; }
        }

        public DialogResult ShowFunctionDiaglog(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "System":
                    return m_SystemType().ShowDialog(parent);
                case "Purchase":
                    return m_PurchasedFunctions().ShowDialog(parent);
                case "About":
                    return new FormAbout().ShowDialog(parent);
                case "Restart":
                    if (CMessages.ShowQuestionYesNo("Do you really want to restart the relay? ", "Restart") == DialogResult.Yes)
                        new CResetUnit().Reset(30, true);
                    break;
            }
            return DialogResult.None;
        }
    }
}
