namespace M3311A.Resources {
    /// <summary>
    ///   The relay's data resources: its setpoint definitions and the templates of its event and through fault files, kept as plain
    ///   XML files beside Resource.resx.
    /// </summary>
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("M3311A.Resources.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Setpoints_M3311A {
            get {
                return ResourceManager.GetString("Setpoints_M3311A");
            }
        }
        
        internal static string SER_M3311A {
            get {
                return ResourceManager.GetString("SER_M3311A");
            }
        }
        
        internal static string TF_M3311A {
            get {
                return ResourceManager.GetString("TF_M3311A");
            }
        }
    }
}
