using System;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// The relay clock (group TIME: DATE, MONTH, YEAR of two digits, HOUR, MINUTE, SECOND, in this
    /// order as CDeviceDateTime reads a device date). Shows the time read at opening; Save sets
    /// the clock to the PC time at that moment or to the entered time.
    /// </summary>
    public class FormSetupTime : FormSetpointsGroup
    {
        private static readonly string[] m_Fields = new string[] { "DATE", "MONTH", "YEAR", "HOUR", "MINUTE", "SECOND" };
        private RadioButton radio_PCTime;
        private RadioButton radio_Entered;
        private DateTimePicker picker_Time;

        public FormSetupTime()
            : base("TIME", "Setup Date & Time", null, null)
        {
        }

        protected override void AddRows()
        {
            int[] values = new int[m_Fields.Length];
            for (int i = 0; i < m_Fields.Length; i++) values[i] = m_Setpoints[m_Fields[i]].Value;
            CDeviceDateTime relayTime = new CDeviceDateTime();
            Label label = new Label();
            label.ForeColor = Color.Blue;
            label.Width = 200;
            label.Text = !relayTime.CreateFromBinaryDeviceDate_DD_MM_YY(values, 0, values.Length) ? "Invalid"
                : relayTime.ToString() + (relayTime.IsClockStopped ? " (stopped)" : "");
            AddRow(CreateLabelled(label, "Relay Date/Time"));

            radio_PCTime = new RadioButton();
            radio_PCTime.Text = "PC date and time";
            radio_PCTime.Width = 200;
            radio_PCTime.Checked = true;
            radio_Entered = new RadioButton();
            radio_Entered.Text = "Entered date and time:";
            radio_Entered.Width = 200;
            picker_Time = new DateTimePicker();
            picker_Time.Format = DateTimePickerFormat.Custom;
            picker_Time.CustomFormat = CDeviceDateTime.FormatString;
            picker_Time.Width = 200;
            // The relay keeps two year digits from 2000 on.
            picker_Time.MinDate = new DateTime(2000, 1, 1);
            picker_Time.MaxDate = new DateTime(2099, 12, 31, 23, 59, 59);
            picker_Time.Value = relayTime.IsValid && relayTime.DateTime >= picker_Time.MinDate ? relayTime.DateTime : DateTime.Now;
            Panel choice = new Panel();
            choice.Size = new Size(200, 72);
            radio_Entered.Location = new Point(0, 24);
            picker_Time.Location = new Point(0, 48);
            choice.Controls.Add(radio_PCTime);
            choice.Controls.Add(radio_Entered);
            choice.Controls.Add(picker_Time);
            AddRow(CreateLabelled(choice, "Set the Relay to"));
        }

        /// <summary>
        /// Takes the time once the save is agreed; every field is written, changed or not, so the
        /// clock gets the whole new time.
        /// </summary>
        protected override void OnSaving()
        {
            DateTime time = radio_PCTime.Checked ? DateTime.Now : picker_Time.Value;
            int[] values = new int[] { time.Day, time.Month, time.Year % 100, time.Hour, time.Minute, time.Second };
            for (int i = 0; i < m_Fields.Length; i++)
            {
                CSetpoint field = m_Setpoints[m_Fields[i]];
                field.Value = values[i];
                field.ForceChange = true;
            }
        }
    }
}
