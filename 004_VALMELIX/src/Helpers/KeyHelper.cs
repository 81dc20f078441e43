/*
 * Static WPF helpers: exact-modifier key checks, Color to and from packed integers, and an
 * in-place clamp; none of them keep state.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace VALMELIX.Helpers
{
    public static class KeyHelper
    {
        /// <summary>
        /// The equality tests for this modifier alone, so with Ctrl+Shift held all three of these
        /// properties read false.
        /// </summary>
        public static bool IsCtrlPressed => (Keyboard.Modifiers == ModifierKeys.Control);
        public static bool IsShiftPressed => (Keyboard.Modifiers == ModifierKeys.Shift);
        public static bool IsAltPressed => (Keyboard.Modifiers == ModifierKeys.Alt);
    }

#pragma warning disable CS1591

    public static class ColorExtension
    {
        /// <summary>
        /// The layout is 0xAARRGGBB: A=0xFF, R=0x12, G=0x34, B=0x56 gives 0xFF123456, and
        /// ToColor(uint) reverses it.
        /// </summary>
        public static uint ToUint(this Color color) => (uint)((color.A << 24) | (color.R << 16) | (color.G << 8) | (color.B)) & 0xffffffff;
        public static Color ToColor(this uint value) => Color.FromArgb((byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)(value));

        /// <summary>
        /// Alpha is dropped, and ToColor(int) rebuilds an opaque color.
        /// </summary>
        public static int ToInt(this Color color) => (color.R << 16) | (color.G << 8) | color.B;

        public static Color ToColor(this int value) => Color.FromRgb((byte)(value >> 16), (byte)(value >> 8), (byte)(value));
    }
    public static class IComparableStructExtension
    {
        /// <summary>
        /// Assigns through ref, changing the caller's variable; values already in range are left
        /// untouched.
        /// </summary>
        public static void Clamp<T>(this ref T val, T min, T max)
            where T : struct, IComparable<T>
        {
            if (val.CompareTo(min) < 0)
            {
                val = min;
            }
            else if (val.CompareTo(max) > 0)
            {
                val = max;
            }
        }
    }
#pragma warning restore CS1591, IL2070, IL2072, IL2026
}
