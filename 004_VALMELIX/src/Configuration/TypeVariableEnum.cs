namespace VALMELIX.Configuration
{
    /// <summary>Перечень типовых сигналов</summary>
    public enum TypeVariableEnum
    {
        /// <summary>Не выбран</summary>
        NotSelected,
        /// <summary>Входной сигнал</summary>
        Input,
        /// <summary>Выходной сигнал</summary>
        Output,
        /// <summary>Функции управления</summary>
        ControlFunction,
        /// <summary>Выходные переменные</summary>
        OutputVariable,
        /// <summary>Локальные энергонезависимые переменные</summary>
        LocalVariableNonVolatile,
        /// <summary>Локальные энергозависимые переменные</summary>
        LocalVariableVolatile,
        /// <summary>Функция защиты </summary>
        Protection
    }
}
