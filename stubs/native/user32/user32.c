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

/* POINT and SIZE as UpdateLayeredWindow takes them. */
typedef struct jalletor_point {
	int32_t x;
	int32_t y;
} jalletor_point;

typedef struct jalletor_size {
	int32_t cx;
	int32_t cy;
} jalletor_size;

typedef int (*jalletor_XErrorHandler)(void *, void *);
typedef jalletor_XErrorHandler (*jalletor_XSetErrorHandler)(jalletor_XErrorHandler);
typedef int (*jalletor_XQueryTree)(void *, unsigned long, unsigned long *, unsigned long *, unsigned long **, unsigned int *);
typedef int (*jalletor_XFree)(void *);
typedef int (*jalletor_XSync)(void *, int);
typedef void (*jalletor_XShapeCombineRectangles)(void *, unsigned long, int, int, int, void *, int, int, int);

/* Xlib's XSetWindowAttributes, of which only override_redirect is set (CWOverrideRedirect). */
typedef struct jalletor_window_attributes {
	unsigned long background_pixmap;
	unsigned long background_pixel;
	unsigned long border_pixmap;
	unsigned long border_pixel;
	int bit_gravity;
	int win_gravity;
	int backing_store;
	unsigned long backing_planes;
	unsigned long backing_pixel;
	int save_under;
	long event_mask;
	long do_not_propagate_mask;
	int override_redirect;
	unsigned long colormap;
	unsigned long cursor;
} jalletor_window_attributes;
typedef int (*jalletor_XChangeWindowAttributes)(void *, unsigned long, unsigned long, jalletor_window_attributes *);

#define JALLETOR_CW_OVERRIDE_REDIRECT (1L << 9)

#define JALLETOR_SHAPE_INPUT 2
#define JALLETOR_SHAPE_SET 0

/* Swallows the X error of a window that is gone, while the input shape is set. */
static int ignore_x_error(void *display, void *error)
{
	(void)display;
	(void)error;
	return 0;
}

/*
 * Lets the pointer pass through the top-level X window that holds the window hWnd (a Mono window's
 * handle is its X window): an empty input shape, what WS_EX_TRANSPARENT gives a layered window on
 * Windows. Mono keeps no such style, and X finds the window under the pointer (a drop target among
 * them) by input shape. libX11 and libXext are opened at run time, as for the screen DCs.
 */
static void pass_pointer_through(intptr_t hWnd)
{
	void *x11 = dlopen("libX11.so.6", RTLD_LAZY | RTLD_LOCAL);
	void *xext = dlopen("libXext.so.6", RTLD_LAZY | RTLD_LOCAL);
	if (x11 != NULL && xext != NULL) {
		jalletor_XOpenDisplay openDisplay = (jalletor_XOpenDisplay)dlsym(x11, "XOpenDisplay");
		jalletor_XCloseDisplay closeDisplay = (jalletor_XCloseDisplay)dlsym(x11, "XCloseDisplay");
		jalletor_XSetErrorHandler setErrorHandler = (jalletor_XSetErrorHandler)dlsym(x11, "XSetErrorHandler");
		jalletor_XQueryTree queryTree = (jalletor_XQueryTree)dlsym(x11, "XQueryTree");
		jalletor_XFree xfree = (jalletor_XFree)dlsym(x11, "XFree");
		jalletor_XSync xsync = (jalletor_XSync)dlsym(x11, "XSync");
		jalletor_XShapeCombineRectangles shapeRectangles = (jalletor_XShapeCombineRectangles)dlsym(xext, "XShapeCombineRectangles");
		jalletor_XChangeWindowAttributes changeAttributes = (jalletor_XChangeWindowAttributes)dlsym(x11, "XChangeWindowAttributes");
		void *display = (openDisplay && closeDisplay && setErrorHandler && queryTree && xfree && xsync && shapeRectangles && changeAttributes) ? openDisplay(NULL) : NULL;
		if (display != NULL) {
			jalletor_XErrorHandler previous = setErrorHandler(ignore_x_error);
			unsigned long window = (unsigned long)hWnd;
			unsigned long root = 0;
			unsigned long parent = 0;
			unsigned long *children = NULL;
			unsigned int count = 0;
			/* Up to the child of the root window: the top-level window the pointer finds. */
			while (queryTree(display, window, &root, &parent, &children, &count) && parent != 0 && parent != root) {
				if (children != NULL) {
					xfree(children);
					children = NULL;
				}
				window = parent;
			}
			if (children != NULL) {
				xfree(children);
			}
			shapeRectangles(display, window, JALLETOR_SHAPE_INPUT, 0, 0, NULL, 0, JALLETOR_SHAPE_SET, 0);
			/* Not yet shown (the form's Load): kept from a window manager, which would frame it in a
			 * window of its own that takes the pointer, as Windows frames no layered window. */
			jalletor_window_attributes attributes = {0};
			attributes.override_redirect = 1;
			changeAttributes(display, window, JALLETOR_CW_OVERRIDE_REDIRECT, &attributes);
			xsync(display, 0);
			setErrorHandler(previous);
			closeDisplay(display);
		}
	}
	if (xext != NULL) {
		dlclose(xext);
	}
	if (x11 != NULL) {
		dlclose(x11);
	}
}

/*
 * UpdateLayeredWindow: the App's drag window (WS_EX_LAYERED | WS_EX_TRANSPARENT) hands the window
 * system its drag image, the bitmap selected into a memory DC, with its place and size. Mono's X11
 * windows have no layered content to hand it to; the place and size are those the form already set
 * before the call. What is kept is the transparency to the pointer (pass_pointer_through), so the
 * drag window under the pointer does not hide the drop target beneath it. Answers success for a
 * window and a source DC of ours with a bitmap selected (or no source DC: a move only), as Windows
 * does for a valid call; 0 otherwise.
 */
int32_t UpdateLayeredWindow(intptr_t hWnd, intptr_t hdcDst, const jalletor_point *pptDst, const jalletor_size *psize,
	intptr_t hdcSrc, const jalletor_point *pptSrc, uint32_t crKey, const void *pblend, uint32_t dwFlags)
{
	(void)hdcDst;
	(void)pptDst;
	(void)psize;
	(void)pptSrc;
	(void)crKey;
	(void)pblend;
	(void)dwFlags;
	if (hWnd == 0) {
		return 0;
	}
	jalletor_dc *src = jalletor_dc_from_handle(hdcSrc);
	if (hdcSrc != 0 && (src == NULL || src->bitmap == 0)) {
		return 0;
	}
	pass_pointer_through(hWnd);
	return 1;
}
