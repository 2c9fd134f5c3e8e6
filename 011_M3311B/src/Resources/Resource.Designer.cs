namespace M3311B.Resources {
    /// <summary>
    ///   The relay's data resources: its setpoint definitions, kept as a plain XML file beside
    ///   Resource.resx.
    /// </summary>
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("M3311B.Resources.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Setpoints_M3311B {
            get {
                return ResourceManager.GetString("Setpoints_M3311B");
            }
        }
    }
}
