/*
 * Checks the DPI values that DPIAwareness returns for fixed window and monitor handles, pinning
 * both a scaled reading and the fallback values the methods give.
 */
using System;
using Xunit;

namespace BrowserWindowHelper
{
    public class DPIAwarenessTests
    {
        [Fact]
        public void PerMonitorDpiForWindowReadsTheWindowsMonitorAndTheNearestForAWindowOffEveryMonitor()
        {
            Assert.Equal(144f, DPIAwareness.PerMonitorDpiForWindow(new IntPtr(0x2002A)));
            Assert.Equal(96f, DPIAwareness.PerMonitorDpiForWindow(new IntPtr(0x2A)));
        }

        [Fact]
        public void PerMonitorDpiReadsTheMonitorAndGivesZeroForOneTheCallRefuses()
        {
            Assert.Equal(144f, DPIAwareness.PerMonitorDpi(new IntPtr(2)));
            // This handle is expected to yield zero rather than throw an exception.
            Assert.Equal(0f, DPIAwareness.PerMonitorDpi(new IntPtr(7)));
        }
    }
}
