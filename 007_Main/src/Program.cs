/*
 * Starts the application: enables visual styles, builds the main form from the command-line
 * arguments, and runs it.
 */
using System;
using System.Windows.Forms;

namespace Main
{
    static class Program
    {
        /// <summary>
        /// Application entry point
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled;

            FormMain pForm = new FormMain(args);
            // An Abort result set while the form was built skips the message loop.
            if (pForm.DialogResult == DialogResult.Abort)
                Application.Exit();
            else
            {
                Application.Run(pForm);
            }
        }
    }
}
