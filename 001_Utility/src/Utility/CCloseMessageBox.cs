/*
 * Closes a message box automatically: the constructor starts a timer, and when it elapses
 * OnTimedEvent looks up a top-level dialog window by title, sends it WM_CLOSE, and disposes the
 * timer so it acts once.
 */
using System;
using System.Timers;
using System.Runtime.InteropServices;

namespace Utility
{
    public class CCloseMessageBox
    {
        System.Timers.Timer m_Timer;
        string m_Title;

        /// Constants ///
        const int WM_CLOSE = 0x0010;

        /// Dll Imports ///
        [DllImport("User32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("User32.dll")]
        static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, string lParam);

        public CCloseMessageBox(int timeout)
        {
            m_Title     = null;
            m_Timer     = new System.Timers.Timer(timeout);
            m_Timer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            // Counting starts at construction, so create the object just before showing the box;
            // the timeout is in milliseconds.
            m_Timer.Enabled = true;
   		}

        public CCloseMessageBox(int timeout, string title)
        {
            m_Title     = title;
            m_Timer     = new System.Timers.Timer(timeout);
            m_Timer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            m_Timer.Enabled = true;
        }

        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            // A null title, from the one-argument constructor, lets FindWindow match a window of
            // that class with any title.
            IntPtr Handle = FindWindow("#32770", m_Title);   //窗口类名类名 + 窗口标题

            if (Handle != IntPtr.Zero)  {
                SendMessage(Handle, WM_CLOSE, IntPtr.Zero, "");
            }
            m_Timer.Close();
            m_Timer.Dispose();
        }

    }
}
