/*
 * Event data carrying one text message, set by the constructor and still writable afterward.
 */
using System;

namespace VALMELIX.Helpers.WordCreation
{
    internal class DocGenErrorArgs : EventArgs
    {
        public string Message { get; set; }
        public DocGenErrorArgs(string message)
        {
            Message = message;
        }
    }
}
