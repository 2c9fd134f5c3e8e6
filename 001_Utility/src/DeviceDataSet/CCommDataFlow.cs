/*
 * Reads and writes device setpoints through a CProtocol, and shares a lock flag with a background
 * CCommunicationTask so that direct transfers and background polling take turns. Each single-value
 * read or write takes the lock if it is not already held, sets Busy for the wait cursor, calls the
 * protocol, and then restores both. Collection loads group consecutive readable registers into
 * block reads no larger than the protocol's read limit, load the results into the setpoints and
 * then count invalid values. Collection saves send each changed writable setpoint one register at
 * a time, or every writable one when ForceWrite is set. Failed block reads and single writes are
 * retried up to m_MaxTry times and then passed to an optional error handler.
 */
using System.Windows.Forms;

using Setpoint;
using Communication;

namespace DeviceDataSet
{
    public class CCommDataFlow : CDataFlow
    {
        /// <summary>
        /// The Protocol setter keeps this field and the communication task's protocol pointing at
        /// the same object.
        /// </summary>
        protected CProtocol m_Protocol;
        protected CConnection m_Connection = null;
        protected CCommunicationTask m_CommTask;

        protected bool m_ForceWrite;
        protected bool m_Busy;
        /// <summary>
        /// Set from outside through CancelReadWrite and checked by the collection loops before each
        /// setpoint, so they stop early. The collection load and save reset it to false when they
        /// start.
        /// </summary>
        protected bool m_CancelReadWrite;

        /// <summary>
        /// When true, a failed transfer that is not a timeout counts as success and a timeout is
        /// retried; see ReadDataFromCommunction and WriteDataToCommunction.
        /// </summary>
        protected bool m_IgnoreWriteDataError = false;
        protected bool m_IgnoreReadDataError = false;

        /// <summary>
        /// Number of attempts per block read or single write before the failure is reported.
        /// </summary>
        protected int m_MaxTry = 2;

        /// <summary>
        /// Optional. When it is null, a transfer that fails on every attempt simply returns false.
        /// </summary>
        protected CCommErrorHandler m_CommErrorHandler = null;

        public CCommDataFlow()
        {
            m_CommTask = new CCommunicationTask();
            m_ForceWrite = false;
            m_Busy = false;
            m_IgnoreWriteDataError = false;
            m_IgnoreReadDataError = false;
        }

        public override string DataFlowType { get { return "COMM"; } }

        public CCommErrorHandler CommErrorHandler
        {
            get { return m_CommErrorHandler; }
            set { m_CommErrorHandler = value; }
        }

       
        public bool IgnoreWriteDataError
        {
            get { return m_IgnoreWriteDataError; }
            set { m_IgnoreWriteDataError = value; }
        }
        

     
        public bool IgnoreReadDataError
        {
            get { return m_IgnoreReadDataError; }
            set { m_IgnoreReadDataError = value; }
        }
        

     
        public bool ForceWrite
        {
            get { return m_ForceWrite; }
            set { m_ForceWrite = value; }
        }
        

     
        public CProtocol Protocol
        {
            get { return m_Protocol; }
            set
            {
                m_Protocol = value;
                // The background task gets the same protocol, so its polling and the direct
                // transfers go through one object.
                m_CommTask.Protocol = value;
            }
        }

        public bool CancelReadWrite { set { m_CancelReadWrite = value; } }
        public bool Busy
        {
            get { return m_Busy; }
            set 
            {
                m_Busy = value;
                // Busy also switches the current cursor, so the wait cursor stays until Busy is
                // set back to false.
                Cursor.Current = m_Busy ? Cursors.WaitCursor : Cursors.Default;
            }
        }

        public CConnection Connection { get { return m_Connection; } set { m_Connection = value; } }
        public override string ConnectionName
        {
            get
            {
                if (m_Connection != null)
                    return m_Connection.Name;

                return "None";
            }
        }

        public CCommunicationTask CommTask { get { return m_CommTask; } }

        /// <summary>
        /// The lock lives in the communication task. Setting it to true waits until the background
        /// thread has finished the item it is working on.
        /// </summary>
        public override bool Lock { get { return m_CommTask.Lock; } set { m_CommTask.Lock = value; } }
        public override void Close()
        {
            // The task stops before the connection it reads over is closed.
            m_CommTask.Close();

            if (Connection != null) Connection.Close();

            base.Close();
        }

        public override unsafe string LastErrorMessage { get { return new string(Protocol.GetLastErrorMessage()); } }
        public override bool LoadData(int register, int[] data)
        {
            // Remembering the previous lock state lets these calls run inside a caller that
            // already holds the lock without releasing it early.
            bool savedLock = Lock;

            if (!savedLock) Lock = true;

            bool ret;
            // The try/finally clears Busy and restores the lock even if the protocol throws.
            try
            {
                Busy = true;
                ret = Protocol.ReadData(register, data, data.Length); 
            }
            finally
            {
                Busy = false;

                if (!savedLock) Lock = false;
            }

            return ret;
        }
        public override int LoadData(int register)
        {
            bool savedLock = Lock;

            if (!savedLock) Lock = true; 
            Busy = true;

            int ret = Protocol.ReadData(register);

            Busy = false;

            if (!savedLock) Lock = false;

            return ret;
        }
        public override bool LoadData(CSetpoint setpoint)
        {
            bool savedLock = Lock;

            if (!savedLock) Lock = true; 
            Busy = true;

            // A negative value is treated as a failed read and leaves the setpoint unchanged.
            int value = Protocol.ReadData(setpoint.Register);
            if (value >= 0) setpoint.LoadFromDevice(value);
            Busy = false;

            if (!savedLock) Lock = false;

            return value >= 0;
        }
        public override bool LoadData(int register, int[] data, int start, int length)
        {
            bool savedLock = Lock;

            if (!savedLock) Lock = true; 
            Busy = true;
            bool ret = Protocol.ReadData(register, data, start, length); 
            Busy = false;

            if (!savedLock) Lock = false;

            return ret;
        }
        public override bool SaveData(int register, int[] data)
        {
            bool savedLock = Lock;

            if (!savedLock) Lock = true; 
            bool ret = Protocol.WriteData(register, data, data.Length);
            Busy = false;

            if (!savedLock) Lock = false;

            return ret;
        }
        public override bool SaveData(int register, int data)
        {
            bool savedLock = Lock;

            if (!savedLock) Lock = true;
            bool ret;
            try
            {
                Busy = true;
                ret = Protocol.WriteData(register, data);
            }
            finally
            {
                Busy = false;

                if (!savedLock) Lock = false;
            }

            return ret;
        }
        public override bool SaveData(CSetpoint setpoint)
        {
            // A setpoint that cannot be written is rejected before the lock is taken.
            if (!setpoint.CanWrite) return false;

            bool savedLock = Lock;

            if (!savedLock) Lock = true; Busy = true;

            bool ret = true;
            // An unchanged setpoint needs no transfer and counts as success.
            if (setpoint.IsChanged)
            {
                ret = Protocol.WriteData(setpoint.Register, setpoint.Value);
                // StoreValue runs only after a successful write.
                if (ret) setpoint.StoreValue();
            }

            Busy = false;
            if (!savedLock) Lock = false;

            return ret;
        }
        /// <summary>
        /// Loads a whole collection by joining runs of adjacent registers into block reads, then
        /// validates the loaded values.
        /// </summary>
        public override bool LoadData(CSetpoints setpoints)
        {
            Application.DoEvents();

            bool bSuccess = true;

            m_CancelReadWrite = false;

            try
            {
                if (setpoints.OnBeforeLoadSetpoints != null)
                    setpoints.OnBeforeLoadSetpoints(setpoints, setpoints.ID);

                // Here the lock is set and later cleared without condition, rather than saved and
                // restored as in the single-value overloads.
                Lock = true;

                Busy = true;
                m_InvalidSetpointCount = 0;

                Protocol.EnableException = false;

                // si is the index of the first setpoint in the pending block, length is the number
                // of setpoints collected into it, and Send means the block must be read now.
                bool Send = false;
                bool bNotRead;
                int si = 0, length = 0;

                int count = setpoints.Count;

                // The buffer is sized to the read limit. A block never grows past it because Send
                // forces a read once length reaches the limit.
                int[] data = new int[Protocol.GetLimitCountForRead()];
                CSetpoint sp;

                for (int i = 0; i < count; i++)
                {
                    if (m_CancelReadWrite) break;

                    sp = setpoints[i];

                    bNotRead = false;
                    // An unreadable setpoint ends the pending block. If the block holds setpoints
                    // it is read now and si then skips past this one; if it is empty, only si
                    // moves forward.
                    if (!sp.CanRead)
                    {
                        bNotRead = true;
                        if (i >= count - 1 && length > 0)
                            Send = true;
                        else if (length > 0)
                            Send = true;
                        else
                        {
                            Send = false;
                            si = i + 1;
                        }
                    }

                    if (!bNotRead)
                    {
                        // A readable setpoint joins the block, and by default the block is read at
                        // once. It is held open only when the next setpoint's register is exactly
                        // one higher and the limit is not yet reached. Example: registers 10, 11,
                        // 12, 20 with a limit of 8 give one read of 3 values starting at 10 when
                        // i=2, and one read of 1 value at 20 when i=3.
                        Send = true;
                        length++;

                        if (i < count - 1 && setpoints[i + 1].Register - sp.Register == 1)
                            Send = length < Protocol.GetLimitCountForRead() ? false : true;
                    }

                    if (Send)
                    {
                        bSuccess = true;
                        // A failed block read, after retries and any error handler, stops the
                        // loop. Setpoints from earlier blocks keep their newly loaded values.
                        if (!ReadDataFromCommunction(setpoints[si].Register, data, length))
                        {
                            bSuccess = false;
                            break;
                        }

                        int m;
                        if (bSuccess)
                        {
                            // data[m] goes to setpoints[si + m], so the block's setpoints must sit
                            // one after another in the collection.
                            for (m = 0; m < length; m++)
                                setpoints[si + m].LoadFromDevice(data[m]);

                            si = i + 1;
                            length = 0;
                        }
                    }
                }

                // Validation and clearing the changed flag happen only when every block read
                // succeeded and no cancel occurred.
                if (bSuccess && !m_CancelReadWrite)
                {
                    for (int n = 0; n < setpoints.Count; n++)
                    {
                        sp = setpoints[n];
                        // OnValidateSetpoints, when it is set, can accept an invalid setpoint by
                        // returning true. Otherwise each invalid readable setpoint adds one to
                        // m_InvalidSetpointCount.
                        if (sp.CanRead && sp.CanValidate && !sp.IsValid)
                        {
                            if (setpoints.OnValidateSetpoints != null)
                            {
                                if (!setpoints.OnValidateSetpoints(setpoints, sp.ID))
                                    m_InvalidSetpointCount++;
                            }
                            else
                                m_InvalidSetpointCount++;
                        }
                    }

                    // After a full load the values match the device, so the collection's changed
                    // flag is cleared.
                    setpoints.IsSetpointChanged = false;
                }

                // This runs even after a failed block read, but not when an exception jumped to
                // the catch.
                if (setpoints.OnAfterLoadSetpoints != null)
                    setpoints.OnAfterLoadSetpoints(setpoints, setpoints.ID);
            }
            catch
            {
                // Any exception, including one thrown by a callback, becomes a false result. Busy
                // and Lock are still cleared below.
                bSuccess = false;
            }

            Busy = false;

            Lock = false;

            return bSuccess;
        }

        public override bool SaveData(CSetpoints setpoints)
        {
            Application.DoEvents();

            bool bSuccess;

            try
            {
                Lock = true;
                Busy = true;

                m_CancelReadWrite = false;

                if (setpoints.OnBeforeSendSetpoints != null)
                    setpoints.OnBeforeSendSetpoints(setpoints, setpoints.ID);

                Protocol.EnableException = false;

                // WriteSetpoints stops at the first failed write, so later setpoints are not sent.
                bSuccess = WriteSetpoints(setpoints);

                // OnSetpointsChanged fires only when every write succeeded. OnAfterSendSetpoints
                // fires either way unless an exception was thrown.
                if (bSuccess && setpoints.OnSetpointsChanged != null)
                    setpoints.OnSetpointsChanged(setpoints, null);

                if (setpoints.OnAfterSendSetpoints != null)
                    setpoints.OnAfterSendSetpoints(setpoints, setpoints.ID);
            }
            catch
            {
                bSuccess = false;
            }

            Busy = false;
            Lock = false;

            return bSuccess;
        }

        /// <summary>
        /// Walks the collection in order and writes each writable setpoint that changed, or every
        /// writable one when m_ForceWrite is set. It returns false at the first failed write and
        /// true when it finishes or is cancelled.
        /// </summary>
        protected bool WriteSetpoints(CSetpoints setpoints)
        {

            m_CancelReadWrite = false;

            foreach (CSetpoint sp in setpoints)
            {
                if (m_CancelReadWrite) break;

                if (sp.CanWrite)
                {
                    if (m_ForceWrite || sp.IsChanged)
                    {
                        if (!WriteDataToCommunction(sp.Register, sp.Value))
                            return false;

                        // Marks that at least one value reached the device during this pass.
                        setpoints.IsSetpointChanged = true;
                        sp.StoreValue();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the same block grouping as the collection load, but walks a chain from setpoint
        /// through Next for at most length items, stopping early at a null Next. No before, after
        /// or validation callbacks run, so every invalid readable setpoint is counted.
        /// </summary>
        public override bool LoadData(CSetpoint setpoint, int length)
        {
            Application.DoEvents();

            bool bSuccess = true;

            try
            {
                Lock = true;
                Busy = true;

                m_CancelReadWrite = false;

                m_InvalidSetpointCount = 0;

                Protocol.EnableException = false;

                bool Send = false;
                bool bNotRead;

                CSetpoint firstSetpoint = setpoint;
                int length1 = 0;

                int[] data = new int[Protocol.GetLimitCountForRead()];
                CSetpoint sp = setpoint;

                for (int i = 0; i < length && sp != null; i++, sp = sp.Next)
                {
                    if (m_CancelReadWrite) break;

                    bNotRead = false;
                    if (!sp.CanRead)
                    {
                        bNotRead = true;
                        if (i >= length - 1 && length1 > 0)
                            Send = true;
                        else if (length1 > 0)
                            Send = true;
                        else
                        {
                            Send = false;
                            // With no pending block, the block start moves past the unreadable
                            // setpoint.
                            firstSetpoint = sp.Next;
                        }
                    }

                    if (!bNotRead)
                    {
                        Send = true;
                        length1++;

                        if (i < length - 1 && sp.Next != null && sp.Next.Register - sp.Register == 1)
                        {
                            Send = length1 < Protocol.GetLimitCountForRead() ? false : true;
                        }
                    }

                    if (Send)
                    {
                        bSuccess = true;
                        if (!ReadDataFromCommunction(firstSetpoint.Register, data, length1))
                        {
                            bSuccess = false;
                            break;
                        }

                        CSetpoint sp1;
                        if (bSuccess)
                        {
                            sp1 = firstSetpoint;
                            // Values are handed out by following Next from firstSetpoint, so the
                            // block covers length1 setpoints in chain order.
                            for (int j = 0; j < length1; j++)
                            {
                                sp1.LoadFromDevice(data[j]);
                                sp1 = sp1.Next;
                            }

                            // The next block starts right after the current setpoint.
                            firstSetpoint = sp.Next;
                            length1 = 0;
                        }
                    }
                }

                if (bSuccess && !m_CancelReadWrite)
                {
                    sp = setpoint;
                    for (int n = 0; n < length && sp != null; n++, sp = sp.Next)
                    {
                        if (sp.CanRead && sp.CanValidate && !sp.IsValid)
                            m_InvalidSetpointCount++;
                    }
                }
            }
            catch
            {
                bSuccess = false;
            }

            Busy = false;

            Lock = false;

            return bSuccess;
        }


        /// <summary>
        /// With IgnoreReadDataError set, only timeouts are retried: any other failure ends the
        /// attempts with true, and using up all attempts on timeouts returns false. With m_MaxTry
        /// at 2, two timeouts in a row give false. Without that flag, every failure is retried up
        /// to m_MaxTry times, and then the error handler's answer becomes the result, or false when
        /// there is no handler.
        /// </summary>
        private bool ReadDataFromCommunction(int register, int[] buffer, int count)
        {
            if (m_IgnoreReadDataError)
            {
                for (int i = 0; i < m_MaxTry; i++)
                {
                    if (Protocol.ReadData(register, buffer, count))
                        return true;

                    if (m_Protocol.IsTimeout()) continue;

                    return true;
                }
            }
            else
            {
                for (int i = 0; i < m_MaxTry; i++)
                {
                    if (Protocol.ReadData(register, buffer, count))
                        return true;
                }

                // A true answer makes the caller carry on as if the read had succeeded.
                if (CommErrorHandler != null)
                    return CommErrorHandler.ShowReadErrorMessage();
            }

            return false;
        }

        /// <summary>
        /// Write counterpart of ReadDataFromCommunction, with the same retry and ignore rules. The
        /// handler receives the register and value that failed.
        /// </summary>
        private bool WriteDataToCommunction(int register, int value)
        {
            if (m_IgnoreWriteDataError)
            {
                for (int i = 0; i < m_MaxTry; i++)
                {
                    if (Protocol.WriteData(register, value))
                        return true;

                    if (m_Protocol.IsTimeout()) continue;

                    return true;
                }
            }
            else
            {
                for (int i = 0; i < m_MaxTry; i++)
                {
                    if (Protocol.WriteData(register, value))
                        return true;
                }

                if (CommErrorHandler != null)
                    return CommErrorHandler.ShowWriteErrorMessage(register, value);
            }

            return false;
        }
    }
}
