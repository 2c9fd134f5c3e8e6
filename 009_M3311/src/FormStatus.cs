/*
 * Shows a single status window, as an MDI child, with one label per device sub-function and one
 * indicator per input and output, all refreshed from periodic communication reads. ShowForm
 * creates the window and subscribes it to device updates. The Load handler registers three read
 * tasks whose callbacks write into a shared eight-word buffer or recolor the I/O labels. OnClosed
 * disables those tasks and unsubscribes. Pickup words fill buffer slots 0–3 and target words fill
 * slots 4–7, and only the target callback repaints the labels, so it uses whatever pickup words
 * are current at that moment.
 */
namespace M3311 {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Utility;
    using DeviceDataSet;
    using Setpoint;
    using BasicControls;

    public class FormStatus : System.Windows.Forms.Form{
        /// <summary>
        /// Holds the one open window, or null when none is open; ShowForm creates it and both close
        /// paths clear it.
        /// </summary>
        private static FormStatus m_Instance;
        private CAutoSize autoSize;
        private CCommDataFlow m_DataFlow;
        /// <summary>
        /// Words 0–3 hold the last pickup read and words 4–7 the last target read, indexed by each
        /// label's BitMask. It is allocated only when the data flow is a CCommDataFlow.
        /// </summary>
        int[] m_StatusBuffer;
        private System.ComponentModel.IContainer components;
        private GroupBox group_Status;
        private LEDControl led_Timeout;
        private LEDControl led_Pickup;
        private CStatusLabel cExLabel1;
        private CStatusLabel cStatusLabel19;
        private CStatusLabel cStatusLabel9;
        private CStatusLabel cStatusLabel12;
        private CStatusLabel cStatusLabel13;
        private CStatusLabel cStatusLabel14;
        private CStatusLabel cStatusLabel15;
        private CStatusLabel cStatusLabel16;
        private CStatusLabel cStatusLabel17;
        private CStatusLabel cStatusLabel6;
        private CStatusLabel cStatusLabel7;
        private CStatusLabel cStatusLabel8;
        private CStatusLabel cStatusLabel3;
        private CStatusLabel cStatusLabel4;
        private CStatusLabel cStatusLabel5;
        private CStatusLabel cStatusLabel2;
        private CStatusLabel cStatusLabel1;
        private GroupBox _IOGroup;
        private Label label11;
        private Label label14;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label25;
        private Label label86;
        private Label label85;
        private Label label84;
        private Label label83;
        private Label label82;
        private Label label81;
        private CStatusLabel cStatusLabel10;
        private CStatusLabel cStatusLabel11;
        private CStatusLabel cStatusLabel38;
        private CStatusLabel cStatusLabel39;
        private CStatusLabel cStatusLabel42;
        private CStatusLabel cStatusLabel43;
        private CStatusLabel cStatusLabel44;
        private CStatusLabel cStatusLabel45;
        private CStatusLabel cStatusLabel46;
        private CStatusLabel cStatusLabel47;
        private CStatusLabel cStatusLabel48;
        private CStatusLabel cStatusLabel49;
        private CStatusLabel cStatusLabel50;
        private CStatusLabel cStatusLabel51;
        private CStatusLabel cStatusLabel52;
        private CStatusLabel cStatusLabel53;
        private CStatusLabel cStatusLabel54;
        private CStatusLabel cStatusLabel55;
        private CStatusLabel cStatusLabel56;
        private CStatusLabel cStatusLabel18;
        private CStatusLabel cStatusLabel20;
        private CStatusLabel cStatusLabel21;
        private CStatusLabel cStatusLabel22;
        private CStatusLabel cStatusLabel23;
        private CStatusLabel cStatusLabel24;
        private CStatusLabel cStatusLabel25;
        private CStatusLabel cStatusLabel26;
        private CStatusLabel cStatusLabel27;
        private CStatusLabel cStatusLabel28;
        private CStatusLabel cStatusLabel29;
        private CStatusLabel cStatusLabel30;
        private CStatusLabel cStatusLabel31;
        private CStatusLabel cStatusLabel32;
        private CStatusLabel cStatusLabel33;
        private CStatusLabel cStatusLabel34;
        private CStatusLabel cStatusLabel35;
        private CStatusLabel cStatusLabel36;
        private CStatusLabel cStatusLabel37;

        public FormStatus(){
            this.InitializeComponent();
            this.Font = CDeviceContext.SystemFont;
            this.autoSize = new CAutoSize(this);
            this.SuspendLayout();
            // With no device the labels keep their designer BitMask values and get no text, but
            // they are still wired to the LED controls.
            CFunctions functions = CDataSet.DataSet.Device == null ? null : CDataSet.DataSet.Device.Functions.SubFunctions;
            // Labels are visited in reverse order of addition, so function 0 goes to cExLabel1
            // (added last), function 1 to cStatusLabel1, and so on. SubFunctions must have an
            // entry for every label in the group.
            int last = group_Status.Controls.Count - 1;
            for (int i = 0; i <= last; i++) {
                CStatusLabel label = (CStatusLabel)this.group_Status.Controls[last - i];
                label.SetLedControl(led_Pickup, led_Timeout);
                if (functions == null) continue;
                label.Text = functions[i].Name;
                // Replaces the BitMask set in the designer with the bit address given by the
                // function.
                label.BitMask = functions[i].BitField;
                label.Enabled = functions[i].Enabled;
            }
            this.ResumeLayout();
        }
        public static void ShowForm(System.Windows.Forms.Form parent){
            // A repeat call does not create a second window; it only brings the existing one to
            // the front.
            if (m_Instance == null) {
                m_Instance = new FormStatus();
                if (CDataSet.DataSet.Device != null) CDataSet.DataSet.Device.OnUpdataeDeviceData += m_Instance.OnUpdateName;
                m_Instance.MdiParent = parent;
                m_Instance.Show();
            }
            m_Instance.BringToFront();
        }
        private void FormStatus_FormClosed(object sender, FormClosedEventArgs e){
            m_Instance = null;
        }
        private void FormStatus_SizeChanged(object sender, EventArgs e){
            try
            {
                // Redraw stays off while CAutoSize rescales, so the controls are painted once, by
                // Refresh, after resizing. Any exception is discarded, and the resize is then
                // skipped.
                CAutoSize.EnableRedraw(this, false);
                this.SuspendLayout();
                this.autoSize.ChangeSize();
                this.ResumeLayout();
                CAutoSize.EnableRedraw(this, true);
                this.Refresh();
            }catch{}
        }
        private void FormStatus_Load(object sender, EventArgs e){
            try{
                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (m_DataFlow != null){
                    m_StatusBuffer = new int[8];
                    // If the "METER" set or any of its three keys is missing, the catch discards
                    // the failure and no read task is registered.
                    CSetpoints setpoint = CDataSet.DataSet.SetpointsSet["METER"];
                    // Each task reads four words starting at the setpoint's register, and the
                    // callbacks copy exactly four of them.
                    m_DataFlow.CommTask.AddReadTask("PICKUP", setpoint["PICKUP"].Register, 4, new Delegate_CommunicationTask(this.OnMeteringPicup), this);
                    m_DataFlow.CommTask.AddReadTask("TARGET", setpoint["TARGET"].Register, 4, new Delegate_CommunicationTask(this.OnMeteringTarget), this);
                    m_DataFlow.CommTask.AddReadTask("IOST", setpoint["IO"].Register, 2, new Delegate_CommunicationTask(this.OnIOStatus), this);
                    m_DataFlow.CommTask.EnableTask("TARGET", true);
                    m_DataFlow.CommTask.EnableTask("PICKUP", true);
                    m_DataFlow.CommTask.EnableTask("IOST", true);
                }
            }catch{}
        }
        protected override void OnClosed(System.EventArgs e){
            if (m_DataFlow != null){
                // The three task disables run between setting Lock to true and setting it back to
                // false.
                m_DataFlow.Lock = true;
                m_DataFlow.CommTask.EnableTask("TARGET", false);
                m_DataFlow.CommTask.EnableTask("PICKUP", false);
                m_DataFlow.CommTask.EnableTask("IOST", false);
                m_DataFlow.Lock = false;
            }
            // Unsubscribes through m_Instance, so the static field must still refer to this form
            // when this line runs.
            if (CDataSet.DataSet.Device != null) CDataSet.DataSet.Device.OnUpdataeDeviceData -= m_Instance.OnUpdateName;
            m_Instance = null;
            base.OnClosed (e);
        }
        private void OnUpdateName(CDeviceBase device, object id){
            // Only Enabled is refreshed here; names and bit addresses stay as the constructor set
            // them. CDataSet.DataSet.Device is dereferenced without a null check.
            CFunctions functions = CDataSet.DataSet.Device.Functions.SubFunctions;
            int last = group_Status.Controls.Count - 1;
            for (int i = 0; i <= last; i++) {
                ((CStatusLabel)this.group_Status.Controls[last - i]).Enabled = functions[i].Enabled;
            }
        }
        private void OnMeteringPicup(string id, int[] buffer){
            // Assumes the buffer holds at least four words and that m_StatusBuffer was allocated
            // in Load.
            for(int i = 0; i < 4; i++){
                m_StatusBuffer[i] = buffer[i];
            }
        }
        private void OnMeteringTarget(string id, int[] buffer){
            for(int i = 0; i < 4; i++){
                m_StatusBuffer[i + 4] = buffer[i];
            }
            int nCount = this.group_Status.Controls.Count;
            int count = 0;
            for(int i = 0; i < nCount; i++){
                CStatusLabel label = (CStatusLabel)(group_Status.Controls[i]);
                count = label.BitMask;
                // High bits pick the word and the low four bits pick the bit. For BitMask 37, 37
                // >> 4 = 2 and 37 & 0x0F = 5, so pickup is bit 5 of word 2 and timeout is bit 5 of
                // word 6. A BitMask of 64 or above would index past the pickup words.
                label.SetStatus((m_StatusBuffer[count >> 4] & (1 << (count & 0x0F))) != 0,
                                (m_StatusBuffer[(count >> 4) + 4] & (1 << (count & 0x0F))) != 0);
            }
        }
        private void OnIOStatus(string id, int[] buffer){
            // Each label's TabIndex doubles as its bit address in the two-word read. "Output 1"
            // has TabIndex 16, which is word 1, bit 0, and "Input 3" has TabIndex 2, which is word
            // 0, bit 2. A set bit shows green and a clear bit shows light gray.
            foreach(Control control in _IOGroup.Controls)
                control.BackColor = (buffer[control.TabIndex >> 4] & (1 << (control.TabIndex & 0xF))) == 0 ?
                                    Color.LightGray : Color.FromArgb(160, 255, 120);
        }
        protected override void Dispose(bool disposing) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Designer layout. The order of the group_Status Controls.Add calls sets the
        /// label-to-function mapping used by the constructor, and the TabIndex values in _IOGroup
        /// are read as bit addresses, so changing either changes what is displayed.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.group_Status = new System.Windows.Forms.GroupBox();
            this.cStatusLabel38 = new M3311.CStatusLabel();
            this.cStatusLabel39 = new M3311.CStatusLabel();
            this.cStatusLabel42 = new M3311.CStatusLabel();
            this.cStatusLabel43 = new M3311.CStatusLabel();
            this.cStatusLabel44 = new M3311.CStatusLabel();
            this.cStatusLabel45 = new M3311.CStatusLabel();
            this.cStatusLabel46 = new M3311.CStatusLabel();
            this.cStatusLabel47 = new M3311.CStatusLabel();
            this.cStatusLabel48 = new M3311.CStatusLabel();
            this.cStatusLabel49 = new M3311.CStatusLabel();
            this.cStatusLabel50 = new M3311.CStatusLabel();
            this.cStatusLabel51 = new M3311.CStatusLabel();
            this.cStatusLabel52 = new M3311.CStatusLabel();
            this.cStatusLabel53 = new M3311.CStatusLabel();
            this.cStatusLabel54 = new M3311.CStatusLabel();
            this.cStatusLabel55 = new M3311.CStatusLabel();
            this.cStatusLabel56 = new M3311.CStatusLabel();
            this.cStatusLabel18 = new M3311.CStatusLabel();
            this.cStatusLabel20 = new M3311.CStatusLabel();
            this.cStatusLabel21 = new M3311.CStatusLabel();
            this.cStatusLabel22 = new M3311.CStatusLabel();
            this.cStatusLabel23 = new M3311.CStatusLabel();
            this.cStatusLabel24 = new M3311.CStatusLabel();
            this.cStatusLabel25 = new M3311.CStatusLabel();
            this.cStatusLabel26 = new M3311.CStatusLabel();
            this.cStatusLabel27 = new M3311.CStatusLabel();
            this.cStatusLabel28 = new M3311.CStatusLabel();
            this.cStatusLabel29 = new M3311.CStatusLabel();
            this.cStatusLabel30 = new M3311.CStatusLabel();
            this.cStatusLabel31 = new M3311.CStatusLabel();
            this.cStatusLabel32 = new M3311.CStatusLabel();
            this.cStatusLabel33 = new M3311.CStatusLabel();
            this.cStatusLabel34 = new M3311.CStatusLabel();
            this.cStatusLabel35 = new M3311.CStatusLabel();
            this.cStatusLabel36 = new M3311.CStatusLabel();
            this.cStatusLabel37 = new M3311.CStatusLabel();
            this.cStatusLabel10 = new M3311.CStatusLabel();
            this.cStatusLabel11 = new M3311.CStatusLabel();
            this.cStatusLabel19 = new M3311.CStatusLabel();
            this.cStatusLabel9 = new M3311.CStatusLabel();
            this.cStatusLabel12 = new M3311.CStatusLabel();
            this.cStatusLabel13 = new M3311.CStatusLabel();
            this.cStatusLabel14 = new M3311.CStatusLabel();
            this.cStatusLabel15 = new M3311.CStatusLabel();
            this.cStatusLabel16 = new M3311.CStatusLabel();
            this.cStatusLabel17 = new M3311.CStatusLabel();
            this.cStatusLabel6 = new M3311.CStatusLabel();
            this.cStatusLabel7 = new M3311.CStatusLabel();
            this.cStatusLabel8 = new M3311.CStatusLabel();
            this.cStatusLabel3 = new M3311.CStatusLabel();
            this.cStatusLabel4 = new M3311.CStatusLabel();
            this.cStatusLabel5 = new M3311.CStatusLabel();
            this.cStatusLabel2 = new M3311.CStatusLabel();
            this.cStatusLabel1 = new M3311.CStatusLabel();
            this.cExLabel1 = new M3311.CStatusLabel();
            this._IOGroup = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.led_Timeout = new BasicControls.LEDControl(this.components);
            this.led_Pickup = new BasicControls.LEDControl(this.components);
            this.group_Status.SuspendLayout();
            this._IOGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // group_Status
            // 
            this.group_Status.Controls.Add(this.cStatusLabel38);
            this.group_Status.Controls.Add(this.cStatusLabel39);
            this.group_Status.Controls.Add(this.cStatusLabel42);
            this.group_Status.Controls.Add(this.cStatusLabel43);
            this.group_Status.Controls.Add(this.cStatusLabel44);
            this.group_Status.Controls.Add(this.cStatusLabel45);
            this.group_Status.Controls.Add(this.cStatusLabel46);
            this.group_Status.Controls.Add(this.cStatusLabel47);
            this.group_Status.Controls.Add(this.cStatusLabel48);
            this.group_Status.Controls.Add(this.cStatusLabel49);
            this.group_Status.Controls.Add(this.cStatusLabel50);
            this.group_Status.Controls.Add(this.cStatusLabel51);
            this.group_Status.Controls.Add(this.cStatusLabel52);
            this.group_Status.Controls.Add(this.cStatusLabel53);
            this.group_Status.Controls.Add(this.cStatusLabel54);
            this.group_Status.Controls.Add(this.cStatusLabel55);
            this.group_Status.Controls.Add(this.cStatusLabel56);
            this.group_Status.Controls.Add(this.cStatusLabel18);
            this.group_Status.Controls.Add(this.cStatusLabel20);
            this.group_Status.Controls.Add(this.cStatusLabel21);
            this.group_Status.Controls.Add(this.cStatusLabel22);
            this.group_Status.Controls.Add(this.cStatusLabel23);
            this.group_Status.Controls.Add(this.cStatusLabel24);
            this.group_Status.Controls.Add(this.cStatusLabel25);
            this.group_Status.Controls.Add(this.cStatusLabel26);
            this.group_Status.Controls.Add(this.cStatusLabel27);
            this.group_Status.Controls.Add(this.cStatusLabel28);
            this.group_Status.Controls.Add(this.cStatusLabel29);
            this.group_Status.Controls.Add(this.cStatusLabel30);
            this.group_Status.Controls.Add(this.cStatusLabel31);
            this.group_Status.Controls.Add(this.cStatusLabel32);
            this.group_Status.Controls.Add(this.cStatusLabel33);
            this.group_Status.Controls.Add(this.cStatusLabel34);
            this.group_Status.Controls.Add(this.cStatusLabel35);
            this.group_Status.Controls.Add(this.cStatusLabel36);
            this.group_Status.Controls.Add(this.cStatusLabel37);
            this.group_Status.Controls.Add(this.cStatusLabel10);
            this.group_Status.Controls.Add(this.cStatusLabel11);
            this.group_Status.Controls.Add(this.cStatusLabel19);
            this.group_Status.Controls.Add(this.cStatusLabel9);
            this.group_Status.Controls.Add(this.cStatusLabel12);
            this.group_Status.Controls.Add(this.cStatusLabel13);
            this.group_Status.Controls.Add(this.cStatusLabel14);
            this.group_Status.Controls.Add(this.cStatusLabel15);
            this.group_Status.Controls.Add(this.cStatusLabel16);
            this.group_Status.Controls.Add(this.cStatusLabel17);
            this.group_Status.Controls.Add(this.cStatusLabel6);
            this.group_Status.Controls.Add(this.cStatusLabel7);
            this.group_Status.Controls.Add(this.cStatusLabel8);
            this.group_Status.Controls.Add(this.cStatusLabel3);
            this.group_Status.Controls.Add(this.cStatusLabel4);
            this.group_Status.Controls.Add(this.cStatusLabel5);
            this.group_Status.Controls.Add(this.cStatusLabel2);
            this.group_Status.Controls.Add(this.cStatusLabel1);
            this.group_Status.Controls.Add(this.cExLabel1);
            this.group_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.group_Status.Location = new System.Drawing.Point(5, 3);
            this.group_Status.Name = "group_Status";
            this.group_Status.Size = new System.Drawing.Size(654, 357);
            this.group_Status.TabIndex = 8;
            this.group_Status.TabStop = false;
            this.group_Status.Text = "Function Pickup/Timeout";
            // 
            // cStatusLabel38
            // 
            this.cStatusLabel38.AutoEllipsis = true;
            this.cStatusLabel38.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel38.BitMask = 54;
            this.cStatusLabel38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel38.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel38.Location = new System.Drawing.Point(433, 293);
            this.cStatusLabel38.Name = "cStatusLabel38";
            this.cStatusLabel38.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel38.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel38.TabIndex = 55;
            this.cStatusLabel38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel39
            // 
            this.cStatusLabel39.AutoEllipsis = true;
            this.cStatusLabel39.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel39.BitMask = 53;
            this.cStatusLabel39.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel39.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel39.Location = new System.Drawing.Point(433, 276);
            this.cStatusLabel39.Name = "cStatusLabel39";
            this.cStatusLabel39.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel39.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel39.TabIndex = 53;
            this.cStatusLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel42
            // 
            this.cStatusLabel42.AutoEllipsis = true;
            this.cStatusLabel42.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel42.BitMask = 52;
            this.cStatusLabel42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel42.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel42.Location = new System.Drawing.Point(433, 259);
            this.cStatusLabel42.Name = "cStatusLabel42";
            this.cStatusLabel42.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel42.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel42.TabIndex = 52;
            this.cStatusLabel42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel43
            // 
            this.cStatusLabel43.AutoEllipsis = true;
            this.cStatusLabel43.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel43.BitMask = 51;
            this.cStatusLabel43.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel43.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel43.Location = new System.Drawing.Point(433, 242);
            this.cStatusLabel43.Name = "cStatusLabel43";
            this.cStatusLabel43.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel43.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel43.TabIndex = 51;
            this.cStatusLabel43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel44
            // 
            this.cStatusLabel44.AutoEllipsis = true;
            this.cStatusLabel44.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel44.BitMask = 50;
            this.cStatusLabel44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel44.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel44.Location = new System.Drawing.Point(433, 225);
            this.cStatusLabel44.Name = "cStatusLabel44";
            this.cStatusLabel44.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel44.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel44.TabIndex = 50;
            this.cStatusLabel44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel45
            // 
            this.cStatusLabel45.AutoEllipsis = true;
            this.cStatusLabel45.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel45.BitMask = 49;
            this.cStatusLabel45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel45.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel45.Location = new System.Drawing.Point(433, 208);
            this.cStatusLabel45.Name = "cStatusLabel45";
            this.cStatusLabel45.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel45.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel45.TabIndex = 49;
            this.cStatusLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel46
            // 
            this.cStatusLabel46.AutoEllipsis = true;
            this.cStatusLabel46.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel46.BitMask = 48;
            this.cStatusLabel46.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel46.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel46.Location = new System.Drawing.Point(433, 191);
            this.cStatusLabel46.Name = "cStatusLabel46";
            this.cStatusLabel46.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel46.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel46.TabIndex = 48;
            this.cStatusLabel46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel47
            // 
            this.cStatusLabel47.AutoEllipsis = true;
            this.cStatusLabel47.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel47.BitMask = 47;
            this.cStatusLabel47.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel47.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel47.Location = new System.Drawing.Point(433, 174);
            this.cStatusLabel47.Name = "cStatusLabel47";
            this.cStatusLabel47.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel47.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel47.TabIndex = 47;
            this.cStatusLabel47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel48
            // 
            this.cStatusLabel48.AutoEllipsis = true;
            this.cStatusLabel48.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel48.BitMask = 46;
            this.cStatusLabel48.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel48.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel48.Location = new System.Drawing.Point(433, 157);
            this.cStatusLabel48.Name = "cStatusLabel48";
            this.cStatusLabel48.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel48.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel48.TabIndex = 46;
            this.cStatusLabel48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel49
            // 
            this.cStatusLabel49.AutoEllipsis = true;
            this.cStatusLabel49.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel49.BitMask = 45;
            this.cStatusLabel49.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel49.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel49.Location = new System.Drawing.Point(433, 140);
            this.cStatusLabel49.Name = "cStatusLabel49";
            this.cStatusLabel49.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel49.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel49.TabIndex = 45;
            this.cStatusLabel49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel50
            // 
            this.cStatusLabel50.AutoEllipsis = true;
            this.cStatusLabel50.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel50.BitMask = 55;
            this.cStatusLabel50.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel50.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel50.Location = new System.Drawing.Point(433, 123);
            this.cStatusLabel50.Name = "cStatusLabel50";
            this.cStatusLabel50.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel50.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel50.TabIndex = 44;
            this.cStatusLabel50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel51
            // 
            this.cStatusLabel51.AutoEllipsis = true;
            this.cStatusLabel51.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel51.BitMask = 43;
            this.cStatusLabel51.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel51.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel51.Location = new System.Drawing.Point(433, 106);
            this.cStatusLabel51.Name = "cStatusLabel51";
            this.cStatusLabel51.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel51.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel51.TabIndex = 43;
            this.cStatusLabel51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel52
            // 
            this.cStatusLabel52.AutoEllipsis = true;
            this.cStatusLabel52.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel52.BitMask = 42;
            this.cStatusLabel52.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel52.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel52.Location = new System.Drawing.Point(433, 89);
            this.cStatusLabel52.Name = "cStatusLabel52";
            this.cStatusLabel52.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel52.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel52.TabIndex = 42;
            this.cStatusLabel52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel53
            // 
            this.cStatusLabel53.AutoEllipsis = true;
            this.cStatusLabel53.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel53.BitMask = 41;
            this.cStatusLabel53.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel53.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel53.Location = new System.Drawing.Point(433, 72);
            this.cStatusLabel53.Name = "cStatusLabel53";
            this.cStatusLabel53.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel53.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel53.TabIndex = 41;
            this.cStatusLabel53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel54
            // 
            this.cStatusLabel54.AutoEllipsis = true;
            this.cStatusLabel54.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel54.BitMask = 40;
            this.cStatusLabel54.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel54.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel54.Location = new System.Drawing.Point(433, 55);
            this.cStatusLabel54.Name = "cStatusLabel54";
            this.cStatusLabel54.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel54.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel54.TabIndex = 40;
            this.cStatusLabel54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel55
            // 
            this.cStatusLabel55.AutoEllipsis = true;
            this.cStatusLabel55.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel55.BitMask = 39;
            this.cStatusLabel55.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel55.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel55.Location = new System.Drawing.Point(433, 38);
            this.cStatusLabel55.Name = "cStatusLabel55";
            this.cStatusLabel55.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel55.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel55.TabIndex = 39;
            this.cStatusLabel55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel56
            // 
            this.cStatusLabel56.AutoEllipsis = true;
            this.cStatusLabel56.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel56.BitMask = 38;
            this.cStatusLabel56.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel56.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel56.Location = new System.Drawing.Point(433, 21);
            this.cStatusLabel56.Name = "cStatusLabel56";
            this.cStatusLabel56.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel56.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel56.TabIndex = 38;
            this.cStatusLabel56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel18
            // 
            this.cStatusLabel18.AutoEllipsis = true;
            this.cStatusLabel18.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel18.BitMask = 35;
            this.cStatusLabel18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel18.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel18.Location = new System.Drawing.Point(222, 327);
            this.cStatusLabel18.Name = "cStatusLabel18";
            this.cStatusLabel18.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel18.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel18.TabIndex = 36;
            this.cStatusLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel20
            // 
            this.cStatusLabel20.AutoEllipsis = true;
            this.cStatusLabel20.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel20.BitMask = 34;
            this.cStatusLabel20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel20.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel20.Location = new System.Drawing.Point(222, 310);
            this.cStatusLabel20.Name = "cStatusLabel20";
            this.cStatusLabel20.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel20.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel20.TabIndex = 34;
            this.cStatusLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel21
            // 
            this.cStatusLabel21.AutoEllipsis = true;
            this.cStatusLabel21.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel21.BitMask = 37;
            this.cStatusLabel21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel21.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel21.Location = new System.Drawing.Point(222, 293);
            this.cStatusLabel21.Name = "cStatusLabel21";
            this.cStatusLabel21.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel21.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel21.TabIndex = 37;
            this.cStatusLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel22
            // 
            this.cStatusLabel22.AutoEllipsis = true;
            this.cStatusLabel22.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel22.BitMask = 36;
            this.cStatusLabel22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel22.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel22.Location = new System.Drawing.Point(222, 276);
            this.cStatusLabel22.Name = "cStatusLabel22";
            this.cStatusLabel22.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel22.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel22.TabIndex = 35;
            this.cStatusLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel23
            // 
            this.cStatusLabel23.AutoEllipsis = true;
            this.cStatusLabel23.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel23.BitMask = 33;
            this.cStatusLabel23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel23.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel23.Location = new System.Drawing.Point(222, 259);
            this.cStatusLabel23.Name = "cStatusLabel23";
            this.cStatusLabel23.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel23.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel23.TabIndex = 33;
            this.cStatusLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel24
            // 
            this.cStatusLabel24.AutoEllipsis = true;
            this.cStatusLabel24.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel24.BitMask = 32;
            this.cStatusLabel24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel24.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel24.Location = new System.Drawing.Point(222, 242);
            this.cStatusLabel24.Name = "cStatusLabel24";
            this.cStatusLabel24.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel24.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel24.TabIndex = 32;
            this.cStatusLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel25
            // 
            this.cStatusLabel25.AutoEllipsis = true;
            this.cStatusLabel25.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel25.BitMask = 31;
            this.cStatusLabel25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel25.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel25.Location = new System.Drawing.Point(222, 225);
            this.cStatusLabel25.Name = "cStatusLabel25";
            this.cStatusLabel25.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel25.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel25.TabIndex = 31;
            this.cStatusLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel26
            // 
            this.cStatusLabel26.AutoEllipsis = true;
            this.cStatusLabel26.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel26.BitMask = 30;
            this.cStatusLabel26.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel26.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel26.Location = new System.Drawing.Point(222, 208);
            this.cStatusLabel26.Name = "cStatusLabel26";
            this.cStatusLabel26.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel26.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel26.TabIndex = 30;
            this.cStatusLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel27
            // 
            this.cStatusLabel27.AutoEllipsis = true;
            this.cStatusLabel27.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel27.BitMask = 29;
            this.cStatusLabel27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel27.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel27.Location = new System.Drawing.Point(222, 191);
            this.cStatusLabel27.Name = "cStatusLabel27";
            this.cStatusLabel27.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel27.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel27.TabIndex = 29;
            this.cStatusLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel28
            // 
            this.cStatusLabel28.AutoEllipsis = true;
            this.cStatusLabel28.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel28.BitMask = 28;
            this.cStatusLabel28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel28.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel28.Location = new System.Drawing.Point(222, 174);
            this.cStatusLabel28.Name = "cStatusLabel28";
            this.cStatusLabel28.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel28.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel28.TabIndex = 28;
            this.cStatusLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel29
            // 
            this.cStatusLabel29.AutoEllipsis = true;
            this.cStatusLabel29.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel29.BitMask = 27;
            this.cStatusLabel29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel29.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel29.Location = new System.Drawing.Point(222, 157);
            this.cStatusLabel29.Name = "cStatusLabel29";
            this.cStatusLabel29.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel29.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel29.TabIndex = 27;
            this.cStatusLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel30
            // 
            this.cStatusLabel30.AutoEllipsis = true;
            this.cStatusLabel30.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel30.BitMask = 26;
            this.cStatusLabel30.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel30.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel30.Location = new System.Drawing.Point(222, 140);
            this.cStatusLabel30.Name = "cStatusLabel30";
            this.cStatusLabel30.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel30.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel30.TabIndex = 26;
            this.cStatusLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel31
            // 
            this.cStatusLabel31.AutoEllipsis = true;
            this.cStatusLabel31.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel31.BitMask = 25;
            this.cStatusLabel31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel31.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel31.Location = new System.Drawing.Point(222, 123);
            this.cStatusLabel31.Name = "cStatusLabel31";
            this.cStatusLabel31.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel31.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel31.TabIndex = 25;
            this.cStatusLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel32
            // 
            this.cStatusLabel32.AutoEllipsis = true;
            this.cStatusLabel32.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel32.BitMask = 24;
            this.cStatusLabel32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel32.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel32.Location = new System.Drawing.Point(222, 106);
            this.cStatusLabel32.Name = "cStatusLabel32";
            this.cStatusLabel32.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel32.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel32.TabIndex = 24;
            this.cStatusLabel32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel33
            // 
            this.cStatusLabel33.AutoEllipsis = true;
            this.cStatusLabel33.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel33.BitMask = 23;
            this.cStatusLabel33.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel33.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel33.Location = new System.Drawing.Point(222, 89);
            this.cStatusLabel33.Name = "cStatusLabel33";
            this.cStatusLabel33.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel33.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel33.TabIndex = 23;
            this.cStatusLabel33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel34
            // 
            this.cStatusLabel34.AutoEllipsis = true;
            this.cStatusLabel34.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel34.BitMask = 22;
            this.cStatusLabel34.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel34.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel34.Location = new System.Drawing.Point(222, 72);
            this.cStatusLabel34.Name = "cStatusLabel34";
            this.cStatusLabel34.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel34.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel34.TabIndex = 22;
            this.cStatusLabel34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel35
            // 
            this.cStatusLabel35.AutoEllipsis = true;
            this.cStatusLabel35.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel35.BitMask = 21;
            this.cStatusLabel35.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel35.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel35.Location = new System.Drawing.Point(222, 55);
            this.cStatusLabel35.Name = "cStatusLabel35";
            this.cStatusLabel35.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel35.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel35.TabIndex = 21;
            this.cStatusLabel35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel36
            // 
            this.cStatusLabel36.AutoEllipsis = true;
            this.cStatusLabel36.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel36.BitMask = 20;
            this.cStatusLabel36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel36.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel36.Location = new System.Drawing.Point(222, 38);
            this.cStatusLabel36.Name = "cStatusLabel36";
            this.cStatusLabel36.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel36.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel36.TabIndex = 20;
            this.cStatusLabel36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel37
            // 
            this.cStatusLabel37.AutoEllipsis = true;
            this.cStatusLabel37.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel37.BitMask = 19;
            this.cStatusLabel37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel37.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel37.Location = new System.Drawing.Point(222, 21);
            this.cStatusLabel37.Name = "cStatusLabel37";
            this.cStatusLabel37.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel37.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel37.TabIndex = 19;
            this.cStatusLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel10
            // 
            this.cStatusLabel10.AutoEllipsis = true;
            this.cStatusLabel10.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel10.BitMask = 16;
            this.cStatusLabel10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel10.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel10.Location = new System.Drawing.Point(11, 293);
            this.cStatusLabel10.Name = "cStatusLabel10";
            this.cStatusLabel10.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel10.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel10.TabIndex = 18;
            this.cStatusLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel11
            // 
            this.cStatusLabel11.AutoEllipsis = true;
            this.cStatusLabel11.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel11.BitMask = 15;
            this.cStatusLabel11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel11.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel11.Location = new System.Drawing.Point(11, 276);
            this.cStatusLabel11.Name = "cStatusLabel11";
            this.cStatusLabel11.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel11.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel11.TabIndex = 17;
            this.cStatusLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel19
            // 
            this.cStatusLabel19.AutoEllipsis = true;
            this.cStatusLabel19.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel19.BitMask = 18;
            this.cStatusLabel19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel19.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel19.Location = new System.Drawing.Point(11, 327);
            this.cStatusLabel19.Name = "cStatusLabel19";
            this.cStatusLabel19.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel19.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel19.TabIndex = 18;
            this.cStatusLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel9
            // 
            this.cStatusLabel9.AutoEllipsis = true;
            this.cStatusLabel9.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel9.BitMask = 17;
            this.cStatusLabel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel9.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel9.Location = new System.Drawing.Point(11, 310);
            this.cStatusLabel9.Name = "cStatusLabel9";
            this.cStatusLabel9.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel9.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel9.TabIndex = 17;
            this.cStatusLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel12
            // 
            this.cStatusLabel12.AutoEllipsis = true;
            this.cStatusLabel12.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel12.BitMask = 14;
            this.cStatusLabel12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel12.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel12.Location = new System.Drawing.Point(11, 259);
            this.cStatusLabel12.Name = "cStatusLabel12";
            this.cStatusLabel12.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel12.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel12.TabIndex = 14;
            this.cStatusLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel13
            // 
            this.cStatusLabel13.AutoEllipsis = true;
            this.cStatusLabel13.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel13.BitMask = 13;
            this.cStatusLabel13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel13.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel13.Location = new System.Drawing.Point(11, 242);
            this.cStatusLabel13.Name = "cStatusLabel13";
            this.cStatusLabel13.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel13.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel13.TabIndex = 13;
            this.cStatusLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel14
            // 
            this.cStatusLabel14.AutoEllipsis = true;
            this.cStatusLabel14.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel14.BitMask = 12;
            this.cStatusLabel14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel14.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel14.Location = new System.Drawing.Point(11, 225);
            this.cStatusLabel14.Name = "cStatusLabel14";
            this.cStatusLabel14.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel14.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel14.TabIndex = 12;
            this.cStatusLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel15
            // 
            this.cStatusLabel15.AutoEllipsis = true;
            this.cStatusLabel15.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel15.BitMask = 11;
            this.cStatusLabel15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel15.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel15.Location = new System.Drawing.Point(11, 208);
            this.cStatusLabel15.Name = "cStatusLabel15";
            this.cStatusLabel15.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel15.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel15.TabIndex = 11;
            this.cStatusLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel16
            // 
            this.cStatusLabel16.AutoEllipsis = true;
            this.cStatusLabel16.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel16.BitMask = 10;
            this.cStatusLabel16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel16.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel16.Location = new System.Drawing.Point(11, 191);
            this.cStatusLabel16.Name = "cStatusLabel16";
            this.cStatusLabel16.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel16.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel16.TabIndex = 10;
            this.cStatusLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel17
            // 
            this.cStatusLabel17.AutoEllipsis = true;
            this.cStatusLabel17.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel17.BitMask = 9;
            this.cStatusLabel17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel17.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel17.Location = new System.Drawing.Point(11, 174);
            this.cStatusLabel17.Name = "cStatusLabel17";
            this.cStatusLabel17.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel17.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel17.TabIndex = 9;
            this.cStatusLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel6
            // 
            this.cStatusLabel6.AutoEllipsis = true;
            this.cStatusLabel6.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel6.BitMask = 8;
            this.cStatusLabel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel6.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel6.Location = new System.Drawing.Point(11, 157);
            this.cStatusLabel6.Name = "cStatusLabel6";
            this.cStatusLabel6.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel6.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel6.TabIndex = 8;
            this.cStatusLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel7
            // 
            this.cStatusLabel7.AutoEllipsis = true;
            this.cStatusLabel7.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel7.BitMask = 7;
            this.cStatusLabel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel7.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel7.Location = new System.Drawing.Point(11, 140);
            this.cStatusLabel7.Name = "cStatusLabel7";
            this.cStatusLabel7.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel7.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel7.TabIndex = 7;
            this.cStatusLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel8
            // 
            this.cStatusLabel8.AutoEllipsis = true;
            this.cStatusLabel8.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel8.BitMask = 6;
            this.cStatusLabel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel8.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel8.Location = new System.Drawing.Point(11, 123);
            this.cStatusLabel8.Name = "cStatusLabel8";
            this.cStatusLabel8.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel8.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel8.TabIndex = 6;
            this.cStatusLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel3
            // 
            this.cStatusLabel3.AutoEllipsis = true;
            this.cStatusLabel3.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel3.BitMask = 5;
            this.cStatusLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel3.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel3.Location = new System.Drawing.Point(11, 106);
            this.cStatusLabel3.Name = "cStatusLabel3";
            this.cStatusLabel3.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel3.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel3.TabIndex = 5;
            this.cStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel4
            // 
            this.cStatusLabel4.AutoEllipsis = true;
            this.cStatusLabel4.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel4.BitMask = 4;
            this.cStatusLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel4.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel4.Location = new System.Drawing.Point(11, 89);
            this.cStatusLabel4.Name = "cStatusLabel4";
            this.cStatusLabel4.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel4.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel4.TabIndex = 4;
            this.cStatusLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel5
            // 
            this.cStatusLabel5.AutoEllipsis = true;
            this.cStatusLabel5.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel5.BitMask = 3;
            this.cStatusLabel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel5.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel5.Location = new System.Drawing.Point(11, 72);
            this.cStatusLabel5.Name = "cStatusLabel5";
            this.cStatusLabel5.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel5.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel5.TabIndex = 3;
            this.cStatusLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel2
            // 
            this.cStatusLabel2.AutoEllipsis = true;
            this.cStatusLabel2.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel2.BitMask = 2;
            this.cStatusLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel2.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel2.Location = new System.Drawing.Point(11, 55);
            this.cStatusLabel2.Name = "cStatusLabel2";
            this.cStatusLabel2.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel2.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel2.TabIndex = 2;
            this.cStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel1
            // 
            this.cStatusLabel1.AutoEllipsis = true;
            this.cStatusLabel1.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel1.BitMask = 1;
            this.cStatusLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel1.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel1.Location = new System.Drawing.Point(11, 38);
            this.cStatusLabel1.Name = "cStatusLabel1";
            this.cStatusLabel1.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel1.Size = new System.Drawing.Size(210, 16);
            this.cStatusLabel1.TabIndex = 1;
            this.cStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cExLabel1
            // 
            this.cExLabel1.AutoEllipsis = true;
            this.cExLabel1.BackColor = System.Drawing.Color.Gainsboro;
            this.cExLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cExLabel1.ForeColor = System.Drawing.Color.Navy;
            this.cExLabel1.Location = new System.Drawing.Point(11, 21);
            this.cExLabel1.Name = "cExLabel1";
            this.cExLabel1.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cExLabel1.Size = new System.Drawing.Size(210, 16);
            this.cExLabel1.TabIndex = 0;
            this.cExLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _IOGroup
            // 
            this._IOGroup.Controls.Add(this.label11);
            this._IOGroup.Controls.Add(this.label14);
            this._IOGroup.Controls.Add(this.label17);
            this._IOGroup.Controls.Add(this.label18);
            this._IOGroup.Controls.Add(this.label19);
            this._IOGroup.Controls.Add(this.label20);
            this._IOGroup.Controls.Add(this.label21);
            this._IOGroup.Controls.Add(this.label25);
            this._IOGroup.Controls.Add(this.label86);
            this._IOGroup.Controls.Add(this.label85);
            this._IOGroup.Controls.Add(this.label84);
            this._IOGroup.Controls.Add(this.label83);
            this._IOGroup.Controls.Add(this.label82);
            this._IOGroup.Controls.Add(this.label81);
            this._IOGroup.Location = new System.Drawing.Point(5, 365);
            this._IOGroup.Name = "_IOGroup";
            this._IOGroup.Size = new System.Drawing.Size(654, 73);
            this._IOGroup.TabIndex = 9;
            this._IOGroup.TabStop = false;
            this._IOGroup.Text = "Inputs and Outputs";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.LightGray;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.ForeColor = System.Drawing.Color.Navy;
            this.label11.Location = new System.Drawing.Point(566, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 22);
            this.label11.TabIndex = 23;
            this.label11.Text = "Output 8";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.LightGray;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.ForeColor = System.Drawing.Color.Navy;
            this.label14.Location = new System.Drawing.Point(487, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(78, 22);
            this.label14.TabIndex = 22;
            this.label14.Text = "Output 7";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.LightGray;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.ForeColor = System.Drawing.Color.Navy;
            this.label17.Location = new System.Drawing.Point(408, 42);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(78, 22);
            this.label17.TabIndex = 21;
            this.label17.Text = "Output 6";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.LightGray;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.ForeColor = System.Drawing.Color.Navy;
            this.label18.Location = new System.Drawing.Point(329, 42);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(78, 22);
            this.label18.TabIndex = 20;
            this.label18.Text = "Output 5";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.LightGray;
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label19.ForeColor = System.Drawing.Color.Navy;
            this.label19.Location = new System.Drawing.Point(250, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(78, 22);
            this.label19.TabIndex = 19;
            this.label19.Text = "Output 4";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.LightGray;
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label20.ForeColor = System.Drawing.Color.Navy;
            this.label20.Location = new System.Drawing.Point(171, 42);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(78, 22);
            this.label20.TabIndex = 18;
            this.label20.Text = "Output 3";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.LightGray;
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21.ForeColor = System.Drawing.Color.Navy;
            this.label21.Location = new System.Drawing.Point(92, 42);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(78, 22);
            this.label21.TabIndex = 17;
            this.label21.Text = "Output 2";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.LightGray;
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label25.ForeColor = System.Drawing.Color.Navy;
            this.label25.Location = new System.Drawing.Point(13, 42);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(78, 22);
            this.label25.TabIndex = 16;
            this.label25.Text = "Output 1";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label86
            // 
            this.label86.BackColor = System.Drawing.Color.LightGray;
            this.label86.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label86.ForeColor = System.Drawing.Color.Navy;
            this.label86.Location = new System.Drawing.Point(541, 19);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(103, 22);
            this.label86.TabIndex = 5;
            this.label86.Text = "Input 6";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label85
            // 
            this.label85.BackColor = System.Drawing.Color.LightGray;
            this.label85.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label85.ForeColor = System.Drawing.Color.Navy;
            this.label85.Location = new System.Drawing.Point(435, 19);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(105, 22);
            this.label85.TabIndex = 4;
            this.label85.Text = "Input 5";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label84
            // 
            this.label84.BackColor = System.Drawing.Color.LightGray;
            this.label84.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label84.ForeColor = System.Drawing.Color.Navy;
            this.label84.Location = new System.Drawing.Point(329, 19);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(105, 22);
            this.label84.TabIndex = 3;
            this.label84.Text = "Input 4";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label83
            // 
            this.label83.BackColor = System.Drawing.Color.LightGray;
            this.label83.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label83.ForeColor = System.Drawing.Color.Navy;
            this.label83.Location = new System.Drawing.Point(223, 19);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(105, 22);
            this.label83.TabIndex = 2;
            this.label83.Text = "Input 3";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label82
            // 
            this.label82.BackColor = System.Drawing.Color.LightGray;
            this.label82.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label82.ForeColor = System.Drawing.Color.Navy;
            this.label82.Location = new System.Drawing.Point(117, 19);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(105, 22);
            this.label82.TabIndex = 1;
            this.label82.Text = "Input 2";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label81
            // 
            this.label81.BackColor = System.Drawing.Color.LightGray;
            this.label81.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label81.ForeColor = System.Drawing.Color.Navy;
            this.label81.Location = new System.Drawing.Point(13, 19);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(103, 22);
            this.label81.TabIndex = 0;
            this.label81.Text = "Input 1";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // led_Timeout
            // 
            this.led_Timeout.BackColor = System.Drawing.Color.Gainsboro;
            this.led_Timeout.ForeColor = System.Drawing.Color.Red;
            this.led_Timeout.Location = new System.Drawing.Point(33, 462);
            this.led_Timeout.Name = "led_Timeout";
            this.led_Timeout.Size = new System.Drawing.Size(12, 12);
            this.led_Timeout.TabIndex = 79;
            this.led_Timeout.Text = "ledControl1";
            this.led_Timeout.Visible = false;
            // 
            // led_Pickup
            // 
            this.led_Pickup.BackColor = System.Drawing.Color.Gainsboro;
            this.led_Pickup.ForeColor = System.Drawing.Color.GreenYellow;
            this.led_Pickup.Location = new System.Drawing.Point(11, 462);
            this.led_Pickup.Name = "led_Pickup";
            this.led_Pickup.Size = new System.Drawing.Size(12, 12);
            this.led_Pickup.TabIndex = 78;
            this.led_Pickup.Text = "ledControl1";
            this.led_Pickup.Visible = false;
            // 
            // FormStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(666, 444);
            this.Controls.Add(this.led_Timeout);
            this.Controls.Add(this.led_Pickup);
            this.Controls.Add(this._IOGroup);
            this.Controls.Add(this.group_Status);
            this.Name = "FormStatus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Function Status";
            this.Load += new System.EventHandler(this.FormStatus_Load);
            this.SizeChanged += new System.EventHandler(this.FormStatus_SizeChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormStatus_FormClosed);
            this.group_Status.ResumeLayout(false);
            this._IOGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
