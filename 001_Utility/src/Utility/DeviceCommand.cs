namespace Utility
{
    /// <summary>
    /// Registers that the relay contexts use as commands.
    /// </summary>
    public static class DeviceCommand
    {
        /// <summary>
        /// The keep-alive poll of a connected relay: a harmless read of its device id register.
        /// </summary>
        public const int CustomCommand = 0;
    }
}
