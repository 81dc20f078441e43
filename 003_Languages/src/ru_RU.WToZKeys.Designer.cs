namespace Languages {
    internal partial class ru_RU {
        
        /// <summary>
        ///   Looks up a localized string similar to с.
        /// </summary>
        internal static string WithText {
            get {
                return ResourceManager.GetString("WithText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to и т/заг.
        /// </summary>
        internal static string WithTrolleyText {
            get {
                return ResourceManager.GetString("WithTrolleyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slovo:.
        /// </summary>
        internal static string WordNumberText {
            get {
                return ResourceManager.GetString("WordNumberText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to работа без текущего.
        /// </summary>
        internal static string WorkWithoutCurrentText {
            get {
                return ResourceManager.GetString("WorkWithoutCurrentText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Неверный пароль, попробуйте снова.
        /// </summary>
        internal static string WrongPasswordTryAgainText {
            get {
                return ResourceManager.GetString("WrongPasswordTryAgainText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Да.
        /// </summary>
        internal static string YesText {
            get {
                return ResourceManager.GetString("YesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Зона.
        /// </summary>
        internal static string ZoneNameText {
            get {
                return ResourceManager.GetString("ZoneNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Зоны.
        /// </summary>
        internal static string ZonesText {
            get {
                return ResourceManager.GetString("ZonesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ШЧ.
        /// </summary>
        internal static string ZSCTText {
            get {
                return ResourceManager.GetString("ZSCTText", resourceCulture);
            }
        }
    }
}
