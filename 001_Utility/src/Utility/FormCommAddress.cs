namespace Utility
{
    /// <summary>
    /// The relay's communication address (COMM ADDRESS).
    /// </summary>
    public class FormCommAddress : FormSetpointsGroup
    {
        public FormCommAddress()
            : base("COMM", "Communication Address", new string[] { "ADDRESS" }, new string[] { "Address" })
        {
        }
    }
}
