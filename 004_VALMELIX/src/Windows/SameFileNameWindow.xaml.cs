/*
 * Declares five outcomes: replace or skip once, replace or skip all, or cancel.
 */
using Microsoft.Win32;
using System.Windows;

namespace VALMELIX.Windows
{
    public enum SameFileNameWindowResult
    {
        Replace,
        ReplaceAll,
        Skip,
        SkipAll,
        Cancel
    }

}
