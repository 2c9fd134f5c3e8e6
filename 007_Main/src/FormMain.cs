using System;
using System.Windows.Forms;
using DeviceDataSet;
using Utility;
using Main.Resources;

namespace Main
{
    /// <summary>
    /// Positions of the serial connection's command-line arguments, as a launcher passes them.
    /// </summary>
    public enum E_parameters
    {
        Port,
        BaudeRate,
        Datalength,
        Parity,
        StopBit,
        Echo_Cancel,
        Protocol,
        Device_addr,
        AssScrFlag,
        AccessCode,
    }

    /// <summary>
    /// The main window: an MDI container whose menus a relay's context replaces while a file or a
    /// relay is open (CDeviceContext.SwitchContextFromMain).
    /// </summary>
    public class FormMain : Form
    {
        private MenuStrip _Menu;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem MenuItem_New;
        private ToolStripMenuItem MenuItem_Open;
        private ToolStripMenuItem MenuItem_Compare;
        private ToolStripMenuItem MenuItem_Exit;
        private ToolStripMenuItem communicationMenu;
        private ToolStripMenuItem MenuItem_Connect;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem MenuItem_About;

        /// <summary>
        /// Without the device catalogue nothing can work: DialogResult is then Abort and Program
        /// does not run the window.
        /// </summary>
        public FormMain(string[] args)
        {
            InitializeComponent();

            CDeviceControl.CreateInstance();
            CDataSet.CreateInstance();
            CDeviceContext.CreateInstance(this);
            CDeviceContext.DeviceContext.CommandLineArgs = args;

            // A first start has no settings file yet; the dialogs create what they need.
            CDataSet.DataSet.SystemSettings.LoadFromDefault();

            if (!CDeviceControl.DeviceControl.LoadDeviceInformation(Resource.Devices))
            {
                MessageBox.Show("The device information cannot be loaded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
                return;
            }
            // The catalogue's lookups work only once a domain is chosen.
            CDeviceControl.DeviceControl.DomainName = "DEVICE";
            // The registers read at connect to identify the relay (ID and VER words).
            CArchive.LoadSetpointsSetFromString(CDeviceControl.DeviceControl.SetpointsSet, Resource.DeviceInit);

            Text = CDeviceContext.DeviceContext.MainFormTitle = (string)CDeviceControl.DeviceControl.Devices.GetCollection("SETTING")["NAME"];
            Icon = Resource.IPSCom;
        }

        /// <summary>
        /// The command line: TAG "file" opens a settings file (TAG being the system settings' ID, as
        /// a relay context starts a new instance); the serial parameters (E_parameters) connect.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            string[] args = CDeviceContext.DeviceContext.CommandLineArgs;
            if (args.Length == 2 && args[0].ToUpper() == CDataSet.DataSet.SystemSettings.ID)
            {
                if (args[1].ToLower().Contains(".dat"))
                    FormFileNew.LoadBinaryFile(args[1]);
                else
                    FormFileNew.LoadFile(args[1]);
            }
            else if (args.Length == Enum.GetValues(typeof(E_parameters)).Length)
            {
                new FormSerialPort()._Connect_Click_AlvoliaSuite(args);
            }
        }

        /// <summary>
        /// A relay's Exit closes its data flow before its windows; a window closed otherwise may
        /// leave the data flow polling: close it, or its thread keeps the program running.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (CDataSet.DataSet.DataFlow != null)
                CDataSet.DataSet.DataFlow.Close();
            base.OnFormClosed(e);
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            if (sender == MenuItem_New)
                new FormFileNew().ShowDialog(this);
            else if (sender == MenuItem_Open)
                FormFileNew.OpenFile();
            else if (sender == MenuItem_Compare)
                // two M-3311B (or M-3311A) settings files, without a relay context
                ((Form)Activator.CreateInstance(Type.GetType("M3311B.FormMainFileCompare,M-3311B", true), 0)).ShowDialog(this);
            else if (sender == MenuItem_Exit)
                Close();
            else if (sender == MenuItem_Connect)
                new FormSerialPort().ShowDialog(this);
            else if (sender == MenuItem_About)
                new FormAbout().ShowDialog(this);
        }

        private void InitializeComponent()
        {
            this._Menu = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_New = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Compare = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.communicationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Connect = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this._Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Menu
            // 
            this._Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.communicationMenu,
            this.helpMenu});
            this._Menu.Name = "_Menu";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_New,
            this.MenuItem_Open,
            this.MenuItem_Compare,
            new System.Windows.Forms.ToolStripSeparator(),
            this.MenuItem_Exit});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            this.MenuItem_New.Name = "MenuItem_New";
            this.MenuItem_New.Text = "&New...";
            this.MenuItem_New.Click += new System.EventHandler(this.MenuItem_Click);
            this.MenuItem_Open.Name = "MenuItem_Open";
            this.MenuItem_Open.Text = "&Open...";
            this.MenuItem_Open.Click += new System.EventHandler(this.MenuItem_Click);
            this.MenuItem_Compare.Name = "MenuItem_Compare";
            this.MenuItem_Compare.Text = "&Compare...";
            this.MenuItem_Compare.Click += new System.EventHandler(this.MenuItem_Click);
            this.MenuItem_Exit.Name = "MenuItem_Exit";
            this.MenuItem_Exit.Text = "E&xit";
            this.MenuItem_Exit.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // communicationMenu
            // 
            this.communicationMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Connect});
            this.communicationMenu.Name = "communicationMenu";
            this.communicationMenu.Text = "&Communication";
            this.MenuItem_Connect.Name = "MenuItem_Connect";
            this.MenuItem_Connect.Text = "&Connect...";
            this.MenuItem_Connect.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_About});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "&Help";
            this.MenuItem_About.Name = "MenuItem_About";
            this.MenuItem_About.Text = "&About...";
            this.MenuItem_About.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this._Menu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this._Menu;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this._Menu.ResumeLayout(false);
            this._Menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
