namespace VALMELIX.Configuration
{
  public enum OscMode
  {
    /// <summary>
    /// Измерение выключен
    /// </summary>
    Off = 0,
    
    /// <summary>
    /// Фиксация срабатывания по переднему фронту
    /// </summary>
    Rise = 1,

    /// <summary>
    /// Фиксация срабатывания по заднему фронту
    /// </summary>
    Fall = 2,
    
    /// <summary>
    /// Фиксация срабатывания по обоим фронтам
    /// </summary>
    RiseFall = 3,
    
    /// <summary>
    /// Фиксация срабатывания по уровню (в зависимости от сигнала)
    /// </summary>
    Signal = 4
  }
}
