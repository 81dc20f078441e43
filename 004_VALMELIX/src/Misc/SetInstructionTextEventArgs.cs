using System;

namespace VALMELIX.Misc
{
    /// <summary>
    /// Представляет данные для события установки текста инструкции
    /// </summary>
    public class SetInstructionTextEventArgs : EventArgs
    {
        /// <summary>
        /// Текст инструкции
        /// </summary>
        public string InstructionText { get; set; }
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="SetInstructionTextEventArgs"/>
        /// </summary>
        /// <param name="text"></param>
        public SetInstructionTextEventArgs(string text)
        {
            InstructionText = text;
        }
    }
}
