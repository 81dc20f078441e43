using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Найдена новая версия: путь к установщику и описание изменений (Markdown)
    /// </summary>
    public class UpdateAvailableEventArgs : EventArgs
    {
        public string NewVersion { get; set; }
        public string InstallerPath { get; set; }
        public string MarkdownText { get; set; }
    }

    /// <summary>
    /// Проверка завершена без новой версии
    /// </summary>
    public class UpdateNotifierEventArgs : EventArgs
    {
        public CheckUpdateResult Result { get; set; }
    }

    /// <summary>
    /// Проверка обновлений в папке обновлений на сервере (Settings.ServerIp):
    /// установщики "{Target}_{версия}.exe", рядом описание "{Target}_{версия}.md"
    /// </summary>
    public class UpdateNotifier
    {
        private const string mUpdatesFolderPath = @"документы\РАЗРАБОТКА\SOFT\Updates";
        private readonly UpdateTarget mTarget;
        private readonly TypeTarget mType;

        public event EventHandler UpdateStatus;

        public UpdateNotifier(UpdateTarget target, TypeTarget type)
        {
            mTarget = target;
            mType = type;
        }

        public void CheckUpdate(Version currentVersion)
        {
            Task.Run(() => UpdateStatus?.Invoke(this, FindUpdate(currentVersion)));
        }

        private EventArgs FindUpdate(Version currentVersion)
        {
            try
            {
                string folder = Path.Combine(@"\\" + Singleton.Instance.Settings.ServerIp, mUpdatesFolderPath, mType.ToString());
                string prefix = mTarget + "_";
                var newest = Directory.GetFiles(folder, prefix + "*.exe")
                    .Select(path => new { Path = path, Version = Version.TryParse(Path.GetFileNameWithoutExtension(path).Substring(prefix.Length), out var v) ? v : null })
                    .Where(g => g.Version != null && g.Version > currentVersion)
                    .OrderByDescending(g => g.Version)
                    .FirstOrDefault();
                if (newest == null)
                {
                    return new UpdateNotifierEventArgs { Result = CheckUpdateResult.NoUpdates };
                }
                string markdownPath = Path.ChangeExtension(newest.Path, ".md");
                return new UpdateAvailableEventArgs
                {
                    NewVersion = newest.Version.ToString(),
                    InstallerPath = newest.Path,
                    MarkdownText = File.Exists(markdownPath) ? File.ReadAllText(markdownPath) : null
                };
            }
            catch (Exception exception)
            {
                Utils.WriteErrorToFile(exception);
                return new UpdateNotifierEventArgs { Result = CheckUpdateResult.Fail };
            }
        }
    }
}
