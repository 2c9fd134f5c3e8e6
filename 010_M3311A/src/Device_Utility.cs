/*
 * Initializes the device: once the communication and access checks pass, it loads the INIT
 * setpoints, adds two STATUS setpoints to them, derives nominal current and frequency, and then
 * notifies listeners.
 */
using Setpoint;
using BasicControls;
using DeviceDataSet;
using System.Windows.Forms;

namespace M3311A
{
    public class Device_Utility : CDevice
    {
        public Device_Utility()
        {
        }
    
        public override bool Initialize(Setpoint.CSetpointsSet spsSet, CDataFlow dataFlow, CSetpointsSet fileSetpointsSet)
        {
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

                CSetpoints spsMainInit = spsSet["INIT"]; //init
                if (dataFlow.LoadData(spsMainInit) == false)
                {
                    return false;
                }

                CSetpoints spsStatus = spsSet["STATUS"]; //status

                // SP and CALIB from STATUS are added to the INIT group.
                spsMainInit.Add("SP", spsStatus["SP"]);
                spsMainInit.Add("CALIB", spsStatus["CALIB"]);

                // Only CT 0 gives 1; any other value, such as 1 or 2, gives 5.
                NominalCurrent = (spsMainInit["CT"].Value == 0 ? 1 : 5);
                // FREQ 0 gives 50; any other value gives 60.
                NominalFrequency = (spsMainInit["FREQ"].Value == 0 ? 50 : 60);


                // Listeners are notified only after loading succeeds, and they receive null event
                // arguments.
                if (OnDeviceInitialized != null)
                {
                    OnDeviceInitialized(this, null);
                }
            }
            catch
            {
                // Any exception, including one thrown by an event handler, becomes a false result.
                return false;
            }

            return true;
        }
    }
}
