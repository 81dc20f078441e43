/*
 * Declares an event argument with no data, used to signal a request for board numbers, and a
 * result record for one analog board's test.
 */
using System;
using System.Collections.Generic;

using LanguageHelper;

namespace VALMELIX.Misc.VerificationProtocolOptions
{
    public class BoardsNumbersRequestEventArg : EventArgs
    {
    }

    public class AnalogBoardTestResult
    {
        public string BoardNumber { get; set; }
        public bool HaveMismatch { get; set; }
        /// <summary>
        /// Created with each instance, so it starts empty rather than null.
        /// </summary>
        public Dictionary<string, string> Signals = new Dictionary<string, string>();

        public AnalogBoardTestResult(string boardNumber)
        {
            this.BoardNumber = boardNumber;
        }
    }


}
