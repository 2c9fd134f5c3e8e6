using DeviceDataSet;

namespace Utility
{
    /// <summary>
    /// Calibration data of the connected relay, through its CALIBRATION group: the EEPROM address
    /// register (ADDRESS, whose range is the calibration block) and the data register (DATA).
    /// </summary>
    public class CCalibration : CCalibrationRestore
    {
        public CCalibration() : base(CDataSet.DataSet.SetpointsSet["CALIBRATION"]) { }
    }
}
