/*
 * Stand-in for the one Windows user32 call a job makes at start that Mono does not have:
 * SetWindowPos, with which the exit dialog (021 OutForm) puts itself on top of other windows.
 * There is no Win32 window manager here, so it changes nothing and reports failure (0), which the
 * dialog does not check; the dialog opens as a normal window.
 */
int SetWindowPos(int hwnd, int insertAfter, int x, int y, int cx, int cy, int flags) { return 0; }
