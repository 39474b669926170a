/*
 * Declares the Win32 imports that DPIAwareness uses to find the monitor a window is on and to read
 * that monitor's DPI. The enum values are passed straight to the native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace BrowserWindowHelper
{
    internal static class NativeMethods
    {
        public enum MonitorFlags
        {
            MONITOR_DEFAULTTONULL = 0X00000000,
            MONITOR_DEFAULTTOPRIMARY = 0X00000001,
            /// <summary>
            /// DPIAwareness uses this flag, so a window outside every monitor still maps to the
            /// closest one.
            /// </summary>
            MONITOR_DEFAULTTONEAREST = 0X00000002
        }

        [DllImport("user32.dll")]
        public static extern IntPtr MonitorFromWindow(IntPtr hwnd, UInt32 dwFlags);

        public enum MonitorDpiType
        {
            MDT_EFFECTIVE_DPI = 0,
            MDT_ANGULAR_DPI = 1,
            MDT_RAW_DPI = 2,

            MDT_DEFAULT = MDT_EFFECTIVE_DPI
        }

        /// <summary>
        /// The HRESULT comes back as an IntPtr; zero means success.
        /// </summary>
        [DllImport("Shcore.dll")]
        public static extern IntPtr GetDpiForMonitor(IntPtr hmonitor, MonitorDpiType dpiType, out UInt32 dpiX, out UInt32 dpiY);
    }
}
