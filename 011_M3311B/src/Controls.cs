namespace M3311B
{
    /// <summary>
    /// The inputs of the relay (BasicControls.Inputs): 6 regular and 12 extended.
    /// </summary>
    public class Inputs : BasicControls.Inputs
    {
    }

    /// <summary>
    /// The output contacts of the relay (BasicControls.Outputs): 8 regular and 8 extended.
    /// </summary>
    public class Outputs : BasicControls.Outputs
    {
    }

    /// <summary>
    /// The setpoint dialog base: the function I/O is three words, as the M-3311A's.
    /// </summary>
    public class FormSetpointsBase : M3311A.FormSetpointsBase
    {
    }

    /// <summary>
    /// A sub-function label of FormStatus with its pickup and timeout LEDs.
    /// </summary>
    public class CStatusLabel : BasicControls.CStatusLabel
    {
    }

    /// <summary>
    /// A metered value of the phase diagram (Utility.MeteringBox).
    /// </summary>
    public class MeteringBox : Utility.MeteringBox
    {
        public new MeteringBox Next
        {
            get { return (MeteringBox)base.Next; }
            set { base.Next = value; }
        }
    }

    /// <summary>
    /// The inverse time curves (BasicControls.InverseTimeCurves); the M-3311B adds three IEEE
    /// curves to the eight, 1-based as File › Compare lists them.
    /// </summary>
    public class InverseTimeCurves : BasicControls.InverseTimeCurves
    {
        public static new string GetCurveType(int value)
        {
            string[] ieee = { "IEEE Moderately Inverse", "IEEE Very Inverse", "IEEE Extremely Inverse" };
            return value >= 9 && value <= 11 ? ieee[value - 9] : BasicControls.InverseTimeCurves.GetCurveType(value);
        }
    }

    /// <summary>
    /// System Type of the factory context (the M-3311A's dialog).
    /// </summary>
    public class FormSystemType : M3311A.FormSystemType
    {
    }

    /// <summary>
    /// Purchased Functions of the factory context (the M-3311A's dialog over this device).
    /// </summary>
    public class FormPurchasedFunctions : M3311A.FormPurchasedFunctions
    {
    }
}
