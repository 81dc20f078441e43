namespace VALMELIX.Helpers
{
    /// <summary>
    /// Откуда берётся значение сигнала векторной диаграммы (VectorSignal.Type): вход AI или расчётная величина AE
    /// </summary>
    public static class GroupType
    {
        public const int In = 0;
    }
}
