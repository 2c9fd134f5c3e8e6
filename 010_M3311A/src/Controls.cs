using System.Windows.Forms;
using Setpoint;

namespace M3311A
{
    /// <summary>
    /// The inputs of the relay (BasicControls.Inputs): 6 regular and 12 extended.
    /// </summary>
    public class Inputs : BasicControls.Inputs
    {
    }

    /// <summary>
    /// The output contacts of the relay (BasicControls.Outputs): 8 regular and 8 extended, bits
    /// 0-15 of the outputs word.
    /// </summary>
    public class Outputs : BasicControls.Outputs
    {
    }

    /// <summary>
    /// The setpoint dialog base that every relay shares. A function's I/O is three words: the
    /// enable word (bit 15) holding inputs 1-6, the next one inputs 7-18, the third the outputs.
    /// </summary>
    public class FormSetpointsBase : Utility.FormSetpointsBase
    {
        protected override CSetpoint BindingIO(BasicControls.ButtonEnable enable, BasicControls.Inputs input, BasicControls.Outputs output, CSetpoint io)
        {
            return BindingThreeWords(enable, input, output, io);
        }

        public static CSetpoint BindingThreeWords(BasicControls.ButtonEnable enable, BasicControls.Inputs input, BasicControls.Outputs output, CSetpoint io)
        {
            enable.BindingSetpoint(io);
            input.BindingSetpoint(io, io.Next);
            output.BindingSetpoint(io.Next.Next);
            enable.Associate(output, input);
            return io;
        }

        protected override CSetpoint BindingIO(BasicControls.ButtonEnable enable, BasicControls.Inputs input, BasicControls.Outputs output, string id)
        {
            return BindingIO(enable, input, output, m_Setpoints[id]);
        }
    }

    /// <summary>
    /// A sub-function label of FormStatus with its pickup and timeout LEDs.
    /// </summary>
    public class CStatusLabel : BasicControls.CStatusLabel
    {
    }

    /// <summary>
    /// The inverse time curve choice with its time dial (BasicControls.InverseTimeCurves).
    /// </summary>
    public class InverseTimeCurves : BasicControls.InverseTimeCurves
    {
    }

    /// <summary>
    /// The IPSlogic functions dialog (Utility.FormExternalLogic over the group IPSlogic).
    /// </summary>
    public class FormIPSLogic : Utility.FormExternalLogic
    {
        public FormIPSLogic()
            : base("IPSlogic", "IPSlogic")
        {
        }

        protected override CSetpoint BindingIO(BasicControls.ButtonEnable enable, BasicControls.Inputs input, BasicControls.Outputs output, CSetpoint io)
        {
            return FormSetpointsBase.BindingThreeWords(enable, input, output, io);
        }

        /// <summary>
        /// Initiating inputs 1-6 sit in bits 8-13 of IINIT, as 50BF, BM and All Setpoints read them.
        /// </summary>
        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            if (setpoint.ID.EndsWith(".IINIT")) return CreateInputs(setpoint, "Initiating Inputs", false);
            Control control = base.CreateControl(setpoint, caption);
            int device = DeviceDataSet.CDataSet.DataSet.Device.DeviceID;
            if (!setpoint.ID.EndsWith(".FINIT") || (device != 179 && device != 205)) return control;
            // Under the function mask, the 87H/T phases A-C that initiate: bits 12-14 of FINIT4 on
            // the M-3311A, 4-6 on the M-3311B, past the sub-functions, where All Setpoints and
            // File › Compare read them.
            int first = device == 179 ? 12 : 4;
            BasicControls.ChecksGroup phases = new BasicControls.ChecksGroup();
            phases.Checks = System.Array.ConvertAll(new[] { "A", "B", "C" }, phase => new CheckBox { Text = phase, TabIndex = first + phase[0] - 'A' });
            phases.Caption = "Initiating 87H/T Phase";
            phases.Bounds = new System.Drawing.Rectangle(0, control.Height + 4, control.Width, 40);
            phases.BindingSetpoint(m_Setpoints[setpoint.ID + "4"]);
            Panel row = new Panel();
            row.Size = new System.Drawing.Size(control.Width, phases.Bottom);
            row.Controls.Add(control);
            row.Controls.Add(phases);
            return row;
        }
    }

    /// <summary>
    /// Which current a function works on: 0 Summing 1, 1 Summing 2, 2-5 windings W1-W4.
    /// </summary>
    public class Summing : BasicControls.Radiosbase
    {
        public Summing(System.ComponentModel.IContainer container)
        {
            if (container != null) container.Add(this);
            string[] captions = { "Summing 1", "Summing 2", "W1", "W2", "W3", "W4" };
            RadioButton[] radios = new RadioButton[captions.Length];
            for (int i = 0; i < captions.Length; i++)
            {
                radios[i] = new RadioButton();
                radios[i].Text = captions[i];
                radios[i].TabIndex = i;
            }
            Radios = radios;
        }
    }
}
