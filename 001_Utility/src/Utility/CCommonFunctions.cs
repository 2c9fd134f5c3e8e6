namespace Utility
{
    /// <summary>
    /// The relay menus' File transfers: the whole settings file from or to the connected relay.
    /// </summary>
    public static class CCommonFunctions
    {
        public static bool ReadFileFromRelay()
        {
            return CSetpointsFile.ReadFileFromDevice();
        }

        /// <summary>
        /// A file made for a newer firmware than the relay's is refused.
        /// </summary>
        public static bool WriteFileToRelay()
        {
            return new CSetpointsFile().WriteFileToDevice(CSetpointsFile.CheckFirmwareVersion);
        }
    }
}
