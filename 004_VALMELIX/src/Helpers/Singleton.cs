/*
 * Holds application-wide state in one lazily created instance: the open device window, the active
 * configuration document, a clipboard set of model components, and the paths, version, name and
 * user settings that Init fills in. Init must run before anything reads Settings or AppVersion,
 * such as IsCheckUpdate. Init derives the data folder from the executing assembly's company and
 * product names, creates it, and loads the user settings from there.
 */
namespace VALMELIX.Helpers
{
    using VALMELIX.Configuration;
    using VALMELIX.CommonViewModels;
    using VALMELIX.ViewModels;
    using VALMELIX.Properties;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Главный класс-синглтон
    /// </summary>
    public class Singleton
    {
        #region Поля

        private static Singleton mInstance;

        /// <summary>
        /// Буффер для копирования, вырезания, вставки
        /// </summary>
        public readonly HashSet<ModelComponent> MnemoSchemeClipboard = new HashSet<ModelComponent>();

        /// <summary>
        /// Private so that the Instance property is the only place an object is created.
        /// </summary>
        private Singleton()
        {

        }

        #endregion Поля

        #region Свойства
        /// <summary>
        /// Экземпляр окна устройства
        /// </summary>
        public DeviceWindowViewModel DeviceWindow { get; set; }

        /// <summary>
        /// Текущий конфигурационный файл, откуда мы нажали "настройка"
        /// </summary>
        public ConfigurationFileViewModel ActiveDocument { get; set; }
        
        /// <summary>
        /// Путь к файлу логов
        /// </summary>
        public string PathToLog { get; private set; }

        /// <summary>
        /// Путь к папке с данными приложения
        /// </summary>
        public string PathToAppData { get; private set; }

        /// <summary>
        /// Путь к файлу с пользовательскими настройками
        /// </summary>
        public string PathToSettings { get; private set; }

        /// <summary>
        /// Пользовательские настройки приложения
        /// </summary>
        public UserSettings Settings { get; private set; }

        public ApplicationTextViewModel AppText { get; private set; }

        public Version AppVersion { get; private set; }

        public string AppName { get; private set; }

        public UpdateTarget Target { get; private set; }

        public bool IsCheckUpdate
        {
            get
            {
                // Проверять при запуске
                return Settings.CheckAppUpdates && AppVersion.Revision > 0;
            }
        }

        /// <summary>
        /// Экземпляр объекта Singleton
        /// </summary>
        public static Singleton Instance => mInstance ?? (mInstance = new Singleton());
        #endregion Свойства

        #region Методы
        public void Init(ApplicationTextViewModel appText)
        {
            try
            {
                // Init writes through Instance, which is the same object as this, since only
                // Instance creates one.
                Instance.Target = UpdateTarget.VALMELIX_Lite; 
                var fileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                // Version parses the file version string; a malformed string throws and is handled
                // by the catch below.
                var appVersion = new Version(fileVersion.FileVersion);
                Instance.AppVersion = appVersion;
                // Underscores become spaces, so VALMELIX_Lite yields the name "VALMELIX Lite".
                Instance.AppName = Instance.Target.ToString().Replace("_", " ");

                // The folder is LocalApplicationData\CompanyName\ProductName, taken from the
                // assembly's version resource; CreateDirectory does nothing if it already exists.
                var path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), fileVersion.CompanyName, fileVersion.ProductName);
                if (!string.IsNullOrEmpty(path))
                {
                    Directory.CreateDirectory(path);
                }
                Instance.PathToAppData = path;
                Instance.PathToSettings = System.IO.Path.Combine(path, Resources.AppSettingsFileName);
                Instance.PathToLog = System.IO.Path.Combine(path, Resources.AppLogFileName);

                // Settings are loaded from the same folder that the paths above point into.
                Instance.Settings = new UserSettings(path);
                Instance.Settings.Load();

                Instance.AppText = appText;
            }
            catch (Exception exception)
            {
                // Errors are only logged, not rethrown: properties assigned before the failing
                // step keep their values and the rest keep their defaults, so Settings can be null
                // after a failed Init.
                Utils.WriteErrorToFile(exception);
            }

        }
        #endregion Методы
    }
}
