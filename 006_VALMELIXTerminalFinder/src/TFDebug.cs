/*
 * Provides an internal Log call for debug messages; its body is empty.
 */
using System;

namespace VALMELIX.TerminalFinder
{
    static class TFDebug
    {
        internal static void Log(String message)
        {
        }
    }
}
