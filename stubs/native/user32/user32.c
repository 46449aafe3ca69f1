/*
 * Stand-in for user32.dll (the Windows window manager API) on Mono/Linux, where Windows Forms
 * draws through X11 and no Win32 window manager exists. Mapped by stubs/native/Selnevel.Jalletor.Common.dll.config.
 */
#include <stdint.h>

#include "../include/jalletor_dc.h"

/*
 * SendMessageW: the programs send WM_UPDATEUISTATE through it (hide a control's focus rectangle).
 * Mono's controls keep no Win32 UI state to change, so the message is consumed and answered as
 * Windows documents for WM_UPDATEUISTATE: zero.
 */
intptr_t SendMessageW(intptr_t hWnd, uint32_t msg, intptr_t wParam, intptr_t lParam)
{
	(void)hWnd;
	(void)msg;
	(void)wParam;
	(void)lParam;
	return 0;
}

/*
 * LockWindowUpdate: the App stops a window's redrawing while it rebuilds a layout, then unlocks
 * it with a null handle. Mono's X11 controls repaint on their own, so there is nothing to hold:
 * answered as a successful call (nonzero).
 */
int32_t LockWindowUpdate(intptr_t hWndLock)
{
	(void)hWndLock;
	return 1;
}

/*
 * GetDC: the App asks for the screen DC (null window) to read the screen size and DPI at start-up
 * (DAPScreenUtility.InvalidScreenResolutionDPI). Windows Forms on Mono draws through X11, so any
 * window's DC is its screen's: a DC for the default screen of the X display, or null without one.
 */
intptr_t GetDC(intptr_t hWnd)
{
	(void)hWnd;
	return (intptr_t)jalletor_create_screen_dc();
}

/* ReleaseDC: frees a DC from GetDC; 1 when it was released, 0 for an unknown handle (as Windows). */
int32_t ReleaseDC(intptr_t hWnd, intptr_t hDC)
{
	(void)hWnd;
	return jalletor_free_dc(hDC);
}
