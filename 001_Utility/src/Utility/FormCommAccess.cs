namespace Utility
{
    /// <summary>
    /// The relay's new communication access code (COMACCESS CODE); the relay asks for it at the
    /// next connection.
    /// </summary>
    public class FormCommAccess : FormSetpointsGroup
    {
        public FormCommAccess()
            : base("COMACCESS", "Communication Access Code", new string[] { "CODE" },
                  new string[] { "Access Code" })
        {
        }
    }
}
