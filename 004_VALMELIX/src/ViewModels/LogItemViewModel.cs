/*
 * Holds one numbered log entry with its timestamp and text, and renders it as a bracketed
 * timestamp followed by the text.
 */
using System;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels
{
  public class LogItemViewModel
  {
    public int Number { get; set; }
    public DateTime Date { get; set; }
    public string DateString { get; set; }
    public string Text { get; set; }

    public LogItemViewModel(int number, DateTime date, string text)
    {
      Number = number;
      Date = date;
      // Computed once here from the constructor's date argument.
      DateString = Utils.FormatDateTimeWithMs(date);
      Text = text;
    }

    /// <summary>
    /// Formats Date directly with milliseconds rather than reading DateString.
    /// </summary>
    public override string ToString() => "[" + Date.ToString("dd.MM.yyyy HH:mm:ss.fff") + "] " + Text;
  }
}
