/*
 * Initializes the device once the communication-code and access-level checks pass. It loads the
 * INIT setpoints, adds the SP and CALIB entries from STATUS to them, derives the nominal current
 * and frequency, and raises OnDeviceInitialized.
 */
using Setpoint;
using DeviceDataSet;

namespace M3310
{
    public class Device_Utility : CDevice
    {
        public Device_Utility() : base() { }

        #region IDevice 成员

        public override bool Initialize(CSetpointsSet spsSet, CDataFlow dataFlow, CSetpointsSet fileSetpointsSet)
        {
            try
            {
                // Either check failing stops initialization before any data is loaded.
                if (!CheckCommunicationCode(dataFlow)) { return false; }
                if (!CheckAccessLevel(dataFlow)) { return false; }

                //copy data
                CSetpoints sps = spsSet["INIT"];
                if (!dataFlow.LoadData(sps)) { return false; }

                CSetpoints temp = spsSet["STATUS"];
                sps.Add("SP", temp["SP"]);
                sps.Add("CALIB", temp["CALIB"]);

                // A CT value of 0 gives a nominal current of 1 and any other value gives 5; a FREQ
                // value of 0 gives 50 and any other value gives 60.
                NominalCurrent = (sps["CT"].Value == 0) ? 1 : 5;
                NominalFrequency = (sps["FREQ"].Value == 0) ? 50 : 60;

                if (OnDeviceInitialized != null)
                {
                    OnDeviceInitialized(this, null);
                }
            }
            catch
            {
                // Any exception, such as a missing setpoint key, makes initialization report
                // failure.
                return false;
            }
            return true;
        }

        #endregion
    }
}
