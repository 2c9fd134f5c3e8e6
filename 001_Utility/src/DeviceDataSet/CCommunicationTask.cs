/*
 * Runs keyed read, write and reset jobs against a shared CProtocol on a background thread. A timer
 * sets a run flag every Interval milliseconds, 250 by default. When that flag is set and no
 * foreground caller holds Lock, the thread makes one pass over the task list: each enabled item
 * whose countdown has expired does its transfer and, on success, calls its callback, through
 * Form.Invoke when a form was given. Lock and the busy flag form a handshake, in which a
 * foreground caller sets Lock and pumps messages until the thread leaves its current item. The
 * thread starts when the first task is added and ends through Close.
 */
using System;

using System.Threading;
using System.Windows.Forms;

namespace DeviceDataSet
{
    public class CCommunicationTask
    {
        /// <summary>
        /// Stored as an int in CTaskItem.m_Type, and the thread compares against these values.
        /// </summary>
        private enum CommunicationType
        {
            Read = 0,
            Write,
            Reset
        };

        /// <summary>
        /// One polling job whose delay works as a countdown. Timeout returns false and decrements
        /// m_Counter while it is above zero; at zero it reloads the counter from m_DelayCounter and
        /// returns true. Example: after Delay = 2 the counter is 0, so the first pass runs the
        /// item, the next two skip it, and the fourth runs it again. A new item starts with both
        /// values at 1, so it runs every other pass.
        /// </summary>
        private class CTaskItem
        {
            public Form m_Form;
            
            /// <summary>
            /// A new item starts disabled, so EnableTask must be called before the thread will run
            /// it or call its callback.
            /// </summary>
            public bool m_Enabled;
            
            public int m_Register;
            public int m_Type;
            /// <summary>
            /// Read jobs size this to the requested count. Write jobs use only element 0.
            /// </summary>
            public int[] m_DataBuffer;
            public int m_DelayCounter;
            
            public Delegate_CommunicationTask m_Callback;

            protected int m_Counter;

            public CTaskItem()
            {
                m_DelayCounter = 1;
                m_Counter = 1;
            }

            /// <summary>
            /// args is the thread's reusable two-element array, filled with id and buffer for
            /// Form.Invoke, which blocks the polling thread until the UI thread has run the
            /// callback. Without a form, the callback runs on the polling thread.
            /// </summary>
            public void CallBack(string id, object[] args)
            {
                if (m_Callback == null || !m_Enabled) return;

                if (m_Form == null)
                {
                    m_Callback(id, m_DataBuffer);
                }
                else
                {
                    args[0] = id;
                    args[1] = m_DataBuffer;
                    m_Form.Invoke(m_Callback, args);
                }
            }

            public int Delay { get { return m_DelayCounter; } set { m_DelayCounter = value; m_Counter = 0; } }
            public bool Timeout
            {
                get
                {
                    if (m_Counter > 0)
                    {
                        m_Counter--;
                        return false;
                    }

                    m_Counter = m_DelayCounter;

                    return true;
                }
            }
        }

        private Setpoint.CCollection<CTaskItem> m_TaskList;
        private Thread m_Thread;
        
        private bool m_Lock;
        private bool m_Busy;
        private bool m_Exit;
        private bool m_RunTask;

        /// <summary>
        /// Elapsed is raised on a thread-pool thread, and the handler only sets m_RunTask.
        /// </summary>
        private System.Timers.Timer m_Timer;


        /// <summary>
        /// Set after each pass to whether no item was enabled. EnableTask clears it when a task is
        /// enabled.
        /// </summary>
        private bool m_AllDisabled;

        public Communication.CProtocol Protocol;

        /// <summary>
        /// The thread is created here but not started, while the timer starts at once.
        /// </summary>
        public CCommunicationTask()
        {
            m_TaskList = new Setpoint.CCollection<CTaskItem>();
            m_Thread = new Thread(new ThreadStart(ThreadProc));

            m_Timer = new System.Timers.Timer();
            m_Timer.Interval = 250;
            m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            m_Timer.Enabled = true;
        }

        /// <summary>
        /// Stops the timer and asks the thread to exit. Setting Lock then waits while an item is
        /// still in progress, and finally the thread is joined. The finalizer also calls this.
        /// </summary>
        public void Close()
        {
            m_Timer.Enabled = false;

            m_Exit = true;

            Lock = true;

            if (m_Thread != null && m_Thread.IsAlive)
                m_Thread.Join();
        }

        ~CCommunicationTask()
        {
            Close();
        }

        public double Interval
        {
            get { return m_Timer.Interval; }
            set { m_Timer.Interval = value; }
        }

        public void AddReadTask(string id, int register, int count, Delegate_CommunicationTask callback, Form form)
        {

            CTaskItem task = m_TaskList[id]; // search first, callback might be changed
            if (task != null)
            {
                task.m_Register = register;

                if (task.m_DataBuffer == null || task.m_DataBuffer.Length != count) //reuse for same length case to reduce memory allocation jitter
                    task.m_DataBuffer = new int[count];
            }
            else
            {
                // A new item starts disabled, with the default delay of 1.
                task = m_TaskList.Add(id, new CTaskItem());
                task.m_Register = register;
                task.m_DataBuffer = new int[count];
            }

            task.m_Form = form;
            task.m_Type = (int)CommunicationType.Read;
            task.m_Callback = callback;

            // The polling thread starts when the first task is added.
            if (!m_Thread.IsAlive) m_Thread.Start();
        }


        /// <summary>
        /// Removing the last delegate leaves m_Callback null, which disables the item. The item
        /// itself stays in the list.
        /// </summary>
        public void RemoveTaskCallback(string id, Delegate_CommunicationTask callback)
        {
            CTaskItem task = m_TaskList[id];
            if (task == null) return;

            if (task.m_Callback != null) task.m_Callback -= callback;
            if (task.m_Callback == null) task.m_Enabled = false;
        }

        public void ChangeTaskCallback(string id, Delegate_CommunicationTask callback, bool add)
        {
            CTaskItem task = m_TaskList[id];
            if (task == null) return;

            // With no callback yet and add set, the delegate is assigned directly instead of
            // combined.
            if (task.m_Callback == null & add)
            {
                task.m_Callback = callback;
                return;
            }

            if (add)
                task.m_Callback += callback;
            else
            {
                task.m_Callback -= callback;
                if (task.m_Callback == null) task.m_Enabled = false;
            }
        }

        /// <summary>
        /// Reusing an id turns that item into a write job that sends value from element 0 of the
        /// item's existing buffer.
        /// </summary>
        public void AddWriteTask(string id, int register, int value, Delegate_CommunicationTask callback, Form form)
        {
            CTaskItem task = m_TaskList[id]; // search first, callback might be changed
            if (task != null)
            {
                task.m_Register = register;
            }
            else
            {
                task = m_TaskList.Add(id, new CTaskItem());
                task.m_Register = register;
                task.m_DataBuffer = new int[1];
            }

            task.m_Form = form;

            if (task.m_DataBuffer == null) task.m_DataBuffer = new int[1];
            task.m_DataBuffer[0] = value;

            task.m_Type = (int)CommunicationType.Write;

            task.m_Callback = callback;

            if (!m_Thread.IsAlive) m_Thread.Start();
        }

        /// <summary>
        /// A reset item calls Protocol.ResetData on its register and keeps any buffer it already
        /// has.
        /// </summary>
        public void AddResetTask(string id, int register, Delegate_CommunicationTask callback, Form form)
        {
            CTaskItem task = m_TaskList[id];
            if (task == null)
            {
                task = m_TaskList.Add(id, new CTaskItem());
            }

            task.m_Form = form;

            task.m_Register = register;
            task.m_Type = (int)CommunicationType.Reset;
            task.m_Callback = callback;

            if (!m_Thread.IsAlive) m_Thread.Start();
        }

        public void EnableTask(string id, bool enabled)
        {
            CTaskItem task = m_TaskList[id];
            if (task != null) task.m_Enabled = enabled; 

            if (enabled) m_AllDisabled = false;
        }

        /// <summary>
        /// Sets how many passes are skipped between runs of the item. The Delay setter zeroes the
        /// countdown, so the next pass runs the item.
        /// </summary>
        public void SetTaskDelay(string id, int counter)
        {
            CTaskItem task = m_TaskList[id];
            if (task != null)
                task.Delay = counter;
        }

        /// <summary>
        /// Setting true blocks the caller while the thread is in the middle of an item, and setting
        /// false returns at once. The wait pumps Windows Forms messages, so a callback the thread
        /// is sending through Form.Invoke can finish while the caller waits.
        /// </summary>
        public bool Lock
        {
            get { return m_Lock; }
            set
            {
                if (!value)
                {
                    m_Lock = false;
                    return;
                }

                m_Lock = true;

                while (m_Busy) Application.DoEvents();
            }
        }

        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e) { m_RunTask = true; }

        private void ThreadProc()
        {
            m_Busy = false;
            m_Lock = false;
            // m_Exit is not reset: a Close() that comes before this thread runs must still end it.

            CTaskItem task; string id;

            bool bAllDisabled;

            object[] args = new object[2];

            // The loop sleeps 100 ms per turn. A pass runs only when the timer has fired and Lock
            // is clear, and then clears m_RunTask so the next pass waits for the next tick.
            while (!m_Exit)
            {
                if (m_RunTask && !m_Lock) 
                {
                    Thread.Sleep(100);

                    bAllDisabled = true;
                    for (int i = 0; i < m_TaskList.Count; i++)
                    {
                        // m_Busy is raised before Lock is checked for each item. A caller that
                        // sets Lock either sees the thread busy and waits, or the thread sees Lock
                        // and leaves the pass.
                        m_Busy = true;

                        if (m_Lock)
                        {
                            m_Busy = false;
                            break;
                        }

                        task = m_TaskList[i];
                        id = m_TaskList.GetKey(i);

                        if (task.m_Enabled)
                        {
                            bAllDisabled = false;

                            if (task.m_Type == (int)CommunicationType.Read)
                            {
                                // The transfer happens only on passes where the item's countdown
                                // has expired, and the callback only after a successful transfer.
                                if (task.Timeout)
                                    if (Protocol.ReadData(task.m_Register, task.m_DataBuffer, task.m_DataBuffer.Length))
                                        task.CallBack(id, args);
                            }
                            else if (task.m_Type == (int)CommunicationType.Write)
                            {
                                if (task.Timeout)
                                    if (Protocol.WriteData(task.m_Register, task.m_DataBuffer[0]))
                                        task.CallBack(id, args);
                            }
                            else if (task.m_Type == (int)CommunicationType.Reset)
                            {
                                if (task.Timeout)
                                    if (Protocol.ResetData(task.m_Register))
                                        task.CallBack(id, args);
                            }

                            m_Busy = false;
                        }
                    }

                    m_RunTask = false;
                    m_AllDisabled = bAllDisabled;
                }
                else
                {
                    m_Busy = false;
                    Thread.Sleep(100);
                }
            }
        }
    }
}
