using System;
using System.Drawing;
using System.Windows.Forms;
using BasicControls;
using Setpoint;

namespace M3311A
{
    /// <summary>
    /// 51: inverse time phase overcurrent of the four windings, one tab each (Tag Wn): the
    /// enable and I/O words Wn.E, pickup Wn.PU followed by its curve and time dial, and the current
    /// it works on, Wn.W (Summing). FormF51N is the same dialog over the group 51N.
    /// </summary>
    public class FormF51 : FormSetpointsBase
    {
        protected GroupBox groupBox2 = new GroupBox();
        protected TabControl pages = new TabControl();
        protected InverseTimeCurves inverseTime = new InverseTimeCurves();
        protected EditControl edit_Dial = new EditControl();
        protected EditControl edit_Pickup = new EditControl();
        protected ButtonEnable enable = new ButtonEnable();
        protected Inputs inputs = new Inputs();
        protected Outputs outputs = new Outputs();
        protected Summing summing = new Summing(null);

        public FormF51()
        {
            SuspendLayout();
            for (int n = 1; n <= 4; n++)
            {
                TabPage page = new TabPage("Winding " + n);
                page.Tag = "W" + n;
                pages.TabPages.Add(page);
            }
            pages.Bounds = new Rectangle(6, 5, 710, 258);
            pages.SelectedIndexChanged += delegate { BindingSetpoint((string)pages.SelectedTab.Tag); };
            groupBox2.Text = "Inverse Time";
            groupBox2.Bounds = new Rectangle(17, 31, 690, 222);
            edit_Pickup.Caption = "Pickup:";
            edit_Pickup.Unit = "A";
            edit_Pickup.Bounds = new Rectangle(22, 19, 428, 24);
            edit_Dial.Caption = "Time Dial:";
            edit_Dial.Bounds = new Rectangle(8, 44, 442, 24);
            inverseTime.Caption = "Inverse Time Curves";
            inverseTime.ControlAutoSize = false;
            inverseTime.CountPerRow = 4;
            inverseTime.TimeDialControl = edit_Dial;
            inverseTime.Bounds = new Rectangle(8, 70, 547, 57);
            summing.CountPerRow = 6;
            summing.Bounds = new Rectangle(8, 130, 547, 18);
            enable.Group = groupBox2;
            enable.Bounds = new Rectangle(600, 15, 70, 26);
            outputs.Bounds = new Rectangle(8, 152, 330, 62);
            inputs.Bounds = new Rectangle(344, 152, 336, 62);
            groupBox2.Controls.AddRange(new Control[] { edit_Pickup, edit_Dial, inverseTime, summing, enable, outputs, inputs });
            save.Location = new Point(540, 270);
            save.Click += delegate { SaveSetpoints(); };
            cancel.Location = new Point(630, 270);
            Controls.Add(groupBox2);
            Controls.Add(pages);
            ClientSize = new Size(724, 306);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = "51: Inverse Time Phase Overcurrent";
            ResumeLayout(false);
            // the tabs of the windings that are disabled or that the relay lacks are greyed
            ((CDevice)DeviceDataSet.CDataSet.DataSet.Device).CheckTabpages(pages);
        }

        protected override void OnInitialize()
        {
            LoadSetpoints("51");
            BindingSetpoint((string)pages.TabPages[0].Tag);
        }

        protected override void BindingSetpoint(string id)
        {
            BindingIO(enable, inputs, outputs, id + ".E");
            inverseTime.BindingSetpointWithTimeDial(edit_Pickup.BindingSetpoint(m_Setpoints[id + ".PU"]).Next);
            summing.BindingSetpoint(m_Setpoints[id + ".W"]);
        }
    }
}
