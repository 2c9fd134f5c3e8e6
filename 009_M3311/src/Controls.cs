namespace M3311
{
    /// <summary>
    /// The 6 inputs of the M-3311 (bits 8-13 of a function word, see BasicControls.Inputs).
    /// </summary>
    public class Inputs : BasicControls.Inputs
    {
        public Inputs()
            : base(6)
        {
        }
    }

    /// <summary>
    /// The 8 output contacts of the M-3311 (bits 0-7 of a function word).
    /// </summary>
    public class Outputs : BasicControls.Outputs
    {
        public Outputs()
            : base(8)
        {
        }
    }

    /// <summary>
    /// The setpoint dialog base that every relay shares (Utility.FormSetpointsBase).
    /// </summary>
    public class FormSetpointsBase : Utility.FormSetpointsBase
    {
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
    /// The external functions dialog (Utility.FormExternalLogic).
    /// </summary>
    public class FormIPSLogic : Utility.FormExternalLogic
    {
    }
}
