/*
 * Dialog that hosts a FunctionStatus control and passes the caller's setpoint binding, enable
 * changes and disable mask through to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Setpoint;
using BasicControls;
using DeviceDataSet;

namespace M3311B
{
    public partial class FormFunctionStatus : Form
    {
        /// <summary>
        /// Five mask words passed to the control when zero-delay functions are disabled.
        /// </summary>
        private int[] m_ZeroDelayFunctionsMask = new int[] { 0x0400, 0x0000, 0x0000, 0x4080, 0x03C0 };
        /// <summary>
        /// Five zero words passed instead when they are not disabled.
        /// </summary>
        private int[] m_Mask = new int[5];

        #region Construction

        public FormFunctionStatus()
        {
            InitializeComponent();
            Font = CDeviceContext.SystemFont;
        }
        #endregion

        #region Public Properties

        public FunctionStatus Functions
        {
            get { return m_Functions; }
        }
        #endregion

        #region Event Handlers

        private void FormFunctionStatus_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region Public methods

        /// <summary>
        /// Forwards the first function setpoint to the control for binding.
        /// </summary>
        public void BindingSetpoints(CSetpoint functionBegin)
        {
            m_Functions.BindingSetpoint(functionBegin);
        }

        public void DisableZeroDelayFunctions(bool disable)
        {
            m_Functions.SetDisableMask(disable ? m_ZeroDelayFunctionsMask : m_Mask);
        }

        /// <summary>
        /// Both SetEnable overloads forward to the control, this one by numeric index and the other
        /// by string key.
        /// </summary>
        public void SetEnable(int index, bool enable)
        {
            m_Functions.SetEnable(index, enable);
        }

        public void SetEnable(string index, bool enable)
        {
            m_Functions.SetEnable(index, enable);
        }
        #endregion
    }
}
