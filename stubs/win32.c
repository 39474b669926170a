/* A stand-in for the two Windows calls that src/NativeMethods.cs imports, user32.dll's
 * MonitorFromWindow and Shcore.dll's GetDpiForMonitor; used by the tests only.
 * Its desktop: monitor 1, the primary, at 96 effective DPI, and monitor 2 at 144 (150% scaling).
 * A window handle's high 16 bits name the monitor that the window lies on, 0 meaning off every
 * monitor. */
#include <stdint.h>

#define MONITOR_DEFAULTTONULL 0
#define MDT_EFFECTIVE_DPI 0
#define S_OK 0
#define E_INVALIDARG ((int32_t)0x80070057)

static const uint32_t effective_dpi[] = { 0, 96, 144 };

void *MonitorFromWindow(void *hwnd, uint32_t flags)
{
    uintptr_t monitor = ((uintptr_t)hwnd >> 16) & 0xFFFF;

    if (monitor == 1 || monitor == 2)
    {
        return (void *)monitor;
    }
    return flags == MONITOR_DEFAULTTONULL ? 0 : (void *)1;
}

int32_t GetDpiForMonitor(void *hmonitor, int32_t dpiType, uint32_t *dpiX, uint32_t *dpiY)
{
    uintptr_t monitor = (uintptr_t)hmonitor;

    if ((monitor != 1 && monitor != 2) || dpiType != MDT_EFFECTIVE_DPI)
    {
        return E_INVALIDARG;
    }
    *dpiX = effective_dpi[monitor];
    *dpiY = effective_dpi[monitor];
    return S_OK;
}
