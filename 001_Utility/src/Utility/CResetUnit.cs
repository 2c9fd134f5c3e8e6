/*
 * Restarts the connected unit and waits for communication to come back. Reset locks the data flow
 * and runs OnWaiting inside a marquee DialogWorker owned by the main form. OnWaiting can first
 * send the factory reset command from the FACTORY/RESET setpoint. It then counts down the delay
 * and reopens the connection once a second until reading register 0 returns a positive value or
 * the check timeout runs out.
 */
using System.Threading;
using System.Windows.Forms;

using Setpoint;
using DeviceDataSet;

namespace Utility
{
    public class CResetUnit
    {
        protected bool m_SendResetCommand;
        protected int m_DelayTime = 40;
        protected int m_CheckConnectionTimeout = 20;

        protected CCommDataFlow m_DataFlow;
        Setpoint.CSetpoint m_Setpoint_Rest;

        int  m_RegisterForCheck;

        /// <summary>
        /// A failed setpoint lookup is swallowed and leaves m_Setpoint_Rest null, so OnWaiting
        /// fails whenever a reset command is requested.
        /// </summary>
        public CResetUnit()
        {
            m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            try
            {
                m_Setpoint_Rest = CDataSet.DataSet.SetpointsSet["FACTORY"]["RESET"];

                m_RegisterForCheck = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the result of the worker dialog, or DialogResult.None when there is no
        /// CCommDataFlow or an exception is thrown.
        /// </summary>
        public virtual DialogResult Reset(int delay, bool sendResetCommnd)
        {
            m_DelayTime = delay;
            m_SendResetCommand = sendResetCommnd;

            try
            {

                if (m_DataFlow != null)
                {
                    m_DataFlow.Lock = true;
                    DialogWorker dialogWorker = new DialogWorker();
                    dialogWorker.Text = "Restart Unit";
                    dialogWorker.Message = "Restarting unit ... ";
                    dialogWorker.ProgressStyle = ProgressBarStyle.Marquee;
                    dialogWorker.OnWorking += new DialogWorker.Delegate_Download(OnWaiting);

                    DialogResult result = dialogWorker.ShowDialog(CDeviceContext.DeviceContext.MainForm);
                    m_DataFlow.Lock = false;

                    return result;
                }
            }
            catch
            {
            }
            return DialogResult.None;
        }

        bool OnWaiting(DialogWorker sender, object args)
        {
            int time;

            if (m_SendResetCommand)
            {
                if (m_Setpoint_Rest == null)
                    return false;

                // A delay of 0 falls back to the Value of the reset setpoint.
                if (m_DelayTime == 0)
                    m_DelayTime = m_Setpoint_Rest.Value;

                // Reset
                m_DataFlow.Protocol.FactorySet(m_Setpoint_Rest.Register);
                Thread.Sleep(2000);
            }

            // The countdown uses the static DialogWorker.Timeout, so it is shared state rather
            // than per instance; the same counter is reused below for the reconnect phase.
            DialogWorker.Timeout = m_DelayTime;

            // Checks the countdown every 200 ms and shows the remaining seconds, until it expires,
            // reads 0 or the user cancels.
            while (DialogWorker.IsTimeout == false)
            {
                if (sender != null)
                {
                    time = DialogWorker.Timeout;
                    if (time == 0)
                        break;
                    sender.Message = " Waiting for " + time.ToString() + " s ";
                    if (sender.IsCancelling)
                        return false;

                    Thread.Sleep(200);
                }
            }


            sender.Message = "Try to setup connection ... ";

            DialogWorker.Timeout = m_CheckConnectionTimeout;
            
            while (DialogWorker.IsTimeout == false)
            {
                m_DataFlow.Connection.Reopen();

                // Any positive value read from register 0 counts as the unit answering again.
                if ( m_DataFlow.Protocol.ReadData( m_RegisterForCheck ) > 0 )
                { // Connection resume
                    return true;
                }


                if (sender.IsCancelling)
                    return false;

                Thread.Sleep(1000);
            }
                 

            return false;
        }
    }
}
