namespace M3311
{
    /// <summary>
    /// The I/O map of the M-3311: 8 outputs and 6 blocking inputs per sub-function.
    /// </summary>
    public class CIOControlM3311 : Utility.CIOSetpointControl
    {
        public CIOControlM3311() : base(8, 6) { }
    }
}
