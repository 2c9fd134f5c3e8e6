/*
 * Base class for a device model: identity and rating fields, channel and function collections,
 * access control, and a keyed data store. Its virtual methods drive the device through a
 * CDataFlow. Initialize loads the "INIT" setpoints, the access checks load the access setpoints
 * and pass passwords to CAccessControl, and settings text or files become setpoint sets through
 * CArchive. Most failures, including exceptions, come back as false or null.
 */
using System;
using System.Text;

namespace DeviceDataSet
{
    using Setpoint;

    public abstract class CDeviceBase
    {

        // Access control level
        public CAccessControl AccessControl;

        public DeviceEvent OnUpdataeDeviceData;
        public DeviceEvent OnDeviceInitialized;

        public Int32 DeviceID;
        public string DeviceName;
        public string Version;
        public string FirmwareVersion;
        public Int32 DeviceSerialNumber;

        public Int32 NominalFrequency;
        public Int32 NominalCurrent;
        public Int32 NominalVoltage;
        public Boolean PhaseRotationIsABC;
        public Int32 SamplingRate;

        public String[] SetpointsNameArrayForFileSave;
        // Alternate setpoints names shown when saving a settings file
        
        
        public object Tag;

        public String DeviceLabel = "";

        public CCollection<CAnalogChannel> AnalogChannels;
        public CCollection<CDigitalChannel> InputChannels;
        public CCollection<CDigitalChannel> OutputChannels;

        public CFunctions Functions;
        public CCollection<CPhasorVector> PhasorVectors;

        public CCollectionBase Config;


        public CCollectionBase DataCollection;
        public object this[string key]
        {
            get { return DataCollection[key]; }
            set { DataCollection[key] = value; }
        }

        public CDeviceBase()
        {
            AnalogChannels = new CCollection<CAnalogChannel>();
            InputChannels = new CCollection<CDigitalChannel>();
            OutputChannels = new CCollection<CDigitalChannel>();
            Functions = new CFunctions();
            DataCollection = new CCollectionBase();
            PhasorVectors = new CCollection<CPhasorVector>();

            AccessControl = new CAccessControl();
            Config = new CCollectionBase();
        }

        public virtual bool Initialize(CSetpointsSet spsSet, CDataFlow dataFlow)
        {
            return Initialize(spsSet, dataFlow, null);
        }

        /// <summary>
        /// Returns the result of loading the INIT setpoints through dataFlow, and false if anything
        /// throws.
        /// </summary>
        public virtual bool Initialize(CSetpointsSet spsSet, CDataFlow dataFlow, CSetpointsSet fileSetpointsSet)
        {
            try
            {
                return dataFlow.LoadData(spsSet["INIT"]);
            }
            catch { }
            
            return false;
        }

        /// <summary>
        /// Takes both access collections from the global CDataSet instance. Any exception,
        /// including one from an instance that was never created, gives false.
        /// </summary>
        public virtual bool CheckCommunicationCode(CDataFlow dataFlow)
        {
            try
            {
                CSetpoints comAccess = CDataSet.DataSet.SetpointsSet["COMACCESS"];
                CSetpoints access = CDataSet.DataSet.SetpointsSet["ACCESS"];
                return AccessControl.CheckCommunicationAccess(dataFlow, comAccess, access);
            }
            catch { }

            return false;
        }
        
        public virtual bool CheckAccessLevel(CDataFlow dataFlow)
        {
            try
            {
                CSetpoints access = CDataSet.DataSet.SetpointsSet["ACCESS"];
                // The access setpoints are loaded from the device first, and a failed load ends
                // the check with false.
                if (!dataFlow.LoadData(access)) return false;


                // The firmware text is read as two-digit numbers at positions 0–1 and 3–4, so
                // "02.08" gives major 2 and minor 8. A string that is too short or not numeric
                // throws, and the result is false.
                String firmware = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"];
                string firmware1 = firmware.Substring(0, 2);
                string firmware2 = firmware.Substring(3, 2);

                // Extended passwords are used when EXTPASSENAREAD is nonzero and the firmware is
                // at least 2.08 for device 205, or at least 1.10 for device 179. Every other case
                // checks the three numeric passwords, so "01.09" on device 179 uses the numeric
                // ones.
                if (((DeviceID == 205) && ((Convert.ToInt16(firmware1) > 2) || ((Convert.ToInt16(firmware1) == 2) && (Convert.ToInt16(firmware2) >= 8))) && (access["EXTPASSENAREAD"].Value != 0))
                    || ((DeviceID == 179) && ((Convert.ToInt16(firmware1) > 1) || ((Convert.ToInt16(firmware1) == 1) && (Convert.ToInt16(firmware2) >= 10))) && (access["EXTPASSENAREAD"].Value != 0)))
                {
                    int[] data = new int[10];
                    int[] data1 = new int[10];
                    int[] data2 = new int[10];

                    // Each extended password fills ten registers starting at its own register.
                    dataFlow.LoadData(access["PASS4"].Register, data, 0, 10);
                    dataFlow.LoadData(access["PASS5"].Register, data1, 0, 10);
                    dataFlow.LoadData(access["PASS6"].Register, data2, 0, 10);
                    String text1 = CDeviceBase.inttoStr(data, 0);
                    String text2 = CDeviceBase.inttoStr(data1, 0);
                    String text3 = CDeviceBase.inttoStr(data2, 0);

                    AccessControl.AccessExtPasswords = new string[] { text1, text2, text3 };
                    return AccessControl.CheckExtAccessLevel(dataFlow);
                }
                else
                {
                    AccessControl.AccessPasswords = new int[] { access["PASS1"].Value, access["PASS2"].Value, access["PASS3"].Value };
                    return AccessControl.CheckAccessLevel(dataFlow);
                }    
            }
            catch { }

            return false;
        }
        /// <summary>
        /// Takes the low 16 bits of ten values from start onward, so intbuffer needs at least start
        /// + 10 entries. Each value's two bytes are put high byte first, disallowed bytes are
        /// masked, and the text ends at the first zero byte. On a little-endian machine, 0x4142
        /// gives "AB".
        /// </summary>
        public static string inttoStr(int[] intbuffer, int start)
        {
            string str = "";

            short[] shortbuffer = new short[10];
            byte[] passwordbytes = new byte[20];

            for (int i = start; i < (start + 10); i++)
            {
                shortbuffer[i - start] = (short)intbuffer[i];
            }
            //Copy the 20 bytes space of the shortbuffer to passwordbytes
            Buffer.BlockCopy(shortbuffer, 0, passwordbytes, 0, 20);
            //Convert the data sequence in terms of the ethernet communication
            for (int i = 0; i < passwordbytes.Length; i++)
            {
                if (i % 2 != 0)
                {
                    byte by = 0;
                    by = passwordbytes[i - 1];
                    passwordbytes[i - 1] = passwordbytes[i];
                    passwordbytes[i] = by;
                }
            }
            //Replace control characters, backslash and bytes above 125 with '.'
            for (int i = 0; i < 20; i++)
            {
                // Bytes 1–31, 92 and 126–255 become '.' (46). Zero bytes are kept so they can mark
                // the end.
                if ((passwordbytes[i] > 0 && passwordbytes[i] < 32) || passwordbytes[i] == 92 || passwordbytes[i] > 125)
                    passwordbytes[i] = 46;
            }
            // Convert bytes to string and cut it at the first 0x00
            str = System.Text.Encoding.ASCII.GetString(passwordbytes, 0, 20);
            if (str.Contains("\0"))
            {
                str = str.Substring(0, str.IndexOf("\0"));
            }
            return str;
        }
        /// <summary>
        /// Returns null here, and subclasses build their own set.
        /// </summary>
        public virtual CSetpointsSet CreateSetpointsSet()
        {
            return null;
        }
        // Create the setpoints set from a setpoints text stream
        public virtual CSetpointsSet CreateSetpointsSetFromString(string text)
        {
            // The new set takes the device ID as its ID. A failed parse or any exception returns
            // null.
            try
            {
                CSetpointsSet set = new CSetpointsSet();

                set.ID = DeviceID.ToString();

                if (CArchive.LoadSetpointsSetFromString(set, text))
                    return set;
            }
            catch { }

            return null;
        }

        public virtual CSetpointsSet CreateSetpointsSetFromFile(string fileName)
        {
            try
            {
                CSetpointsSet set = new CSetpointsSet();

                set.ID = DeviceID.ToString();

                if (CArchive.LoadSetpointsSet(set, fileName))
                    return set;
            }
            catch { }

            return null;
        }

        /// <summary>
        /// For each collection and setpoint in localSet, finds the same ID in spsSet and loads its
        /// value through LoadFromDevice. A missing collection or setpoint goes to the matching
        /// On_QueryUndefined hook, and a false answer stops with false. The default hooks return
        /// true, so missing entries are skipped and the copy continues.
        /// </summary>
        public virtual bool LoadValueFromSetpointsSet(CSetpointsSet localSet, CSetpointsSet spsSet)
        {
            CSetpoints setpoints, setpoints1;
            CSetpoint setpoint, setpoint1;

            for (int i = 0; i < localSet.Count; i++)
            {
                setpoints = localSet[i];
                setpoints1 = spsSet[setpoints.ID];

                if (setpoints1 == null)
                {
                    if (!On_QueryUndefinedSetpoints(spsSet, setpoints.ID))
                        return false;
                }
                else
                {
                    for (int j = 0; j < setpoints.Count; j++)
                    {
                        setpoint = setpoints[j];
                        setpoint1 = setpoints1[setpoint.ID];

                        if (setpoint1 == null)
                        {
                            if (!On_QueryUndefinedSetpoint(setpoints1, setpoint.ID))
                                return false;
                        }
                        else
                        {
                            setpoint.LoadFromDevice(setpoint1.Value);

                            // The alternate setpoint is selected by name only when the local
                            // setpoint has a setpoints list and the source has an alternate name.
                            if (setpoint.Setpoints != null && setpoint1.AlternateName != null)
                                setpoint.SelectAlternateSetpoint(setpoint1.AlternateName, false);
                        }
                    }
                }
            }

            return true;
        }

        public virtual string[] GetAlterSetpointString(CSetpointsSet spsSet) { return null; }

        /// <summary>
        /// These hooks accept by default, and subclasses override them to veto.
        /// </summary>
        public virtual bool On_VerifyAfterLoadValue(CSetpoints sps) { return true; }
        public virtual bool On_VerifyBeforeSaveValue(CSetpoints sps) { return true; }
        public virtual bool On_QueryUndefinedSetpoint(CSetpoints sps, string id) { return true; }
        public virtual bool On_QueryUndefinedSetpoints(CSetpointsSet spsSet, string id) { return true; }


        //                             Functions Definition
        public virtual void GenerateFunctions(string strDeviceFirmware, int iVersion, String strSubfolder, Int64 purchasedfunctions) { }
        /// <summary>
        /// Returns a one-element array holding null here.
        /// </summary>
        public virtual String[] GetCompleteFunctionList() { return new String[1]; }
    }
}
