namespace M3311.Resources {
    /// <summary>
    ///   The relay's data resources: its setpoint definitions and its configuration, kept as plain
    ///   XML files beside Resource.resx.
    /// </summary>
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("M3311.Resources.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string M3311_Config {
            get {
                return ResourceManager.GetString("M3311_Config");
            }
        }
        
        internal static string Setpoints_M3311 {
            get {
                return ResourceManager.GetString("Setpoints_M3311");
            }
        }
    }
}
