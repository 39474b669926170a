using System;
using System.Diagnostics;

namespace BrowserWindowHelper
{
    public static class DPIAwareness
    {
        /// <summary>
        /// Failures are logged and returned as 0 rather than thrown; the caller prints its error
        /// message for 0.
        /// </summary>
        public static float PerMonitorDpiForWindow(IntPtr hwnd)
        {
            float dpi = 0.0f;
            try
            {
                IntPtr monitor;

                // NEAREST maps a window that lies off every monitor to the closest one, so a valid
                // window never yields a null monitor.
                monitor = NativeMethods.MonitorFromWindow(hwnd, (uint)NativeMethods.MonitorFlags.MONITOR_DEFAULTTONEAREST);
                dpi = PerMonitorDpi(monitor);

                Trace.TraceInformation(
                    string.Format("PerMonitorDpiForWindow (W: {0}, M: {1}): {2}",
                                   hwnd, monitor,
                                   dpi));
            }
            catch (Exception error)
            {
                Trace.TraceError("Couldn't get per monitor details: " + error.Message);
            }

            return dpi;
        }

        public static float PerMonitorDpi(IntPtr hMonitor)
        {
            try
            {
                UInt32 dpiX = 0;
                UInt32 dpiY = 0;
                IntPtr result;

                result = NativeMethods.GetDpiForMonitor(hMonitor, NativeMethods.MonitorDpiType.MDT_EFFECTIVE_DPI, out dpiX, out dpiY);
                Trace.TraceInformation(
                    string.Format("GetDpiForMonitor ({0}): dpiX = {1}, dpiY = {2}",
                                  result, dpiX.ToString(Properties.Resources.Culture), dpiY.ToString(Properties.Resources.Culture)));
                // Only the horizontal value is returned; effective DPI is the same on both axes,
                // e.g. 144 at 150% scaling. A failed call gives 0.
                return result == IntPtr.Zero ? dpiX : 0.0f;
            }
            catch (Exception error)
            {
                Trace.TraceError("Couldn't get per monitor details: " + error.Message);
                return (0.0f);
            }
        }
    }
}
