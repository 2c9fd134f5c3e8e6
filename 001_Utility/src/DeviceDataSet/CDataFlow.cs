/*
 * Base data flow whose virtual members all succeed without doing anything, so a subclass overrides
 * only the transfers it supports. By default it reports the type "LOCAL", no connection name, no
 * error text and a lock that always reads false. The connected flag and the invalid-setpoint count
 * are kept here for subclasses to update.
 */
namespace DeviceDataSet
{
    using Setpoint;

    public abstract class CDataFlow
    {
        protected bool m_bConnected;
        protected bool m_bEnableMessage;

        /// <summary>
        /// Number of readable setpoints that failed validation in the last collection load.
        /// Subclasses reset and fill it.
        /// </summary>
        protected int m_InvalidSetpointCount;

        protected CDataSet m_DataSet;

        public virtual string DataFlowType { get { return "LOCAL"; } }
        public virtual string ConnectionName { get { return "None"; } }

        public virtual bool IsLocalMode { get { return false; } }
        
        public int InvalidSetpointCount { get { return m_InvalidSetpointCount; } }


        // Constructor
        public CDataFlow()
        {
            m_bConnected = false;
            m_bEnableMessage = true;
            m_InvalidSetpointCount = 0;
        }

        public virtual string LastErrorMessage { get { return ""; } }
        public virtual bool IsConnected { get { return m_bConnected; } set { m_bConnected = value; } }
        /// <summary>
        /// Here Lock always reads false and ignores writes. CCommDataFlow ties it to its background
        /// task.
        /// </summary>
        public virtual bool Lock { get { return false; } set { } }

        /// <summary>
        /// Stores the data set for subclasses and reports success.
        /// </summary>
        public virtual bool OnInitialize(CDataSet dataSet) { m_DataSet = dataSet; return true; }
        public virtual bool LoadData(CSetpoint setpoint) { return true; }
        public virtual bool LoadData(CSetpoints setpoints) { return true; }
        public virtual bool LoadData(CSetpoint setpoint, int length) { return true; }
        public virtual bool SaveData(CSetpoints setpoints) { return true; }

        public virtual void Close() { m_bConnected = false; }

        /// <summary>
        /// Returns 0 for any register here.
        /// </summary>
        public virtual int LoadData(int register) { return 0; }
        public virtual bool LoadData(int register, int[] data) { return true; }
        public virtual bool LoadData(int register, int[] data, int start, int length) { return true; }
        public virtual bool SaveData(int register, int[] data) { return true; }
        public virtual bool SaveData(int register, int data) { return true; }
        public virtual bool SaveData(CSetpoint setpoint) { return true; }
    }
}
