/*
 * Downloads event records from a relay over the communication data flow, saves them to a file,
 * shows them, and clears the records on the relay. CSequenceEvent and CThroughFault take the same
 * path. Retrieve reads the record count from a setpoint register and loads a record template from
 * an embedded resource. It then runs RetrieveEvents inside a DialogWorker progress dialog, asks
 * for a file name, saves the collection and opens a viewer. RetrieveEvents holds the data flow's
 * Lock and writes 1 to the OSCDownload LOCK register while it reads the records one at a time and
 * passes each to ParseEventData. The static clear methods ask the user to confirm, write 1 to the
 * CLEAR register and reset LastDownloadFileName; Retrieve must run before RetrieveEvents because
 * it sets the fields RetrieveEvents reads.
 */
namespace M3311A
{
    using Setpoint;
    using System;
    using System.Threading;
    using Utility;
    using DeviceDataSet;
    using Communication;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using M3311A.Resources;

    /// <summary>
    /// Retrieves and stores a sequence of events from relay.
    /// </summary>
    /// <remarks>
    /// Contain all knowledge about sequence of events and how to retrieve.
    /// </remarks>
    public partial class CSequenceEvent
    {
        /// <summary>
        /// Taken from the shared data set when the object is built. It is null when the data flow
        /// is not a CCommDataFlow, and Retrieve then returns at once.
        /// </summary>
        private CCommDataFlow m_DataFlow = null;
        /// <summary>
        /// Set by Retrieve to the SERDownload setpoints. RetrieveEvents reads the SIZE, INDEX and
        /// DATA registers through it, so Retrieve has to run first.
        /// </summary>
        private CSetpoints m_Setpoints;
        /// <summary>
        /// Record count read from the NUM register in Retrieve. It bounds the download loop and is
        /// the divisor for the progress percentage.
        /// </summary>
        private int m_TotalEvents;
        /// <summary>
        /// Built from the SER template on each Retrieve. RetrieveEvents fills it record by record,
        /// and the whole collection is what gets saved to the file.
        /// </summary>
        private CCollectionBase m_Events;

        // Methods
        public CSequenceEvent()
        {
            m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
        }


        /// <summary>
        /// Clears every sequence of events record on the relay after the user confirms. A count of
        /// zero or below from the NUM register is reported as no records, and nothing is written.
        /// All exceptions are swallowed, so the caller learns the outcome only from the message
        /// boxes.
        /// </summary>
        public static void ClearEvents()
        {
            CCommDataFlow df = CDataSet.DataSet.DataFlow as CCommDataFlow;
            try
            {
                if (df == null)
                    return;

                // Lock is raised only around each register access and dropped before any message
                // box, so the data flow is not held while the dialog waits for the user.
                df.Lock = true;
                int totalEvents = df.Protocol.ReadData(CDataSet.DataSet.SetpointsSet["SERDownload"]["NUM"].Register);
                df.Lock = false;
                if (totalEvents <= 0)
                {
                    CMessages.ShowInformationMessage(" No sequence of events record available.  ", "Sequence of Events" );
                    return;

                }
                if (CMessages.ShowQuestionYesNo("Do you really want to clear all sequence of events records?  ", "Sequence of Events") != DialogResult.Yes)
                {
                    return;
                }
                df.Lock = true;
                CSetpoints setpoints = CDataSet.DataSet.SetpointsSet["SERDownload"];
                if (df.Protocol.WriteData(setpoints["CLEAR"].Register, 1))
                {
                    df.Lock = false;
                    // Once the records are cleared, the name of the last downloaded file is
                    // forgotten.
                    LastDownloadFileName = null;
                    CMessages.ShowInformationMessage("All sequence of events records cleared successfully.  ",
                                                        "Sequence of Events");
                }
                else
                {
                    df.Lock = false;
                    CMessages.ShowErrorMessage("   Failed to clear all sequence of events records.    ");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by all instances. It is set only after a successful save in Retrieve and reset to
        /// null by ClearEvents.
        /// </summary>
        public static string LastDownloadFileName = null;

        /// <summary>
        /// Downloads all records and then saves them. A negative count means the read failed and
        /// shows an error; zero shows an information message instead. Any exception in any step is
        /// swallowed with no message.
        /// </summary>
        public void Retrieve()
        {

            try
            {
                if (m_DataFlow == null)
                    return;
                
                m_Setpoints = CDataSet.DataSet.SetpointsSet["SERDownload"];
            
                m_DataFlow.Lock = true;
            
                m_TotalEvents = m_DataFlow.Protocol.ReadData(m_Setpoints["NUM"].Register);

                m_DataFlow.Lock = false;
            
                if (m_TotalEvents < 0)
                {
                    CMessages.ShowErrorMessage(" Cannot read sequence of events record from the relay.   " );
                    return;
                }
            
                if (m_TotalEvents == 0)
                {
                    CMessages.ShowInformationMessage(" No sequence of events record available.  ", "Sequence of Events" );
                    return;
                }

              
                // A new collection on each call, so rows from an earlier download are not carried
                // into this one.
                m_Events = new CCollectionBase();
                // The record template comes from an embedded resource keyed by the M-3311A's ID,
                // which the M-3311B shares; the file written later carries the device's own ID.
                CArchive.LoadObjectsFromString(Resource.SER_M3311A, m_Events, "SER", 
                    "179");
                this.InitializeCollection(m_Events);


                // RetrieveEvents runs as the worker's download delegate. Abort reports a failure,
                // Cancel returns quietly, and any other result goes on to the save dialog.
                DialogWorker worker = new DialogWorker();
                worker.OnWorking += new DialogWorker.Delegate_Download(this.RetrieveEvents);
                DialogResult res = worker.ShowDialog();

                if (res == DialogResult.Abort)
                {
                    // ERROR
                    CMessages.ShowErrorMessage(" Failed to download sequence of events records.    " );
                    return;

                }
                if (res == DialogResult.Cancel)
                {
                    return;
                }
                
                SaveFileDialog dlg = new SaveFileDialog();

                dlg.ShowHelp = true;
                dlg.AddExtension = true;
               
                dlg.Filter = "Sequence of events files (*.evt)|*.evt|All files (*.*)|*.*";
                dlg.FilterIndex = 0;
                dlg.RestoreDirectory = true;
               
               
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                // The name is recorded once the save is written. ClearEvents resets it.
                if (!CArchive.SaveObjects(dlg.FileName, m_Events, "SER", CDataSet.DataSet.Device.DeviceID.ToString()))
                {
                    CMessages.ShowErrorMessage(" Failed to save the sequence of events records.    ");
                    return;
                }
                LastDownloadFileName = dlg.FileName;

                // The viewer opens modally over the main form, and only after the file has been
                // written.
                FormSERView view = new FormSERView();
                view.ShowDialog(CDeviceContext.DeviceContext.MainForm);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Adds device identity to the SYSTEM node. FIRMWARE is DNUMBER followed by the FIRMWARE
        /// text, and USER and USER1 come from USER1 and USER2, with a null USER2 stored as an empty
        /// string. It then stores parallel name and unit arrays under STRUCT/M0, in the same order
        /// as the device's AnalogChannels. It returns false if any lookup or cast throws.
        /// </summary>
        private bool InitializeCollection(CCollectionBase events)
        {
            try
            {
                CStringCollection settings = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"];
                CCollectionBase system = (CCollectionBase)events["SYSTEM"];
                system.Add("FIRMWARE", settings["DNUMBER"] + settings["FIRMWARE"]);
                system.Add("SOFTWARE", settings["SOFTWARE"]);
                system.Add("SN", settings["SN"]);
                system.Add("USER", settings["USER1"]);
                system.Add("USER1", settings["USER2"] ?? "");
                    
               

                CCollectionBase cols = (CCollectionBase)(((CCollectionBase)events["STRUCT"])["M0"]);
                CCollection<CAnalogChannel> ai = CDataSet.DataSet.Device.AnalogChannels;
                string[] name = new string[ai.Count];
                string[] unit = new string[ai.Count];
                for (int i = 0; i < ai.Count; i++)
                {
                    name[i] = ai[i].Name;
                    unit[i] = ai[i].Unit;

                }
                cols.Add("NAME", name);
                cols.Add("UNIT", unit);
                return true;
            }
            catch
            {
                
            }
            return false;
        }

        /// <summary>
        /// Work delegate run by DialogWorker. It returns true only when all m_TotalEvents records
        /// were read and parsed. It returns false on cancel, on a parse failure or on any
        /// exception, and rows parsed before the stop stay in DATA.
        /// </summary>
        private bool RetrieveEvents(DialogWorker sender, object args)
        {
            bool ret = true;

            // The data flow Lock and then the relay's LOCK register are raised here. Both are
            // released after the catch in reverse order, so they are released on success and on
            // failure alike.
            m_DataFlow.Lock = true;

            CProtocol protocol = m_DataFlow.Protocol;

            CSetpoint setpoint = CDataSet.DataSet.SetpointsSet["OSCDownload"]["LOCK"];
            protocol.WriteData(setpoint.Register, 1);
            // With EnableException set, protocol failures throw. The retry loop below relies on
            // this to notice a failed block read.
            protocol.EnableException = true;

            try
            {
                CCollectionBase dataSet = (CCollectionBase)m_Events["DATA"];
                CCollectionBase dataStruct = (CCollectionBase)m_Events["STRUCT"];

                CSetpoint sIndex = m_Setpoints["INDEX"];
                CSetpoint sBlock = m_Setpoints["DATA"];
                

                int length = protocol.ReadData(m_Setpoints["SIZE"].Register);
                // The relay reports the block size in 16-bit words. Only 1 to 2048 is accepted,
                // and anything else fails the whole download before a single record is read; the
                // catch below then clears the lock register as after any other failure.
                if (length < 1 || length > 2048)    // error, invalid block size
                {
                    throw new System.IO.InvalidDataException("Invalid block size " + length);
                }

                // DON"T USE int AS BLOCK SIZE HERE, USE short.
                short[] buffer = new short[length];
                // The index register is set to 0 once, before the loop. Every pass then reads the
                // DATA block with the same call.
                protocol.WriteData(sIndex.Register, 0);

                for (int i = 0; i < m_TotalEvents; i++)
                {
                    // UPDATE PROGRESS
                    if (sender != null)
                    {
                        if (sender.IsCancelling)
                        {
                            ret = false;
                            break;
                        }
                        // Integer percentage of the records started so far. With 3 records, pass 1
                        // shows 33 and pass 3 shows 100.
                        sender.Percentage = ((i + 1) * 100) / m_TotalEvents;
                        sender.Message = "Downloading record: " + (i + 1).ToString() + " of " + m_TotalEvents.ToString();
                    }

                    int counter = 0;

                    // Each record gets up to three read attempts. A successful read sets the
                    // counter to 3 so that the loop ends; the third failure ends the download.
                    while (counter < 3)
                    {
                        try
                        {
                            protocol.ReadBlock(sBlock.Register, buffer, length);
                            counter = 3;
                        }
                        catch (Exception)
                        {
                            // The rethrown exception reaches the outer catch, which returns false
                            // and skips the remaining records.
                            if (++counter == 3) throw;
                        }
                    }
                
                    if (!ParseEventData(dataSet, dataStruct, i, buffer))
                    {
                        ret = false;
                        break;
                    }
                }
            }
            catch
            {
                // Flood of exceptions
                ret = false;
            }

            // Exceptions are turned off before the LOCK register is cleared, so a failure in that
            // final write no longer throws.
            protocol.EnableException = false;
            protocol.WriteData(setpoint.Register, 0);

            m_DataFlow.Lock = false;

            return ret;
        }

        /// <summary>
        /// Square root of the magnitude, keeping the sign: -16 gives -4 and 9 gives 3.
        /// </summary>
        private double SignedSqrt(int value)
        {
            double val = Math.Sqrt(Math.Abs(value));
            if (value >= 0)
                return val;
            return -val;
        }


        /// <summary>
        /// Pack = 1 puts the fields back to back with no padding, so the struct can be laid over
        /// the raw record words. The fixed arrays require the unsafe context.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        unsafe private struct SERStruct
        {
            public ushort SN;
            public uint Vx;
            public uint VG;
            public ushort VHZ;
            public ushort frequcency;

            // instantaneous measurements.
            public fixed uint currents[15];      // 60|1
            public fixed uint restraint[3];     // 12|1
            public fixed uint differential[3];                 // 12|1
            public fixed uint H245_differential[9];
            
            public fixed int GD_diff[3];
            
            public fixed ushort Thermal_currents[3];

            public Byte IRIGB_Control;			// 0 -> No IRIGB on unit;  1 -> IRIGB on unit	
            public Byte IRIGB_Active;			// 0 -> Not available;  1 -> Active

            public Byte Days_of_Year_High;        // This byte holds high 2 bits of 10 bit Days of year
            public Byte Days_of_Year_Low;          // This byte holds low 8 bits of 10 bit Days of year
            public Byte MS_1000s;                    // time stamp
            public Byte MS_10s_100s;
            public Byte Second;
            public Byte Minute;
            public Byte Hour;
            public Byte Day;
            public Byte Date;
            public Byte Month;
            public Byte Year;
              
            public fixed ushort pickup_status[5];//10|1
            public fixed ushort timer_status[5];//10|1
            public ushort output_status;
            public Byte input_status;

            /* See lower 7 bits */
            public ushort input_status_ext;//2|1

            public ushort output_status_change;
            public Byte input_status_change;

            /* See lower 7 bits */
            public ushort input_status_change_ext;//2|1

            public fixed ushort pickup_status_change[5];//10|1
            public fixed ushort timer_status_change[5];//10|1

            public Byte fill_byte;

            /// <summary>
            /// Every byte is printed in hex, so BCD bytes read as decimal digits. Year 0x23 (35,
            /// not above 128) gives 8192 | 35 = 0x2023, printed "2023". Year 0x99 (153) gives
            /// 0x1900 | 0x99 = 0x1999, printed "1999". For milliseconds, MS_10s_100s 0x45 and
            /// MS_1000s 0x06 combine to 0x456, printed "456".
            /// </summary>
            public String GetDateTimeString()
            {
                int _Year = ((Year > 128) ? 6400 : 8192) | Year;
                int _Month = 0xFF & Month;
                int _Date = 0xFF & Date;
                int _Minute = 0xFF & Minute;
                int _Hour = 0xFF & Hour;
                int _Second = 0xFF & Second;
                int _MilliSecond = ((0xF & MS_1000s) | ((0xFF & MS_10s_100s) << 4));
                return _Month.ToString("X2") + "/" + _Date.ToString("X2") + "/" + _Year.ToString("X4") + ", " +
                                        _Hour.ToString("X2") + ":" +
                                        _Minute.ToString("X2") + ":" +
                                        _Second.ToString("X2") + "." +
                                        _MilliSecond.ToString("X3");
            }
        }

    }


    /// <summary>
    /// Retrieves and stores a through fault event from relay.
    /// </summary>
    /// <remarks>
    /// Contain all knowledge about through fault events and how to retrieve.
    /// </remarks>
    public class CThroughFault
    {
        /// <summary>
        /// Taken from the shared data set at construction. When it is null, Retrieve returns
        /// without doing anything.
        /// </summary>
        private CCommDataFlow m_DataFlow = null;
        /// <summary>
        /// Set by Retrieve to the TFDownload setpoints. RetrieveEvents and ParseEventData read the
        /// INDEX, DATA and DATE registers through it.
        /// </summary>
        private CSetpoints m_Setpoints;
        /// <summary>
        /// Count read from the TOTAL register in Retrieve. It bounds the download loop.
        /// </summary>
        private int m_TotalEvents;
        private CCollectionBase m_Events;

        // Methods
        public CThroughFault()
        {
            m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
        }

        /// <summary>
        /// Shared by all instances. It is set after a successful save and reset to null by Clear.
        /// </summary>
        public static string LastDownloadFileName = null;

        /// <summary>
        /// Clears the through fault records after the user confirms. The count is read through
        /// LoadData, and only a count of exactly zero is reported as no records. Exceptions are
        /// swallowed.
        /// </summary>
        public static void Clear()
        {
            CCommDataFlow df = CDataSet.DataSet.DataFlow as CCommDataFlow;
            try
            {
                if (df == null)
                    return;

                int totalEvents = df.LoadData(CDataSet.DataSet.SetpointsSet["TFDownload"]["TOTAL"].Register);
                if (totalEvents == 0)
                {
                    CMessages.ShowInformationMessage(" No through fault record available.  ", "Through Fault");
                    return;

                }
                if (CMessages.ShowQuestionYesNo("Do you really want to clear all through fault records?  ", "Through Fault") != DialogResult.Yes)
                {
                    return;
                }
                df.Lock = true;
                CSetpoints setpoints = CDataSet.DataSet.SetpointsSet["TFDownload"];
                if (df.Protocol.WriteData(setpoints["CLEAR"].Register, 1))
                {
                    LastDownloadFileName = null;
                    CMessages.ShowInformationMessage("All records were cleared successfully.  ",
                                                        "Through Fault");
                }
                else
                {
                    CMessages.ShowErrorMessage("   Failed to clear all records.    ");
                }
            }
            catch
            {
            }
            // This sits after the try, so it still runs when the write or a message box throws. It
            // does not run after the early returns inside the try.
            df.Lock = false;
        }

        /// <summary>
        /// Downloads, saves and displays the through fault records. The data flow Lock is held from
        /// the count read through the worker dialog, and it is released on each early return. Zero
        /// records shows an information message; a negative count shows a failure message. Any
        /// exception is swallowed.
        /// </summary>
        public void Retrieve()
        {

            try
            {
                if (m_DataFlow == null)
                    return;

                m_Setpoints = CDataSet.DataSet.SetpointsSet["TFDownload"];

                m_DataFlow.Lock = true;
                
                m_TotalEvents = m_DataFlow.Protocol.ReadData(m_Setpoints["TOTAL"].Register);

                if (m_TotalEvents == 0)
                {
                    CMessages.ShowInformationMessage(" No through fault record available.  ", "Through Fault");
                    m_DataFlow.Lock = false;
                    return;

                }

                if (m_TotalEvents < 0)
                {
                    CMessages.ShowInformationMessage("  Failed to download  the through fault records.  ", "Through Fault");
                    m_DataFlow.Lock = false;
                    return;
                }

               
                m_Events = new CCollectionBase();
                CArchive.LoadObjectsFromString(Resource.TF_M3311A, m_Events, "THROUGHFAULT", 
                    "179");

                DialogWorker worker = new DialogWorker();
                worker.OnWorking += new DialogWorker.Delegate_Download(this.RetrieveEvents);
                DialogResult res = worker.ShowDialog();

                // Released before the dialog result is checked, so the Lock is dropped on every
                // outcome of the dialog.
                m_DataFlow.Lock = false;

                if (res == DialogResult.Abort)
                {
                    // ERROR
                    CMessages.ShowErrorMessage(" Failed to download the through fault records.    ");
                    return;
                }
                else if (res == DialogResult.Cancel)
                {
                    return;
                }
                
                SaveFileDialog dlg = new SaveFileDialog();

                dlg.ShowHelp = true;
                dlg.AddExtension = true;
                dlg.Filter = "Through fault files (*.tfe)|*.tfe|All files (*.*)|*.*";
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                if (!CArchive.SaveObjects(dlg.FileName, m_Events, "THROUGHFAULT", 
                    CDataSet.DataSet.Device.DeviceID.ToString()))
                {
                    CMessages.ShowErrorMessage(" Failed to save the through fault records.    ");
                    return;
                }
                LastDownloadFileName = dlg.FileName;

                FormTFView view = new FormTFView();
                view.ShowDialog(CDeviceContext.DeviceContext.MainForm);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Work delegate run by DialogWorker. For each record it writes the index i to INDEX and
        /// then reads 22 values from DATA. It returns false on cancel, on a parse failure or on any
        /// exception, and the LOCK register is then cleared either way.
        /// </summary>
        private bool RetrieveEvents(DialogWorker sender, object args)
        {
            
            CProtocol protocol = m_DataFlow.Protocol;
            m_DataFlow.Lock = true;

            protocol.EnableException = true;

            CSetpoint setpoint = CDataSet.DataSet.SetpointsSet["OSCDownload"]["LOCK"];
            bool ret = true;

            try
            {
                // Here the LOCK write is inside the try, so a failure in it goes to the catch and
                // the clearing write below still runs.
                m_DataFlow.Protocol.WriteData(setpoint.Register, 1);
                CCollectionBase dataSet = (CCollectionBase)m_Events["DATA"];
                CCollectionBase dataStruct = (CCollectionBase)m_Events["STRUCT"];

                CSetpoint sIndex = m_Setpoints["INDEX"];
                CSetpoint sBlock = m_Setpoints["DATA"];
                
                // The packed SERStruct is 8+4+4+2+2+24 = 44 bytes, which is 22 16-bit words,
                // matching the 22 values read for each record.
                int length = 22;

                int[] buffer = new int[length];
              

                for (int i = 0; i < m_TotalEvents; i++)
                {
                    // UPDATE PROGRESS
                    if (sender != null)
                    {
                        if (sender.IsCancelling)
                        {
                                ret= false;
                                break;
                        }
                        sender.Percentage = ((i + 1) * 100) / m_TotalEvents;
                        sender.Message = "Downloading the record: " + (i + 1).ToString() + " of " + m_TotalEvents.ToString();
                    }

                    protocol.WriteData(sIndex.Register, i);
                    protocol.ReadData(sBlock.Register, buffer, length);

                    if (!ParseEventData(dataSet, dataStruct, i, buffer))
                    {
                        ret = false;
                        break;
                    }
                   
                }
            }
            catch
            {
                ret = false;       // Flood of exceptions
            }
            // TRY TO CLEAR LOCK;
            m_DataFlow.Protocol.WriteData(setpoint.Register, 0);
            
            m_DataFlow.Protocol.EnableException = false;
            m_DataFlow.Lock = false;

            return ret;
        }

        /// <summary>
        /// The relay date is read from the buffer at the offset of the DATE register from the DATA
        /// register, spanning 12 values. The buffer is then converted to words and read through
        /// SERStruct. Duration in ms is raw/4*1000/nominal frequency: raw 240 at 60 Hz gives 1000.
        /// Max is sqrt(Imax)/100: Imax 250000 gives 5.00. Average is through_current/16384/1000.
        /// Any exception returns false, which stops the download.
        /// </summary>
        unsafe private bool ParseEventData(CCollectionBase dataSet, CCollectionBase dataStruct, int index, int[] buffer)
        {
            try
            {
                CDeviceDateTime tf_time = new CDeviceDateTime();
                tf_time.CreateFromStringDate_DD_MMM_YYYY(buffer, 
                    m_Setpoints["DATE"].Register - m_Setpoints["DATA"].Register, 12);

                short[] sbuffer = CSetpointUtility.ConvertIntArrayToWordArray(buffer, 0, buffer.Length);
                fixed (short* sbuf = sbuffer)
                {
                    SERStruct* through_fault = (SERStruct*)sbuf;

                    double duration = ((double)(through_fault->duration)) / 4.0 * 1000 / CDataSet.DataSet.Device.NominalFrequency;
                    double max = Math.Sqrt(through_fault->Imax) / 100.0;
                    double avg = (double)((double)(through_fault->through_current) / 16384.0) / 1000.0;
                    
                    // The stored time T is the relay date moved back by the duration. A 1000 ms
                    // event stamped 12:00:01 is listed at 12:00:00.
                    DateTime dt = tf_time.DateTime.AddMilliseconds(-duration);

                    CCollectionBase row = new CCollectionBase(5);
                    row.Add("SN", through_fault->sn.ToString());
                    row.Add("T", CDeviceDateTime.ToLongString(dt));
                    row.Add("D", duration.ToString("F0"));
                    row.Add("I", avg.ToString("F2"));
                    row.Add("M", max.ToString("F2"));

                    // Rows are keyed by the record's zero-based index, so record 0 is stored under
                    // "0".
                    dataSet.Add(index.ToString(), row);
                }
                return true;
            }
            catch
            {
                // logic error
            }
            return false;
        }

        /// <summary>
        /// Packed layout of one through fault record. The date is not read from timeStamp; it is
        /// read from the raw buffer by offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        unsafe private struct SERStruct
        {
            public UInt64 through_current;//8|1
            public UInt32 Imax;//4|1
            public UInt32 duration;//4|1
            public ushort phase;
            public ushort sn;//2|1
            public fixed byte timeStamp[24];
        }
    }
}
