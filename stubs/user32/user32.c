/* Stand-in for the three user32.dll calls of Form1 under Mono: each returns success and does nothing. */
int AnimateWindow(void *hwnd, int time, int flags) { return 1; }
int ReleaseCapture(void) { return 1; }
int SendMessage(void *hwnd, int msg, int wparam, int lparam) { return 1; }
