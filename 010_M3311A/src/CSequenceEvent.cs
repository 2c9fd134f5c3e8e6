using System.Globalization;
using DeviceDataSet;
using Setpoint;

namespace M3311A
{
    /// <summary>
    /// The other half of CSequenceEvent: one downloaded sequence-of-events record as a row of the
    /// event file.
    /// </summary>
    public partial class CSequenceEvent
    {
        /// <summary>
        /// Overlays SERStruct on the record and adds its row to dataSet under the record's index:
        /// T its time, F the sub-functions whose pickup or timer changed with their new state, IP and
        /// ID the inputs and the changed inputs (inputs 1-6 in bits 8-13, the extended ones from bit
        /// 16, as Inputs shows them), OP and OD the outputs and the changed outputs, M0 the analog
        /// channels (the voltage in volts, the phase currents in amperes) and M1 the values the
        /// template's M1 names (ground voltage, V/Hz, frequency, restraint and differential
        /// currents). Measurements are kept squared, hence the signed square roots.
        /// </summary>
        private unsafe bool ParseEventData(CCollectionBase dataSet, CCollectionBase dataStruct, int index, short[] buffer)
        {
            if (buffer.Length * 2 < sizeof(SERStruct)) return false;
            SERStruct record;
            fixed (short* words = buffer) record = *(SERStruct*)words;

            CCollectionBase row = new CCollectionBase();
            row.Add("T", record.GetDateTimeString());
            CCollectionBase states = new CCollectionBase();
            foreach (CFunction function in CDataSet.DataSet.Device.Functions.SubFunctions)
            {
                int word = function.BitField / 16, bit = 1 << function.BitField % 16;
                if (word >= 5) continue;
                if ((record.timer_status_change[word] & bit) != 0)
                    states.Add(function.Name, (record.timer_status[word] & bit) != 0 ? "Timed Out" : "Timer Reset");
                else if ((record.pickup_status_change[word] & bit) != 0)
                    states.Add(function.Name, (record.pickup_status[word] & bit) != 0 ? "Picked Up" : "Dropped Out");
            }
            row.Add("F", states);
            row.Add("IP", (record.input_status & 0x3F) << 8 | record.input_status_ext << 16);
            row.Add("ID", (record.input_status_change & 0x3F) << 8 | record.input_status_change_ext << 16);
            row.Add("OP", (int)record.output_status);
            row.Add("OD", (int)record.output_status_change);

            CultureInfo invariant = CultureInfo.InvariantCulture;
            string[] m0 = new string[((string[])((CCollectionBase)dataStruct["M0"])[0]).Length];
            for (int i = 0; i < m0.Length; i++)
                m0[i] = i == 0 ? (SignedSqrt((int)record.Vx) / 10).ToString("F1", invariant)
                    : i <= 15 ? (SignedSqrt((int)record.currents[i - 1]) / 100).ToString("F2", invariant) : "";
            double[] values =
            {
                SignedSqrt((int)record.VG) / 10, record.VHZ / 10.0, record.frequcency / 100.0,
                SignedSqrt((int)record.restraint[0]) / 100, SignedSqrt((int)record.restraint[1]) / 100, SignedSqrt((int)record.restraint[2]) / 100,
                SignedSqrt((int)record.differential[0]) / 100, SignedSqrt((int)record.differential[1]) / 100, SignedSqrt((int)record.differential[2]) / 100,
            };
            string[] m1 = new string[((string[])((CCollectionBase)dataStruct["M1"])[0]).Length];
            for (int i = 0; i < m1.Length; i++)
                m1[i] = i < values.Length ? values[i].ToString("F2", invariant) : "";
            row.Add("M0", m0);
            row.Add("M1", m1);
            dataSet.Add(index.ToString(), row);
            return true;
        }
    }
}
