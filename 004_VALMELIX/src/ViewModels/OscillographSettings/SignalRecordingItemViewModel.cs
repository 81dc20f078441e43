using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;

namespace VALMELIX.ViewModels.OscillographSettings
{
    /// <summary>
    /// Модель представления: сигнал, регистрируемый осциллографом, и режим пуска по нему
    /// </summary>
    public class SignalRecordingItemViewModel : ViewModelBase
    {
        private OscModeEnum mOscMode;

        /// <summary>
        /// Имя элемента
        /// </summary>
        public string ElementName { get; }

        /// <summary>
        /// Описание сигнала
        /// </summary>
        public string Header { get; }

        /// <summary>
        /// Режим пуска осциллографа
        /// </summary>
        public OscModeEnum OscMode
        {
            get => mOscMode;
            set => Set(ref mOscMode, value);
        }

        public SignalRecordingItemViewModel(string elementName, string header, OscModeEnum oscMode)
        {
            ElementName = elementName;
            Header = header;
            mOscMode = oscMode;
        }
    }
}
