using System;

namespace VALMELIX.Misc
{
    /// <summary>
    /// Представляет данные для события о том, что опция остановилась и необходимо сообщение о продолжении
    /// </summary>
    public class OptionCantContinueEventArgs : EventArgs
    {
    }
}
