namespace VALMELIX.Helpers
{
    /// <summary>
    /// Модель для кода, функции входа (выхода) и сообщения 
    /// на русском и английском языках
    /// </summary>
    public partial class ElementLib
    {
        private readonly string mCurrentLanguage = string.Empty;

        /// <summary>
        /// Сообщение на текущем языке
        /// </summary>
        public string MessageCurrentLanguage => mCurrentLanguage == "en-US" ? EnglishMessage : LocalMessage;

        /// <summary>
        /// Сообщение на русском языке
        /// </summary>
        public string LocalMessage { get; set; }

        /// <summary>
        /// Сообщение на английском языке
        /// </summary>
        public string EnglishMessage { get; set; }

        /// <summary>
        /// Признак изменения сообщения
        /// </summary>
        public bool IsDefault { get; set; }

        public ElementLib() { }
        public ElementLib(string messageLocal, string messageEnglish, string currentLanguage, bool isDefault)
        {
            mCurrentLanguage = currentLanguage;
            LocalMessage = messageLocal;
            EnglishMessage = messageEnglish;
            IsDefault = isDefault;
        }
    }
}
