/*
 * Carries one log message string as event data for subscribed handlers.
 */
using System;

namespace VALMELIX.TerminalFinder
{
    public class TFLogEventArgs : EventArgs
    {
        public readonly string Message;
        
        internal TFLogEventArgs(string msg)
        {
            Message = msg;
        }
    }
}
