/*
 * Holds one event record for display: its number, timestamp, code, status and local and English
 * texts. Only Text goes through the base class's Set with its property name; the rest are plain
 * auto-properties. ToString writes a bracketed timestamp followed by the code, status and both
 * quoted texts.
 */
using CommonControlsLibrary.Helpers;
using System;

using VALMELIX.Helpers;
namespace VALMELIX.ViewModels {
    public class EventItemViewModel : ViewModelBase {
        private string mText;
        public int Number { get; set; }
        public DateTime Date { get; set; }
        public string DateString { get; set; }
        public string Code { get; set; }
        public string Status { get; set; }
        public string LocalText { get; set; }
        public string EnglishText { get; set; }
        public string Text {
            get { return mText; }
            set { Set( ref mText, value, nameof( Text ) ); }
        }

        public EventItemViewModel( int number, DateTime date, string code, string status,
                            string localText, string englishText, string text ) {
            Number = number;
            Date = date;
            // DateString is computed once here, so later changes to Date leave it stale.
            DateString = Utils.FormatDateTimeWithMs( date );            
            Code = code;
            Status = status;
            LocalText = localText;
            EnglishText = englishText;
            Text = text;
        }

        /// <summary>
        /// Unlike DateString, this uses a fixed day-first, 24-hour format with milliseconds.
        /// </summary>
        public override string ToString( ) => "[" + Date.ToString( "dd.MM.yyyy HH:mm:ss.fff" ) + "] " + Code + " " + Status + " \"" + LocalText + "\" \"" + EnglishText + "\"";
    }
}
