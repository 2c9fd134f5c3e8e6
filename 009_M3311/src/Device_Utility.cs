/*
 * Initializes the device by checking the communication code and access level through the data
 * flow, then loading the INIT setpoints, adding STATUS values to them and deriving nominal current
 * and frequency. OnDeviceInitialized fires only after these steps succeed.
 */
using DeviceDataSet;
using Setpoint;

namespace M3311
{
    public class Device_Utility : CDevice
    {
        public Device_Utility()
            : base()
        {

        }

        public override bool Initialize(Setpoint.CSetpointsSet spsSet, DeviceDataSet.CDataFlow dataFlow, CSetpointsSet fileSetpointsSet)
        {
            bool accessChecked = false;
            try
            {
                if (!CheckCommunicationCode(dataFlow))
                {
                    return false;
                }

                if (!CheckAccessLevel(dataFlow))
                {
                    return false;
                }

                accessChecked = true;

                //Load initialization data
                CSetpoints init = spsSet["INIT"];
                if (!dataFlow.LoadData(init))
                {
                    return false;
                }

                CSetpoints status = spsSet["STATUS"];
                // STATUS's SP and CALIB entries are added to the INIT set so they can be read from
                // it.
                init.Add("SP", status["SP"]);
                init.Add("CALIB", status["CALIB"]);
                // A CT value of 0 selects 1; any other value, such as 1, selects 5.
                NominalCurrent = init["CT"].Value == 0 ? 1 : 5;
                // FREQ 0 selects 50; any other value selects 60.
                NominalFrequency = init["FREQ"].Value == 0 ? 50 : 60;

                // Raise event with just the device
                if (OnDeviceInitialized != null)
                {
                    OnDeviceInitialized(this, null);
                }

            }
            catch
            {
                // An exception in any step above, event handlers included, makes the method return
                // false rather than propagate.
                accessChecked = false;
            }

            // True only once both link and access checks pass and nothing after them fails.
            return accessChecked;
        }
    }
}
