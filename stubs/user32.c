/*
 * Stand-in for user32.dll on systems other than Windows, where Mono maps user32.dll to this library
 * (see src/App.config). It holds the one call that BarcodeSaver makes. There is no window manager to
 * ask, so it brings no window forward and returns FALSE, as Windows does for a zero handle (Mono's
 * Process.MainWindowHandle is always 0).
 */
int SetForegroundWindow(void *hWnd)
{
    (void)hWnd;
    return 0;
}
