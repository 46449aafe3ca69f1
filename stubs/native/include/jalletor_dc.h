/*
 * Device contexts for the user32/gdi32 stand-ins (stubs/native/user32, stubs/native/gdi32) on
 * Mono/Linux. A screen DC is a small block that holds what the X display reports for its default
 * screen (size in pixels, colour depth); GetDC/CreateDCW make one, GetDeviceCaps reads it,
 * ReleaseDC/DeleteDC free it. A memory DC (CreateCompatibleDC) is the same block with the bitmap
 * that SelectObject put in it. libX11 is opened at run time, so the stand-ins need no X headers
 * or libraries to build; without a display no DC is made (the callers then see a null handle).
 */
#ifndef JALLETOR_DC_H
#define JALLETOR_DC_H

#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>

#define JALLETOR_DC_MAGIC 0x4A444321u /* "JDC!" */

typedef struct jalletor_dc {
	uint32_t magic;
	int32_t width;      /* HORZRES */
	int32_t height;     /* VERTRES */
	int32_t depth;      /* BITSPIXEL */
	int32_t logpixels;  /* LOGPIXELSX / LOGPIXELSY */
	intptr_t bitmap;    /* a memory DC's selected bitmap (SelectObject); 0 on a screen DC */
} jalletor_dc;

/* Mono's Windows Forms lays out at 96 logical pixels per inch (libgdiplus reports the screen at 96). */
#define JALLETOR_LOGICAL_DPI 96

typedef void *(*jalletor_XOpenDisplay)(const char *);
typedef int (*jalletor_XCloseDisplay)(void *);
typedef int (*jalletor_XDefaultScreen)(void *);
typedef int (*jalletor_XDisplayWidth)(void *, int);
typedef int (*jalletor_XDisplayHeight)(void *, int);
typedef int (*jalletor_XDefaultDepth)(void *, int);

/* A DC for the default screen of the X display named by DISPLAY, or NULL when there is none. */
static inline jalletor_dc *jalletor_create_screen_dc(void)
{
	void *x11 = dlopen("libX11.so.6", RTLD_LAZY | RTLD_LOCAL);
	if (x11 == NULL) {
		return NULL;
	}
	jalletor_XOpenDisplay openDisplay = (jalletor_XOpenDisplay)dlsym(x11, "XOpenDisplay");
	jalletor_XCloseDisplay closeDisplay = (jalletor_XCloseDisplay)dlsym(x11, "XCloseDisplay");
	jalletor_XDefaultScreen defaultScreen = (jalletor_XDefaultScreen)dlsym(x11, "XDefaultScreen");
	jalletor_XDisplayWidth displayWidth = (jalletor_XDisplayWidth)dlsym(x11, "XDisplayWidth");
	jalletor_XDisplayHeight displayHeight = (jalletor_XDisplayHeight)dlsym(x11, "XDisplayHeight");
	jalletor_XDefaultDepth defaultDepth = (jalletor_XDefaultDepth)dlsym(x11, "XDefaultDepth");
	jalletor_dc *dc = NULL;
	if (openDisplay && closeDisplay && defaultScreen && displayWidth && displayHeight && defaultDepth) {
		void *display = openDisplay(NULL);
		if (display != NULL) {
			int screen = defaultScreen(display);
			dc = (jalletor_dc *)calloc(1, sizeof(jalletor_dc));
			if (dc != NULL) {
				dc->magic = JALLETOR_DC_MAGIC;
				dc->width = displayWidth(display, screen);
				dc->height = displayHeight(display, screen);
				dc->depth = defaultDepth(display, screen);
				dc->logpixels = JALLETOR_LOGICAL_DPI;
			}
			closeDisplay(display);
		}
	}
	dlclose(x11);
	return dc;
}

/* The DC behind a handle, or NULL when the handle is not one of ours. */
static inline jalletor_dc *jalletor_dc_from_handle(intptr_t hdc)
{
	jalletor_dc *dc = (jalletor_dc *)hdc;
	return (dc != NULL && dc->magic == JALLETOR_DC_MAGIC) ? dc : NULL;
}

/* Frees a DC; returns 1 when the handle was one of ours. */
static inline int jalletor_free_dc(intptr_t hdc)
{
	jalletor_dc *dc = jalletor_dc_from_handle(hdc);
	if (dc == NULL) {
		return 0;
	}
	dc->magic = 0;
	free(dc);
	return 1;
}

#endif
