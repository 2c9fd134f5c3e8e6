using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// The oscillograph recorder setup (OSCSetup: trigger inputs IN, trigger outputs OUT, number of
    /// partitions PART, post-trigger delay DL), and the Trigger and Clear commands of the
    /// connected relay (OSCDownload SET).
    /// </summary>
    public class FormOscSetup : FormSetpointsGroup
    {
        public FormOscSetup()
            : base("OSCSetup", "Setup Oscillograph Recorder", new string[] { "PART", "DL", "IN", "OUT" },
                  new string[] { "Partitions", "Post Trigger Delay (%)", "Trigger Inputs", "Trigger Outputs" })
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            switch (setpoint.ID)
            {
                case "IN":
                    // Trigger inputs are numbered from bit 0 of their word.
                    return CreateInputs(setpoint, caption, true);
                case "OUT":
                    return CreateOutputs(setpoint, caption);
                case "PART":
                    string[] items = new string[setpoint.Max - setpoint.Min + 1];
                    for (int i = 0; i < items.Length; i++)
                    {
                        int count = setpoint.Min + i;
                        items[i] = count.ToString() + (count == 1 ? " Partition" : " Partitions");
                    }
                    return CreateCombo(setpoint, caption, items);
            }
            return CreateEdit(setpoint, caption);
        }

        /// <summary>
        /// Starts a recording on the connected relay (writes 1 to OSCDownload SET); nothing in
        /// file mode.
        /// </summary>
        public static void OSCTrigger()
        {
            CCommDataFlow dataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            // Without a communication data flow there is no connected relay, so nothing is asked
            // or sent.
            if (dataFlow == null) return;
            try
            {
                if (CMessages.ShowQuestionYesNo("Do you really want to trigger the oscillograph?  ", "Oscillograph") != DialogResult.Yes)
                {
                    return;
                }
                dataFlow.Lock = true;
                bool written = dataFlow.Protocol.WriteData(CDataSet.DataSet.SetpointsSet["OSCDownload"]["SET"].Register, 1);
                dataFlow.Lock = false;
                if (written)
                    CMessages.ShowInformationMessage("   Oscillograph was triggered successfully.    ", "Oscillograph");
                else
                    CMessages.ShowErrorMessage(" Failed to trigger the oscillograph.     ");
            }
            catch { }
            dataFlow.Lock = false;
        }

        /// <summary>
        /// Clears the records of the connected relay (writes 2 to OSCDownload SET) once the user
        /// agrees; the status word (two past METER IO, bit 2) tells whether there is any record.
        /// </summary>
        public static void OSCClear()
        {
            CCommDataFlow dataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            if (dataFlow == null) return;
            try
            {
                CSetpoint io = CDataSet.DataSet.SetpointsSet["METER"]["IO"];
                // A negative result means the read failed.
                int status = dataFlow.LoadData(io.Register + 2);
                if (status < 0)
                {
                    CMessages.ShowLoadSetpointsErrorMessage();
                    return;
                }
                if ((status & 4) == 0)
                {
                    CMessages.ShowInformationMessage("No oscillograph record available.    ", "Oscillograph");
                    return;
                }
                if (CMessages.ShowQuestionYesNo("Do you really want to clear all oscillograph records?  ", "Oscillograph") != DialogResult.Yes)
                {
                    return;
                }
                dataFlow.Lock = true;
                bool written = dataFlow.Protocol.WriteData(CDataSet.DataSet.SetpointsSet["OSCDownload"]["SET"].Register, 2);
                dataFlow.Lock = false;
                if (written)
                    CMessages.ShowInformationMessage("  Oscillograph records were cleared successfully.    ", "Oscillograph");
                else
                    CMessages.ShowErrorMessage("  Failed to clear oscillograph records.    ");
            }
            catch { }
            dataFlow.Lock = false;
        }
    }
}
