namespace VALMELIX.Configuration
{
  public enum LedMode
  {
    /// <summary>
    /// Индикатор выключен
    /// </summary>
    Off   = 0,
    
    /// <summary>
    /// Индикатор включен при наличии сигнала, отключен при его отсутвии
    /// </summary>
    Checked = 1,
    
    /// <summary>
    /// Индикатор включается после появления сигнала на входе
    /// </summary>
    Latch   = 2,
    
    /// <summary>
    /// Индикатор включен в течении 256 мс от момента подхода сигнала (независимо от окончания импульса)
    /// </summary>
    Pulse   = 3
  }
}
