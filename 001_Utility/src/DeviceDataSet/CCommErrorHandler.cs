using System;
using System.Windows.Forms;

namespace DeviceDataSet
{
    /// <summary>
    /// CommErrorHandler class
    /// </summary>
    public class CCommErrorHandler
    {
        /// <summary>
        /// These values identify communication failure kinds. Keep them unchanged, since they are
        /// matched as numbers.
        /// </summary>
        protected enum ErrorCode
        {
            ERR_OPENCOMM = 0x01,
            ERR_DEVICEADDRESS = 0x02,
            ERR_SYSTEM = 0x03,
            ERR_RXTIMEOUT = 0x04,
            ERR_TXTIMEOUT = 0x05,
            ERR_DATALENGTH = 0x06,
            ERR_RECEIVEDDATA = 0x07,
            ERR_WRITTENDATA = 0x08,
            ERR_WRITERESPONSE = 0x09,
            ERR_LOCALMODE = 0x0a,
            ERR_COMMLOCKED = 0x0b,
            ERR_INVALIDPOINT = 0x0c,
            ERR_READDATALOGRECCNT = 0x0d,
            ERR_READDATALOGRECCORRUPT = 0x0e,
            ERR_CHECK = 0x0f,
            ERR_WRITEDISABLED = 0x10,
            ERR_READDISABLED = 0x11,
            ERR_DATAADDRESS = 0x12,
            ERR_DATA = 0x13,
        }

        // fields
        private bool m_CanIgnoreError;
        private bool m_ContinueAfterError;
        protected CCommDataFlow m_DataFlow;

        // properties

        /// <summary>
        /// Virtual property for CanIgnoreError
        /// </summary>
        public virtual bool CanIgnoreError { get { return m_CanIgnoreError; } set { m_CanIgnoreError = value; } }

        /// <summary>
        /// Virtual property for ContinueAfterError
        /// </summary>
        public virtual bool ContinueAfterError 
        {
            get { return m_ContinueAfterError; } 
            set { m_ContinueAfterError = value; } 
        }

        /// <summary>
        /// Virtual property for IsTimeoutError
        /// </summary>
        public virtual bool IsTimeoutError { get { return m_DataFlow.Protocol.IsTimeout(); } }

        // constructors

        /// <summary>
        /// constructor of communication dataFlow
        /// </summary>
        /// <param name="dataFlow">communication dataFlow</param>
        public CCommErrorHandler(CCommDataFlow dataFlow)
        {
            m_DataFlow = dataFlow;
        }

        // methods

        /// <summary>
        /// shows the error message of MessageBox
        /// </summary>
        /// <returns>true for successful</returns>
        public virtual bool ShowErrorMessage()
        {
            // When errors are ignored, nothing is shown, but the caller still gets the
            // ContinueAfterError decision.
            if (!CanIgnoreError)
            {
                MessageBox.Show("  Error: " + m_DataFlow.LastErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The return value tells the caller whether to go on with the remaining operation, not
            // whether the message was shown.
            return m_ContinueAfterError;
        }

        /// <summary>
        /// shows the error message of read
        /// </summary>
        /// <returns>true for successful</returns>
        public virtual bool ShowReadErrorMessage()
        {
            if (!CanIgnoreError)
            {
                MessageBox.Show("Failed to load data from the device.    \nError: " + m_DataFlow.LastErrorMessage,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return m_ContinueAfterError;
        }

        /// <summary>
        /// shows the error message of write
        /// </summary>
        /// <returns>true for successful</returns>
        public virtual bool ShowWriteErrorMessage()
        {
            if (!CanIgnoreError)
            {
                MessageBox.Show("Failed to write data to the device.    \nError: " + m_DataFlow.LastErrorMessage,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return m_ContinueAfterError;
        }
        /// <summary>
        ///  Type 2: display the error message with the register.
        /// </summary>
        /// <param name="register">register of the setpoint</param>
        /// <returns>whether to continue after the error</returns>
        public virtual bool ShowWriteErrorMessage(int register)
        {
            if (!CanIgnoreError)
            {
                // The register number is included so the operator can tell which setpoint failed.
                MessageBox.Show(null, "  Failed to write the setpoint (" + register.ToString() + ") to the device.  ",
                   "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return m_ContinueAfterError;
        }
        /// <summary>
        ///  Type 1: display the error message with the register.
        /// </summary>
        /// <param name="register">register of the setpoint</param>
        /// <param name="value">value of the setpoint</param>
        /// <returns>whether to continue after the error</returns>
        public virtual bool ShowWriteErrorMessage(int register, int value)
        {
            // The value argument is not shown, so the message is identical to the one-argument
            // overload.
            if (!CanIgnoreError)
            {
                MessageBox.Show(null, "  Failed to write the setpoint (" + register.ToString() + ") to the device.  ",
                   "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return m_ContinueAfterError;
        }
        /// <summary>
        /// gets the last error code
        /// </summary>
        /// <returns>last error</returns>
        public virtual int GetLastErrorCode()
        {
            // This forwards the protocol's own last-error number.
            return m_DataFlow.Protocol.GetLastError();
        }
    }
}
