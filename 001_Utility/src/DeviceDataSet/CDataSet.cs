/*
 * Holds the state a device session shares: setpoint sets, configuration, a keyed scratch store,
 * the current device and data flow, and system settings. One process-wide instance is reached
 * through the static DataSet property, which is null until CreateInstance runs. CDeviceBase reads
 * its access setpoints through that instance.
 */
namespace DeviceDataSet
{
    using Setpoint;

    public class CDataSet
    {
        /// <summary>
        /// CreateInstance replaces any earlier instance.
        /// </summary>
        static CDataSet m_Instance;

        protected CSetpointsSet m_SetpointsSet;
        /// <summary>
        /// Only the main setpoint set is created in the constructor. The system and version sets
        /// stay null until they are assigned.
        /// </summary>
        protected CSetpointsSet m_SystemSetpointsSet;
        protected CSetpointsSet m_VersionSetpointsSet;

        protected CCollectionBase m_Config;

        protected bool m_bDeviceExist;

        protected CCollectionBase m_DataScratch;
        /// <summary>
        /// Keyed access to the scratch collection.
        /// </summary>
        public object this[string key]
        {
            get { return m_DataScratch[key]; }
            set { m_DataScratch[key] = value; }
        }

        public object Tag;

        public CDeviceBase Device;
        public CDataFlow DataFlow;

        public CSettings SystemSettings;

        public static CDataSet DataSet { get { return m_Instance; } }
        public static void CreateInstance() { m_Instance = new CDataSet(); }

        public CDataSet()
        {
            m_SetpointsSet = new CSetpointsSet();

            m_Config = new CCollectionBase();
            m_DataScratch = new CCollectionBase();

            SystemSettings = new CSettings();
            SystemSettings.ID = "IPSCOM";
            SystemSettings.SettingType = "SYSTEM";

            m_bDeviceExist = false;
        }

        public CCollectionBase Config { get { return m_Config; } }

        public CSetpointsSet SetpointsSet { get { return m_SetpointsSet; } set { m_SetpointsSet = value; } }
        public CSetpointsSet SystemSetpointsSet { get { return m_SystemSetpointsSet; } set { m_SystemSetpointsSet = value; } }
        public CSetpointsSet VersionSetpointsSet { get { return m_VersionSetpointsSet; } set { m_VersionSetpointsSet = value; } }

        public bool IsDeviceExist { get { return m_bDeviceExist; } set { m_bDeviceExist = value; } }

        /// <summary>
        /// Returns true without using its argument.
        /// </summary>
        public bool OpenDevice(CDataFlow dataFlow)
        {
            return true;
        }
    }
}
