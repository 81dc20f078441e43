namespace Languages {
    internal partial class en_US {
        
        internal static string WithTrolleyText {
            get {
                return ResourceManager.GetString("WithTrolleyText", resourceCulture);
            }
        }
        
        internal static string WordNumberText {
            get {
                return ResourceManager.GetString("WordNumberText", resourceCulture);
            }
        }
        
        internal static string WorkWithoutCurrentText {
            get {
                return ResourceManager.GetString("WorkWithoutCurrentText", resourceCulture);
            }
        }
        
        internal static string WrongPasswordTryAgainText {
            get {
                return ResourceManager.GetString("WrongPasswordTryAgainText", resourceCulture);
            }
        }
        
        internal static string YesText {
            get {
                return ResourceManager.GetString("YesText", resourceCulture);
            }
        }
        
        internal static string ZoneNameText {
            get {
                return ResourceManager.GetString("ZoneNameText", resourceCulture);
            }
        }
        
        internal static string ZonesText {
            get {
                return ResourceManager.GetString("ZonesText", resourceCulture);
            }
        }

        internal static string ZSCTText {
            get {
                return ResourceManager.GetString("ZSCTText", resourceCulture);
            }
        }
    }
}
