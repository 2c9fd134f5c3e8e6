namespace M3310
{
    /// <summary>
    /// The I/O map of the M-3310: 8 outputs and 6 blocking inputs per sub-function.
    /// </summary>
    public class CIOControlM3310 : Utility.CIOSetpointControl
    {
        public CIOControlM3310() : base(8, 6) { }
    }
}
