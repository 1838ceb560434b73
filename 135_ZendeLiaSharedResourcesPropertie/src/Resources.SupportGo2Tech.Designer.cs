namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {
        public static string mnu_Support_Go2tech {
            get {
                return ResourceManager.GetString("mnu_Support_Go2tech", resourceCulture);
            }
        }
    }
}
