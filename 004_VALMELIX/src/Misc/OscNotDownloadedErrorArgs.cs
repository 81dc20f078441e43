/*
 * Event data with no fields; raising the event is itself the signal.
 */
using System;

namespace VALMELIX.Misc
{
    public class OscNotDownloadedErrorArgs : EventArgs
    {
        public OscNotDownloadedErrorArgs() : base() { }
    }
}
