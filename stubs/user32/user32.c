/*
 * Stand-in for the two USER32.DLL calls of Win32Utils (ShowWindow, SetForegroundWindow).
 * Windows' window manager is not here; under Mono the program's App.config maps USER32.DLL
 * to this library, and each call reports success without touching any window.
 */
int ShowWindow(void *hWnd, int nCmdShow)
{
	(void)hWnd;
	(void)nCmdShow;
	return 1;
}

int SetForegroundWindow(void *hWnd)
{
	(void)hWnd;
	return 1;
}
