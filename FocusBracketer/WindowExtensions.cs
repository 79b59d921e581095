/*
 * Saves a window's left, top, width, height and state under a per-user registry key and puts them
 * back on a window later. The four coordinates are written as invariant-culture strings and the
 * state as an integer, so restoring parses each value the way it was written, whatever the user's
 * locale.
 */
using System;
using System.Globalization;
using System.Windows;
using Microsoft.Win32;

namespace FocusBracketer.Extensions
{
    /// <summary>
    /// Keeps a window's place, size and state under the current user's Software\FocusBracketer key.
    /// </summary>
    public static class WindowExtensions
    {
        private const string KeyName = "Software\\FocusBracketer";

        /// <summary>
        /// Does nothing until a size and location have been saved.
        /// </summary>
        public static void RestoreSizeAndLocation(this Window window)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
            {
                // Width is checked as the sign that a save has happened; a missing key or value
                // leaves the window's own size and place as they are.
                if (key == null || key.GetValue("Width") == null)
                {
                    return;
                }
                window.Left = Convert.ToDouble(key.GetValue("Left"), CultureInfo.InvariantCulture);
                window.Top = Convert.ToDouble(key.GetValue("Top"), CultureInfo.InvariantCulture);
                window.Width = Convert.ToDouble(key.GetValue("Width"), CultureInfo.InvariantCulture);
                window.Height = Convert.ToDouble(key.GetValue("Height"), CultureInfo.InvariantCulture);
                // The integer written by SaveSizeAndLocation is cast back to the WindowState enum.
                window.WindowState = (WindowState)Convert.ToInt32(key.GetValue("WindowState"));
            }
        }

        public static void SaveSizeAndLocation(this Window window)
        {
            // Opens the key, or creates it on the first save.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
            {
                key.SetValue("Left", window.Left.ToString(CultureInfo.InvariantCulture));
                key.SetValue("Top", window.Top.ToString(CultureInfo.InvariantCulture));
                key.SetValue("Width", window.Width.ToString(CultureInfo.InvariantCulture));
                key.SetValue("Height", window.Height.ToString(CultureInfo.InvariantCulture));
                key.SetValue("WindowState", (int)window.WindowState);
            }
        }
    }
}
