namespace M3311
{
    /// <summary>
    /// The M-3311 on its factory firmware (catalogue entry M3311_UTIL): System Type and
    /// Purchased Functions over Device_Utility.
    /// </summary>
    public class FormIPSUtility : Utility.FormUtilityContext
    {
        public FormIPSUtility()
            : base(new Device_Utility(), Resources.Resource.Setpoints_M3311, () => new FormSystemType(), () => new FormPurchasedFunctions())
        {
        }
    }
}
