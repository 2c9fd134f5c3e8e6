/*
 * Wraps native connection and protocol objects in managed classes. Each concrete constructor
 * allocates a native object, runs an initialization call on it and stores the resulting pointer in
 * a base-class field. Later members either read that object at fixed byte offsets or pass the
 * pointer to native calls. CProtocol sends reads and writes through its CConnection and passes
 * each result to CheckError, which tracks timeout state and raises events. When EnableException is
 * set, a failed transfer also throws, after those events have fired.
 */
namespace Communication
{
    using System;
    using System.Runtime.CompilerServices;
    using _Communication;

    public partial class CConnection
    {
        /// <summary>
        /// Native object set by subclass constructors; it stays null if allocation returned null,
        /// and _GetConnection hands it out untyped.
        /// </summary>
        protected unsafe _CConnection* m_pConnection;
        protected bool m_bEnableException;

        public bool EnableException
        {
            get { return this.m_bEnableException; }
            set { this.m_bEnableException = value; }
        }

        public virtual unsafe void* _GetConnection() => m_pConnection;

        /// <summary>
        /// The base version does nothing and reports success, so subclasses that need reopening
        /// must override it.
        /// </summary>
        public virtual bool Reopen() => true;
    }

    public class CModem : CSerialPort
    {
        public unsafe CModem()
        {
            _CModemComm* ptrPtr;
            // The byte count passed here sizes the native allocation that the later offset reads
            // rely on.
            CModemComm* commPtr = (CModemComm*)Module1.@new(212u);
            try
            {
                if (commPtr != null)
                {
                    ptrPtr = Module1.mk(commPtr);
                }
                else
                {
                    ptrPtr = null;
                }
            }
            catch
            {
                // Only the raw allocation is released, and only when the initialization call
                // throws; the exception is then rethrown.
                Module1.delete(commPtr);
                throw;
            }
            m_pConnection = (_CConnection*)ptrPtr;
            // This runs outside the try block, so a throw here leaves the stored pointer in place.
            Module1.mn(ptrPtr);
        }

        /// <summary>
        /// Reads the count directly from the native object's memory at byte offset 208, so it
        /// depends on that object's layout.
        /// </summary>
        public unsafe int GetDeviceCount() => 
            *(int*)((byte*)this.m_pConnection + 208);

        /// <summary>
        /// Builds a managed string from the pointer returned for this index.
        /// </summary>
        public unsafe string GetDeviceName(int index) => 
            new string(Module1.mo((CModemComm*)this.m_pConnection, index));

        public unsafe bool ConfigModem(int index) => 
            Module1.mt((CModemComm*)this.m_pConnection, index);

        public unsafe bool OpenModem(int index) => 
            Module1.mp((CModemComm*)this.m_pConnection, index);

        public unsafe bool CheckConnected() => 
            Module1.mr((CModemComm*)this.m_pConnection);
    }

    public class CUSB : CSerialPort
    {
        public unsafe CUSB()
        {
            // Set once the pointer is stored, so the catch block frees the allocation only if the
            // failure came before that point.
            bool flag = false;
            _CSerialPort* serial = (_CSerialPort*)Module1.@new(80u);
            try
            {
                _CSerialPort* portPtr;
                if (serial != null)
                {
                    portPtr = Module1.lc(serial);
                }
                else
                {
                    portPtr = null;
                }
                this.m_pConnection = (_CConnection*)portPtr;
                flag = true;
            }
            catch
            {
                if (!flag)
                {
                    Module1.delete(serial);
                }
                throw;
            }
        }
    }

    public partial class CProtocol
    {
        protected unsafe _CProtocol* m_pProtocol;
        protected CConnection m_pConnection;
        protected bool m_bEnableException;
        /// <summary>
        /// Starts true, so the link counts as healthy, and it remembers timeout state between
        /// CheckError calls.
        /// </summary>
        protected bool m_bLastCommResult;
        /// <summary>
        /// When false, failed results skip both events and the timeout-state update.
        /// </summary>
        protected bool m_bChecErrorEnabled;

        public CProtocol()
        {
            this.m_bChecErrorEnabled = true;
            this.m_bEnableException = false;
            this.m_bLastCommResult = true;
        }

        /// <summary>
        /// Synchronized makes subscribing and unsubscribing lock on the instance.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event EventHandler OnCommunicationTimeoutStatusChanged;

        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event EventHandler OnCommunicationError;

        /// <summary>
        /// Events fire only on transitions. Example: with the flag true, a timeout sets it false
        /// and raises a status change with sender false; further timeouts raise nothing; the next
        /// success sets it true and raises a status change with sender true. A non-timeout failure
        /// raises OnCommunicationError every time and leaves the flag unchanged.
        /// </summary>
        protected bool CheckError(bool bCommResult)
        {
            if (bCommResult)
            {
                if (!this.m_bLastCommResult)
                {
                    this.m_bLastCommResult = true;
                    // Copying the delegate to a local avoids invoking a handler list that changed
                    // between the null check and the call.
                    EventHandler onCommunicationTimeoutStatusChangedEvent = this.OnCommunicationTimeoutStatusChanged;
                    if (onCommunicationTimeoutStatusChangedEvent != null)
                    {
                        onCommunicationTimeoutStatusChangedEvent(true, null);
                    }
                }
                return true;
            }
            if (!this.m_bChecErrorEnabled)
            {
                return false;
            }
            if (!this.IsTimeout())
            {
                EventHandler onCommunicationErrorEvent = this.OnCommunicationError;
                if (onCommunicationErrorEvent != null)
                {
                    // The GetLastError value is passed as the sender, and the event args are null.
                    onCommunicationErrorEvent(this.GetLastError(), null);
                }
            }
            else if (this.m_bLastCommResult)
            {
                this.m_bLastCommResult = false;
                EventHandler onCommunicationTimeoutStatusChangedEvent = this.OnCommunicationTimeoutStatusChanged;
                if (onCommunicationTimeoutStatusChangedEvent != null)
                {
                    onCommunicationTimeoutStatusChangedEvent(false, null);
                }
            }
            return false;
        }

        public bool EnableException
        {
            get { return this.m_bEnableException; }
            set { this.m_bEnableException = value; }
        }

        public void EnableCheckError(bool enabled)
        {
            this.m_bChecErrorEnabled = enabled;
        }

        public virtual unsafe void* _GetProtocol() => 
            this.m_pProtocol;

        /// <summary>
        /// Writes the int at byte offset 8 of the native protocol object, the same slot GetAddress
        /// reads.
        /// </summary>
        public virtual unsafe void SetAddress(int address)
        {
            *(int*)((byte*)this.m_pProtocol + 8) = address;
        }

        public virtual unsafe int GetAddress() => 
            *(int*)((byte*)this.m_pProtocol + 8);

        public virtual CConnection GetCommunication() => 
            this.m_pConnection;

        /// <summary>
        /// With exceptions off, the CheckError result is returned directly. With exceptions on,
        /// CheckError still fires its events and updates timeout state before the generic exception
        /// is thrown.
        /// </summary>
        public virtual bool ReceiveFromCommunication(byte[] buffer, int length)
        {
            if (!this.m_bEnableException)
            {
                return this.CheckError(this.m_pConnection.Read(buffer, length));
            }
            if (this.CheckError(this.m_pConnection.Read(buffer, length)))
            {
                return true;
            }
            throw new Exception();
        }

        /// <summary>
        /// Follows the same pattern as ReceiveFromCommunication, but for writes.
        /// </summary>
        public virtual bool SendToConnection(byte[] buffer, int length)
        {
            if (!this.m_bEnableException)
            {
                return this.CheckError(this.m_pConnection.Write(buffer, length));
            }
            if (this.CheckError(this.m_pConnection.Write(buffer, length)))
            {
                return true;
            }
            throw new Exception();
        }
    }

    public class CModbusProtocol : CProtocol
    {
        public unsafe CModbusProtocol()
        {
            // As in CUSB, this flag stops the catch block from freeing the allocation once the
            // pointer is stored.
            bool flag = false;
            _CModbusProtocol* ptr = (_CModbusProtocol*)Module1.@new(36u);
            try
            {
                _CModbusProtocol* protocolPtr;
                if (ptr != null)
                {
                    protocolPtr = Module1.jr(ptr);
                }
                else
                {
                    protocolPtr = null;
                }
                this.m_pProtocol = (_CProtocol*)protocolPtr;
                flag = true;
            }
            catch
            {
                if (!flag)
                {
                    Module1.delete(ptr);
                }
                throw;
            }
        }

        /// <summary>
        /// Writes a bool into the native protocol object at byte offset 30.
        /// </summary>
        public unsafe void EanbleMBAP(bool enabled)
        {
            *(bool*)((byte*)this.m_pProtocol + 30) = enabled;
        }
    }

    public class CAlvoliaProtocol : CProtocol
    {
        /// <summary>
        /// Uses the same allocate, initialize and store pattern as CModbusProtocol, with a smaller
        /// native allocation.
        /// </summary>
        public unsafe CAlvoliaProtocol()
        {
            bool flag = false;
            _CAlvoliaProtocol* ptr = (_CAlvoliaProtocol*)Module1.@new(20u);
            try
            {
                _CAlvoliaProtocol* protocolPtr;
                if (ptr != null)
                {
                    protocolPtr = Module1.iy(ptr);
                }
                else
                {
                    protocolPtr = null;
                }
                this.m_pProtocol = (_CProtocol*)protocolPtr;
                flag = true;
            }
            catch
            {
                if (!flag)
                {
                    Module1.delete(ptr);
                }
                throw;
            }
        }
    }
}
