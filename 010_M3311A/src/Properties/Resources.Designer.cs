namespace M3311A.Properties {
    /// <summary>
    ///   The toolbar images of the relay's context.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("M3311A.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap Metering {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Metering");
            }
        }
        
        internal static global::System.Drawing.Bitmap PhaseDiagram {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PhaseDiagram");
            }
        }
        
        internal static global::System.Drawing.Bitmap Setpoints {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Setpoints");
            }
        }
    }
}
