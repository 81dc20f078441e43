using System;
using System.IO;
using Newtonsoft.Json;
using VALMELIX.Properties;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Пользовательские настройки приложения (файл JSON в папке данных приложения)
    /// </summary>
    public class UserSettings
    {
        private readonly string mPath;

        // Поля, а не свойства: передаются по ref в Set(...)
        public bool CheckAppUpdates = true;
        public int DevicesSortModeIndex;
        public byte SlaveID = 1;
        public string TerminalIpAddress = "127.0.0.1";
        public string TestsFolder;

        public string Language { get; set; }
        public string SkipVersion { get; set; }
        public string ServerIp { get; set; } = "127.0.0.1";

        public UserSettings(string folderPath)
        {
            mPath = Path.Combine(folderPath, Resources.AppSettingsFileName);
        }

        public void Load()
        {
            if (!File.Exists(mPath))
            {
                return;
            }
            try
            {
                JsonConvert.PopulateObject(File.ReadAllText(mPath), this);
            }
            catch (Exception exception)
            {
                // Испорченный файл: остаются значения по умолчанию
                Utils.WriteErrorToFile(exception, mPath);
            }
        }

        public void Save()
        {
            File.WriteAllText(mPath, JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }
}
