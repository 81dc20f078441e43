namespace VALMELIX.Helpers
{
    /// <summary>
    /// Модель для кода, функции входа (выхода) и сообщения 
    /// на русском и английском языках
    /// </summary>
    public class EditMatrix
    {
        private readonly string mCurrentLanguage = string.Empty;

        /// <summary>
        /// Сообщение на текущем языке
        /// </summary>
        public string MessageCurrentLanguage => mCurrentLanguage == "en-US" ? MessageEnglish : MessageLocal;

        /// <summary>
        /// Сообщение на русском языке
        /// </summary>
        public string MessageLocal { get; set; }

        /// <summary>
        /// Сообщение на английском языке
        /// </summary>
        public string MessageEnglish { get; set; }

        /// <summary>
        /// Признак изменения сообщения
        /// </summary>
        public bool IsDefault { get; set; }

        public EditMatrix() { }
        public EditMatrix(string messageLocal, string messageEnglish, string currentLanguage, bool isDefault)
        {
            mCurrentLanguage = currentLanguage;
            MessageLocal = messageLocal;
            MessageEnglish = messageEnglish;
            IsDefault = isDefault;
        }
    }
}
