/*
 * Resets the unit behind a modal progress dialog, then waits for it to answer again. Reset locks
 * the communication data flow, shows the dialog with OnWaiting as its work handler, and unlocks
 * the flow once the dialog closes. OnWaiting can send the factory reset register first, then
 * counts down a delay, then keeps reopening the connection until a read succeeds, the check
 * timeout runs out or the user cancels.
 */
using DeviceDataSet;
using System.Threading;
using Utility;

namespace M3310
{
    public class CResetUnit
    {
        private bool m_SendResetCommand;
        /// <summary>
        /// Overwritten by each Reset call; a zero here is replaced by the FACTORY/RESET setpoint
        /// value, but only when a reset command is sent.
        /// </summary>
        private int m_DelayTime = 40;
        /// <summary>
        /// Length of the reconnect phase, given to DialogWorker.Timeout in the same way as the
        /// delay.
        /// </summary>
        private int m_CheckConnectionTimeout = 20;

        public System.Windows.Forms.DialogResult Reset(int delay, bool sendResetCommnd)
        {
            m_DelayTime = delay;
            m_SendResetCommand = sendResetCommnd;
            try
            {
                CCommDataFlow dataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                // If the data flow is not a communication flow, or anything throws, no dialog runs
                // and None is returned.
                if (dataFlow != null)
                {
                    dataFlow.Lock = true;

                    DialogWorker worker = new DialogWorker();
                    worker.Text = "Reset Unit";
                    worker.Message = "Reset unit ... ";
                    worker.ProgressStyle = System.Windows.Forms.ProgressBarStyle.Marquee;
                    worker.OnWorking += new DialogWorker.Delegate_Download(OnWaiting);
                    System.Windows.Forms.DialogResult r = worker.ShowDialog();
                    dataFlow.Lock = false;
                    return r;
                }
            }
            catch
            {
            }
            return System.Windows.Forms.DialogResult.None;
        }

        private bool OnWaiting(DialogWorker sender, object args)
        {
            CCommDataFlow dataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            if (m_SendResetCommand)
            {
                Setpoint.CSetpoint setpoint;
                setpoint = CDataSet.DataSet.SetpointsSet["FACTORY"]["RESET"];

                // For example, Reset(0, true) waits for the number of seconds held in the
                // setpoint's Value.
                if (m_DelayTime == 0)
                {
                    m_DelayTime = setpoint.Value;
                }

                dataFlow.Protocol.FactorySet(setpoint.Register);
                Thread.Sleep(2 * 1000);
            }

            DialogWorker.Timeout = m_DelayTime;
            // Polls every 200 ms and shows the remaining count in the dialog; it stops early when
            // the count reads zero, and a cancel returns false.
            while (!DialogWorker.IsTimeout)
            {
                if (sender != null)
                {
                    int time = DialogWorker.Timeout;
                    if (time == 0)
                    {
                        break;
                    }
                    sender.Message = " Waiting for " + time + " s ";
                    if (sender.IsCancelling)
                    {
                        return false;
                    }
                    Thread.Sleep(200);
                }
            }

            sender.Message = "Try to setup connection ... ";
            DialogWorker.Timeout = m_CheckConnectionTimeout;
            while (!DialogWorker.IsTimeout)
            {
                dataFlow.Connection.Reopen();
                // A positive read result means the unit answers again; otherwise the loop retries
                // once per second until the timeout.
                int result = dataFlow.Protocol.ReadData(0);
                if (result > 0)
                {
                    return true;
                }

                if (sender.IsCancelling)
                {
                    return false;
                }
                Thread.Sleep(1 * 1000);
            }
            return false;
        }
    }
}
