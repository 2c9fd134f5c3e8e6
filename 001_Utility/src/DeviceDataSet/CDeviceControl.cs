using System;
using System.Windows.Forms;
using Setpoint;

namespace DeviceDataSet
{
    public class CDeviceControl
    {
        // static fields and properties
        public  static CDeviceControl DeviceControl; 
        /// <summary>
        /// Creates the instance of CDeviceControl
        /// </summary>
        public static void CreateInstance()
        {
            DeviceControl = new CDeviceControl();
        }

        // fields
        public CSetpointsSet SetpointsSet; 
        protected string m_FirmwareVersionContextTag;
        protected CCollectionBase m_Devices;
        protected CCollectionBase m_AllDomains;
        protected string m_DomainName = "DEVICE";
        protected string m_DomainCaption = "DEVICE";

        // properties
        /// <summary>
        /// Virtual property for DomainName
        /// </summary>
        public string DomainName
        {
            get { return m_DomainName; }
            set 
            { 
                m_DomainName = value;
                // Setting a domain also swaps the active Devices catalog. An unknown name gives
                // whatever the collection returns for a missing key, and later lookups then fail
                // into their catch blocks.
                m_Devices = (CCollectionBase)m_AllDomains[m_DomainName];
            } 
        }

        /// <summary>
        /// Virtual property for DomainCaption
        /// </summary>
        public string DomainCaption { get { return m_DomainCaption; } set { m_DomainCaption = value; } }

        // constructor
        public CDeviceControl()
        {
            m_AllDomains = new CCollectionBase();
            SetpointsSet = new CSetpointsSet();
            // The "INIT" ID marks the set as not yet loaded from a device.
            SetpointsSet.ID = "INIT";
        }

        // properties
        /// <summary>
        /// Virtual property for Devices
        /// </summary>
        public CCollectionBase Devices { get { return m_Devices; } }

        /// <summary>
        /// Virtual property for AllDeviceDomains
        /// </summary>
        public CCollectionBase AllDeviceDomains { get { return m_AllDomains; } }

        // methods
        /// <summary>
        /// load device information and save
        /// </summary>
        /// <param name="fileName">the name need to load</param>
        /// <param name="tag">the tag of information</param>
        /// <returns></returns>
        public bool LoadDeviceInformation(string fileName, string tag)
        {
            if (!CArchive.LoadObjects(fileName, m_AllDomains, tag, "DEVICEINFORMATION"))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// just load device information
        /// </summary>
        /// <param name="deviceInformationString">the information string</param>
        /// <returns></returns>
        public bool LoadDeviceInformation(string deviceInformationString)
        {
            if (!CArchive.LoadObjectsFromString(deviceInformationString, m_AllDomains, "DEVICE", "DEVICEINFORMATION"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Switches the device context
        /// </summary>
        /// <param name="dataFlow">communication dataFlow</param>
        /// <param name="deviceID">the id of device being loaded</param>
        /// <param name="latestFirmwareVersion">latest firmware version of device being loaded</param>
        /// <param name="currentFirmwareVerion">current firmware version of device being loaded</param>
        /// <param name="setpointsSet">setpointsSet</param>
        /// <returns>true for successful</returns>
        public bool SwitchDeviceContext(CDataFlow dataFlow, string deviceID, string latestFirmwareVersion,string currentFirmwareVerion,
            CSetpointsSet setpointsSet)
        {
            try
            {
                // The form is built before any data is loaded, so an unknown device or firmware
                // aborts before the shared data set is changed.
                Form deviceContext = DeviceControl.CreateDeviceContext(deviceID, latestFirmwareVersion);
                if (deviceContext != null)
                {
                    if (setpointsSet != null)
                    {
                        if (!CDataSet.DataSet.Device.LoadValueFromSetpointsSet(CDataSet.DataSet.SetpointsSet, setpointsSet))
                        {
                            return false;
                        }
                    }                   
                    CDataSet.DataSet.DataFlow = dataFlow;
                    // The SYSTEM entry is created on first use. FIRMWARE stored here is what
                    // CheckCommunicationAccess later parses as "FF?VV".
                    CStringCollection collections = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"];
                    if(collections == null)
                        collections = CDataSet.DataSet.SetpointsSet.Settings.Add("SYSTEM",new CStringCollection());
                    collections.Add("FIRMWARE", currentFirmwareVerion); // current Device firm
                    collections.Add("SOFTWARE", DeviceControl.GetSoftwareVersion());
                    if (CDataSet.DataSet.Device.Initialize(CDataSet.DataSet.SetpointsSet, dataFlow, setpointsSet))
                    {
                        // The screen is switched only after Initialize succeeds. Any exception
                        // gives false without a message.
                        CDeviceContext.DeviceContext.SwitchContextFromMain(deviceContext);
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Virtual property for FirmwareVersionContextTag
        /// </summary>
        public string FirmwareVersionContextTag { get { return m_FirmwareVersionContextTag; } set { m_FirmwareVersionContextTag = value; } }

        /// <summary>
        /// create the deviceContext
        /// </summary>
        /// <param name="deviceID">the id of device being loaded</param>
        /// <param name="firmwareVersion">firmware version of device being loaded</param>
        /// <returns>the created context</returns>
        protected Form CreateDeviceContext(string deviceID, string firmwareVersion)
        {
            try
            {
                // Catalog lookup runs FIRMWARE[deviceID][firmwareVersion] to a context tag, then
                // CONTEXT[tag] to a CLASS and ASSEMBLY. Any missing step throws and yields null.
                m_FirmwareVersionContextTag = (string)((CCollectionBase)((CCollectionBase)Devices["FIRMWARE"])[deviceID])[firmwareVersion];
                CCollectionBase info = (CCollectionBase)((CCollectionBase)Devices["CONTEXT"])[m_FirmwareVersionContextTag];

                // The name is joined as "Class,Assembly" so Type.GetType can find the form in
                // another assembly.
                return (Form)CreateObject(((string)info["CLASS"]) + "," + ((string)info["ASSEMBLY"]));
            }
            catch
            {
            }

            return null;
        }


        /// <summary>
        /// Determines whether the device is supported device
        /// </summary>
        /// <param name="deviceID">the id of the device</param>
        /// <returns>true for successful</returns>
        public bool IsSupportedDevice(int deviceID)
        {
            try
            {
                // A lookup that throws counts as unsupported.
                return ((CCollectionBase)Devices["DEVICES"])[deviceID.ToString()] != null;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Gets the device id
        /// </summary>
        /// <param name="deviceName">the name of device</param>
        /// <param name="LatestFirmwareVersion">the firmware version</param>
        /// <returns>the device id</returns>
        public int GetDeviceID(string deviceName, out string LatestFirmwareVersion)
        {
            try
            {
                CCollectionBase devices = (CCollectionBase)Devices["DEVICES"];
                for (int i = 0; i < devices.Count; i++)
                {
                    CCollectionBase info = (CCollectionBase)devices[i];
                    if (deviceName == (string)info["NAME"])
                    {
                        LatestFirmwareVersion = (string)info["FIRMWARE"];
                        // The first entry whose NAME matches wins. No match gives -1 and a null
                        // firmware.
                        return (int)info["ID"];
                    }
                }
            }
            catch
            {
            }

            LatestFirmwareVersion = null;
            return -1;
        }
        /// <summary>
        /// Gets the device id
        /// </summary>
        /// <param name="deviceName">the name of device</param>
        /// <returns>the device id</returns>
        public int GetDeviceID(string deviceName)
        {
            try
            {
                CCollectionBase devices = (CCollectionBase)Devices["DEVICES"];
                for (int i = 0; i < devices.Count; i++)
                {
                    CCollectionBase info = (CCollectionBase)devices[i];
                    if (deviceName == (string)info["NAME"])
                    {
                        return (int)info["ID"];
                    }
                }
            }
            catch
            {
            }
            return -1;
        }

        /// <summary>
        /// Gets the device DNumber
        /// </summary>
        /// <param name="deviceID">the ID of device</param>
        /// <returns>the DNumber of device</returns>
        public string GetDNumber(string deviceID)
        {
            try
            {
                return (string)((CCollectionBase)((CCollectionBase)Devices["DEVICES"])[deviceID])["DNUMBER"];
            }
            catch
            {
            }

            return "";
        }

        public CCollectionBase GetDeviceSettings(string deviceID)
        {
            try
            {
                return (CCollectionBase)((CCollectionBase)Devices["DEVICES"])[deviceID];
            }
            catch
            {
            }
            return null;
        }
        public string GetDeviceName(string deviceID)
        {
            try
            {
                // This reads the RELAYS domain directly, not the current domain.
                return (string)((CCollectionBase)m_AllDomains["RELAYS"])[deviceID];
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Gets the latest firmware version
        /// </summary>
        /// <param name="deviceID">the ID of device</param>
        /// <returns>the latest firmware version</returns>
        public string GetLatestFirmwareVersion(string deviceID)
        {
            try
            {
                return (string)((CCollectionBase)((CCollectionBase)Devices["DEVICES"])[deviceID])["FIRMWARE"];
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Gets the software version
        /// </summary>
        /// <returns>the software version</returns>
        public string GetSoftwareVersion()
        {
            try
            {
                return (string)((CCollectionBase)Devices["SYSTEM"])["VERSION"];
            }
            catch
            {
            }

            return "";
        }


        /// <summary>
        /// gets the version from setpoints
        /// </summary>
        /// <param name="sps">setpoints</param>
        /// <returns>the version</returns>
        public string GetVersionFromSetpoints(CSetpoints sps)
        {
            string version = "";
            try
            {
                for (CSetpoint sp = sps["VER"]; sp != null; sp = sp.Next)
                {
                    if (sp.Type != "VER") break;
                    // Consecutive VER words are joined as four hex digits each, so 0x0102 and
                    // 0x0003 give "01020003".
                    version += sp.Value.ToString("X4");
                }
            }
            catch
            {
            }

            return version;
        }

        /// <summary>
        /// gets the version from setpoints
        /// </summary>
        /// <param name="deviceID">the ID of device</param>
        /// <param name="sps">setpoints</param>
        /// <returns>the version</returns>
        public string GetVersionFromSetpoints(string deviceID, CSetpoints sps)
        {
            string version = "";
            try
            {
                CSetpoint sp = sps["VER"];
                // Numeric form: the first word 205 gives "02.05", and a following VER word 1307
                // appends ".07", keeping only the last two decimal digits. A missing VER throws,
                // giving "".
                version = (sp.Value / 100).ToString("d2") + "." + (sp.Value % 100).ToString("d2");
                sp = sp.Next;
                if(sp != null && sp.Type == "VER")
                    version += "."+ (sp.Value %100).ToString("d2");
            }
            catch
            {
            }

            return version;
        }
        /// <summary>
        /// Creates the object
        /// </summary>
        /// <param name="objectName">the name of object</param>
        /// <returns>the created object</returns>
        private object CreateObject(string objectName)
        {
            // The true argument makes an unknown type throw instead of returning null.
            return Activator.CreateInstance(Type.GetType(objectName, true));
        }

        /// <summary>
        /// Creates the object 
        /// </summary>
        /// <param name="objectName">the name of object</param>
        /// <param name="assemblyName">the name of assembly</param>
        /// <returns>the created object</returns>
        private object CreateObject(string objectName, string assemblyName)
        {
            // The assembly is loaded by file path with ".dll" added. This returns null if the type
            // name is not found.
            return System.Reflection.Assembly.LoadFrom(assemblyName + ".dll").CreateInstance(objectName);
        }
    }
}
