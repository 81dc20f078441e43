using CommonControlsLibrary.Helpers;

namespace VALMELIX.Helpers
{
    public partial class ElementLib
    {
        /// <summary>
        /// Код сообщения
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// Список функций
        /// </summary>
        public string Function { get; set; }

        /// <summary>
        /// Видимость ячеек матрицы сообщений (нужна при фильтрации ячеек идентичных сообщений)
        /// </summary>
        public bool IsVisible { get; set; } = true;

        public ElementLib(int code, string function, string messageLocal, string messageEnglish, string currentLanguage, bool isDefault) : 
            this(messageLocal, messageEnglish, currentLanguage, isDefault)
        {
            Code = code;
            Function = function;
        }
    }
}
