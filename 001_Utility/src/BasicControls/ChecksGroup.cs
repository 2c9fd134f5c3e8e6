/*
 * Shows check boxes inside a GroupBox, each editing one bit of a 32-bit value. A box's TabIndex is
 * its bit number. The value lives in a two-word CBitBinding: word 0 gives the low 16 bits and word
 * 1 the high 16. The Checks setter installs the boxes and hooks their CheckedChanged.
 * BindingSetpoint and the Value setter update the boxes in code while m_bDisableEvent is set, then
 * end in RaiseControlChanged, which clears the flag. User clicks go through
 * checkBox_CheckedChanged and update a single bit. Resizing lays the boxes out in a grid of
 * CountPerRow columns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DeviceDataSet;
namespace BasicControls
{
    public class ChecksGroup : UserControl
    {
        /// <summary>
        /// Raised with the toggled box after a user click, or with null after a bulk update.
        /// </summary>
        public event Utility.Event_ControlChanged ControlChanged;
        #region data member
        protected GroupBox m_Group;
        /// <summary>
        /// Holds both the boxes and the caption; the constructor points it at m_Group.
        /// </summary>
        protected Control m_GroupControl;
        protected int m_CountPerRow = 8;

        protected int m_LeftMargin = 12;
        protected int m_RightMargin = 4;
        protected int m_TopMargin = 18;
        protected int m_Height = 16;
        protected bool m_AutoSize = true;
        /// <summary>
        /// Bit-indexed by box TabIndex; a set bit disables that box.
        /// </summary>
        protected int m_DisableMask; 
        protected int m_UnvisibleMask; 
        /// <summary>
        /// True while code sets Checked, so checkBox_CheckedChanged neither writes to the binding
        /// nor raises events.
        /// </summary>
        protected bool m_bDisableEvent;
        protected Utility.CBitBinding m_Binding;
        /// <summary>
        /// Set last in the constructor; until then Checksbase_Resize does nothing.
        /// </summary>
        protected bool m_bCreated;
        protected CheckBox[] m_Checks;
        #endregion
        protected ChecksGroup m_Next;
        private IContainer components;
        public ChecksGroup()
        {
            m_Group = new GroupBox();
            InitializeComponent();
            this.SuspendLayout();
            this.Controls.Add(m_Group);
            this.ResumeLayout(false);
            m_GroupControl = m_Group;
            // Two words give 32 addressable bits, which the Value getter joins as high word << 16
            // | low word.
            m_Binding = new Utility.CBitBinding(2);
            m_bDisableEvent = false;
            m_bCreated = true;
        }
        [DefaultValue(null)]
        public ChecksGroup Next
        {
            get { return m_Next; }
            set { m_Next = value; }
        }

        /// <summary>
        /// Needs Checks to have been set; m_Checks is null before that.
        /// </summary>
        public void SetAutoCheck(bool autoCheck)
        {
            for (int i = 0; i < m_Checks.Length; i++)
            {
                m_Checks[i].AutoCheck = autoCheck;
            }
        }
        protected bool m_bControlUseOwnColor;
        [DefaultValue(true)]
        public bool ControlAutoSize
        {
            get { return m_AutoSize; }
            set { m_AutoSize = value; }
        }
        [DefaultValue(false)]
        public bool ControlUseOwnColor
        {
            get { return m_bControlUseOwnColor; }
            set { m_bControlUseOwnColor = value; }
        }

        /// <summary>
        /// Getters scale by AutoScaleFactor and setters store the unscaled number. With a factor of
        /// 1.5, the default 4 reads back as 6.
        /// </summary>
        [DefaultValue(4)]
        public int RightMargin
        {
            get { 
                return (int)(m_RightMargin*CDeviceContext.AutoScaleFactor); 
            }
            set { m_RightMargin = value; }
        }
        [DefaultValue(12)]
        public int LeftMargin
        {
            get { 
                return (int)(m_LeftMargin*CDeviceContext.AutoScaleFactor); 
            }
            set { m_LeftMargin = value; }
        }

        [DefaultValue(16)]
        public int CheckHeight
        {
            get { 
                return (int)(m_Height*CDeviceContext.AutoScaleFactor); 
            }
            set { m_Height = value; }
        }
        [DefaultValue(18)]
        public int TopMargin
        {
            get { return (int)(m_TopMargin*CDeviceContext.AutoScaleFactor); }
            set { m_TopMargin = value; }
        }

        public int ChecksCount
        {
            get { return m_Checks!=null? m_Checks.Length : 0; }
        }
        /// <summary>
        /// count boxes labelled 1..count, box i editing the bit bitOf(i), laid out under caption.
        /// </summary>
        protected void CreateNumberedChecks(int count, Func<int, int> bitOf, string caption)
        {
            CheckBox[] checks = new CheckBox[count];
            for (int i = 0; i < count; i++)
            {
                checks[i] = new CheckBox();
                checks[i].Name = "check" + (i + 1);
                checks[i].Text = (i + 1).ToString();
                checks[i].TabIndex = bitOf(i);
            }
            // The box handlers are hooked here. Assigning Caption after the boxes only renames the
            // group.
            Checks = checks;
            Caption = caption;
            // The Checks setter does no layout, so the grid is placed explicitly here.
            Checksbase_Resize(this, EventArgs.Empty);
        }

        public CheckBox[] Checks
        {
            get { return m_Checks; }
            set
            {
                if (value == null) return;
                this.SuspendLayout();
                m_GroupControl.SuspendLayout();
                m_Checks = value;
                // Drops any earlier boxes from the group before the new ones are added.
                m_GroupControl.Controls.Clear();
                for (int i = 0; i < m_Checks.Length; i++)
                {
                    m_GroupControl.Controls.Add(m_Checks[i]);
                    // Only boxes assigned after ControlUseOwnColor is set keep their own color.
                    if (m_bControlUseOwnColor == false)
                        m_Checks[i].ForeColor = Color.Navy;
                    m_Checks[i].UseVisualStyleBackColor = false;
                    m_Checks[i].BringToFront();
                    m_Checks[i].CheckedChanged += new EventHandler(checkBox_CheckedChanged);
                }
                m_GroupControl.ResumeLayout(false);
                this.ResumeLayout(false);
            }
        }
        /// <summary>
        /// The getter always returns null. The setter gives the first min(ChecksCount, length)
        /// boxes new bit numbers. It does not refresh Checked, Enabled or Visible, so set it before
        /// binding or setting masks.
        /// </summary>
        [DefaultValue(null)]
        public virtual int[] BitGroup
        {
            get { return null; }
            set { if(value!=null)for (int i = 0;i < ChecksCount && i < value.Length; i++)
                m_Checks[i].TabIndex = value[i]; }
        }

        /// <summary>
        /// Used as the column divisor in layout, so it must be positive once boxes exist.
        /// </summary>
        public int CountPerRow
        {
            get { return m_CountPerRow; }
            set { m_CountPerRow = value; }
        }
        public virtual string Caption
        {
            get { return m_GroupControl.Text; }
            set { m_GroupControl.Text = value; }
        }
        [DefaultValue(0)]
        public int DisableMask
        {
            get { return m_DisableMask; }
            // Applied only to the current boxes. Example: mask 0x5 disables the boxes for bits 0
            // and 2.
            set
            {
                m_DisableMask = value;
                for (int i = 0; i < ChecksCount; i++)
                    m_Checks[i].Enabled = (m_DisableMask & (1 << m_Checks[i].TabIndex))==0;
            }
        }
        [DefaultValue(0)]
        public int UnvisileMask
        {
            get { return m_UnvisibleMask; }
            set
            {
                m_UnvisibleMask = value;
                for (int i = 0; i < ChecksCount; i++)
                    m_Checks[i].Visible = (m_UnvisibleMask & (1 << m_Checks[i].TabIndex))==0;
            }
        }
        /// <summary>
        /// Loads the binding, reads the combined value and checks each box from its bit. The flag
        /// stops these changes from echoing back, and RaiseControlChanged always reports and then
        /// clears it.
        /// </summary>
        public Setpoint.CSetpoint BindingSetpoint(Setpoint.CSetpoint s)
        {
            m_bDisableEvent = true;
            m_Binding.BindingSetpoint(s);
            uint lv = Value;
            for (int i = 0; i < ChecksCount; i++)
            {
                m_Checks[i].Checked = ((lv & (1 << m_Checks[i].TabIndex)) != 0);
            }
            RaiseControlChanged(true);
            return s;
        }
        /// <summary>
        /// Same as the single-setpoint overload, returning whatever the binding returns for the
        /// pair.
        /// </summary>
        public Setpoint.CSetpoint[] BindingSetpoint(Setpoint.CSetpoint s1, Setpoint.CSetpoint s2)
        {
            m_bDisableEvent = true;
            Setpoint.CSetpoint[] ret = m_Binding.BindingSetpoint(s1, s2);
            uint lv = Value;
            for (int i = 0; i < ChecksCount; i++)
            {
                m_Checks[i].Checked = ((lv & (1 << m_Checks[i].TabIndex)) != 0);
            }
            RaiseControlChanged(true);
            return ret;
        }
        public Setpoint.CSetpoint GetAssociatedSetpoint()
        {
            return m_Binding.Setpoints[0];
        }
        [DefaultValue(typeof(uint), "0")]
        public uint Value
        {
            // Example: word 1 = 0x0001 and word 0 = 0x8000 give 0x00018000.
            get { return (uint)((m_Binding.GetValue(1) << 16) | (m_Binding.GetValue(0))); }
            set
            {
                // Only bits owned by a box are written; other binding bits keep their values.
                // ControlChanged fires only if the combined value differs afterwards, but
                // On_Check_Changed runs in both cases.
                uint oldValue = Value;
                m_bDisableEvent = true;
                for (int i = 0; i < ChecksCount; i++)
                {
                    bool bTmp = ((value & (1 << m_Checks[i].TabIndex)) != 0);
                    m_Binding[m_Checks[i].TabIndex] = bTmp;
                    m_Checks[i].Checked = bTmp;
                }
                RaiseControlChanged(oldValue != Value);
            }
        }
        #region virtual function
        // Internal Event Handler
        protected void Checksbase_Resize(object sender, EventArgs e)
        {
            if (!m_bCreated)
                return;
            if (!m_AutoSize)
                return;
            this.SuspendLayout();
            m_GroupControl.SuspendLayout();
            // The group box fills the whole control.
            m_GroupControl.Size = this.Size;
            Point pt = new Point();
            Size sz = this.Size;
            sz.Width -= 1;
            sz.Height -= 1;
            int w = ((this.Size.Width - LeftMargin - RightMargin) / m_CountPerRow);
            sz.Width = w+2;
            sz.Height = CheckHeight;
            for (int i = 0; i < ChecksCount; i++)
            {
                m_Checks[i].Size = sz;
                pt.X = LeftMargin + (i % m_CountPerRow) * w;
                pt.Y = TopMargin + (i / m_CountPerRow) * CheckHeight;
                m_Checks[i].Location = pt;
            }
            m_GroupControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bDisableEvent)
                return;
            CheckBox cb = (CheckBox)sender;
            // A user toggle writes just that box's bit, chosen by its TabIndex.
            m_Binding[cb.TabIndex] = cb.Checked;
            if (ControlChanged != null)
                ControlChanged(cb);
            On_Check_Changed(cb);
        }
        /// <summary>
        /// Every path that sets m_bDisableEvent ends here, because only this method clears it.
        /// </summary>
        protected void RaiseControlChanged(bool raiseEvent)
        {
            if (raiseEvent && ControlChanged != null)
                ControlChanged(null);
            On_Check_Changed(null);
            m_bDisableEvent = false;
        }
        /// <summary>
        /// Override hook. A null check means a bulk update rather than a single click.
        /// </summary>
        protected virtual void On_Check_Changed(CheckBox check)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Name = "ChecksGroup";
            this.Size = new Size(229, 49);
            this.Resize += new EventHandler(this.Checksbase_Resize);
            this.ResumeLayout(false);
        }
    }
}
