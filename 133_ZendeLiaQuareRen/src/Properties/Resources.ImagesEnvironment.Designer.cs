namespace ZendeLia.QuareRen.Properties {
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap environment_16x {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("environment_16x", resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap environment_32x {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("environment_32x", resourceCulture)));
            }
        }
    }
}
