/*
 * Stand-in for gdi32.dll (the Windows graphics device interface) on Mono/Linux, where Windows
 * Forms draws through X11 and libgdiplus. Mapped by stubs/native/Selnevel.Jalletor.Common.dll.config.
 * Device contexts are the screen DCs of stubs/native/include/jalletor_dc.h, shared with user32's GetDC.
 */
#include <ctype.h>
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

#include "../include/jalletor_dc.h"

#define HORZRES 8
#define VERTRES 10
#define BITSPIXEL 12
#define PLANES 14
#define LOGPIXELSX 88
#define LOGPIXELSY 90

/*
 * GetDeviceCaps: the App reads the screen size (HORZRES/VERTRES) and logical DPI (LOGPIXELSX/Y)
 * at start-up to refuse screens smaller than it supports. Answers from the DC's screen; 0 for an
 * index this stand-in does not know or a handle that is not a DC (as Windows does).
 */
int32_t GetDeviceCaps(intptr_t hdc, int32_t index)
{
	jalletor_dc *dc = jalletor_dc_from_handle(hdc);
	if (dc == NULL) {
		return 0;
	}
	switch (index) {
	case HORZRES: return dc->width;
	case VERTRES: return dc->height;
	case BITSPIXEL: return dc->depth;
	case PLANES: return 1;
	case LOGPIXELSX:
	case LOGPIXELSY: return dc->logpixels;
	default: return 0;
	}
}

/*
 * CreateDCW: the App opens a DC on the display a window is on (Screen.DeviceName) to ask for its
 * colour profile. Mono's X11 screens all belong to one display: a DC for its default screen.
 */
intptr_t CreateDCW(const uint16_t *driver, const uint16_t *device, const uint16_t *output, const void *initData)
{
	(void)driver;
	(void)device;
	(void)output;
	(void)initData;
	return (intptr_t)jalletor_create_screen_dc();
}

/* DeleteDC: frees a DC from CreateDCW or CreateCompatibleDC; nonzero on success. */
int32_t DeleteDC(intptr_t hdc)
{
	return jalletor_free_dc(hdc);
}

/* The 1x1 monochrome bitmap a new memory DC holds until SelectObject puts another in (as Windows). */
static const int32_t default_bitmap[2] = { 1, 1 };

/*
 * CreateCompatibleDC: the App's drag window makes a memory DC beside the screen DC to hand its
 * drag image to UpdateLayeredWindow. A memory DC with the screen's caps (the given DC's, or the
 * default screen's for a null handle, as Windows) holding the default bitmap; null for a handle
 * that is not a DC.
 */
intptr_t CreateCompatibleDC(intptr_t hdc)
{
	jalletor_dc *screen = (hdc == 0) ? jalletor_create_screen_dc() : jalletor_dc_from_handle(hdc);
	if (screen == NULL) {
		return 0;
	}
	jalletor_dc *dc = (jalletor_dc *)calloc(1, sizeof(jalletor_dc));
	if (dc != NULL) {
		*dc = *screen;
		dc->bitmap = (intptr_t)default_bitmap;
	}
	if (hdc == 0) {
		jalletor_free_dc((intptr_t)screen);
	}
	return (intptr_t)dc;
}

/*
 * SelectObject: puts a bitmap into a memory DC and answers the one it held before (the drag window
 * selects that one back before it deletes its bitmap); null for a handle that is not a DC.
 */
intptr_t SelectObject(intptr_t hdc, intptr_t object)
{
	jalletor_dc *dc = jalletor_dc_from_handle(hdc);
	if (dc == NULL) {
		return 0;
	}
	intptr_t previous = dc->bitmap;
	dc->bitmap = object;
	return previous;
}

typedef int (*jalletor_GdipDisposeImage)(void *);

/*
 * DeleteObject: frees a bitmap from Bitmap.GetHbitmap. Under Mono that handle is a libgdiplus image
 * (libgdiplus documents GdipDisposeImage as the way to free it), so it is disposed there; nonzero
 * on success. The default bitmap of a memory DC is not freed, and deleting it succeeds (as Windows
 * does for a stock object).
 */
int32_t DeleteObject(intptr_t object)
{
	if (object == (intptr_t)default_bitmap) {
		return 1;
	}
	if (object == 0) {
		return 0;
	}
	void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY | RTLD_LOCAL);
	if (gdiplus == NULL) {
		return 0;
	}
	jalletor_GdipDisposeImage disposeImage = (jalletor_GdipDisposeImage)dlsym(gdiplus, "GdipDisposeImage");
	int ok = (disposeImage != NULL && disposeImage((void *)object) == 0);
	dlclose(gdiplus);
	return ok;
}

/* Finds an sRGB profile (a file named srgb*.icc / *.icm) in dir or one level below it. */
static int find_srgb_profile(const char *dir, int depth, char *found, size_t size)
{
	DIR *d = opendir(dir);
	if (d == NULL) {
		return 0;
	}
	struct dirent *e;
	int ok = 0;
	while (!ok && (e = readdir(d)) != NULL) {
		if (e->d_name[0] == '.') {
			continue;
		}
		char path[1024];
		snprintf(path, sizeof(path), "%s/%s", dir, e->d_name);
		size_t n = strlen(e->d_name);
		if (strncasecmp(e->d_name, "srgb", 4) == 0 && n > 4 &&
			(strcasecmp(e->d_name + n - 4, ".icc") == 0 || strcasecmp(e->d_name + n - 4, ".icm") == 0)) {
			snprintf(found, size, "%s", path);
			ok = 1;
		} else if (depth > 0) {
			ok = find_srgb_profile(path, depth - 1, found, size);
		}
	}
	closedir(d);
	return ok;
}

/*
 * GetICMProfileW: the path of the colour profile of the DC's display. An X display without a
 * calibrated profile is taken as sRGB, as Windows does for a monitor with no profile: the
 * system's sRGB profile under /usr/share/color/icc. *size is the buffer size in characters; a
 * buffer too small gets the size needed and FALSE, as on Windows. FALSE when none is installed.
 */
int32_t GetICMProfileW(intptr_t hdc, uint32_t *size, uint16_t *filename)
{
	if (jalletor_dc_from_handle(hdc) == NULL || size == NULL) {
		return 0;
	}
	char path[1024];
	if (!find_srgb_profile("/usr/share/color/icc", 1, path, sizeof(path))) {
		return 0;
	}
	uint32_t needed = (uint32_t)strlen(path) + 1;
	if (filename == NULL || *size < needed) {
		*size = needed;
		return 0;
	}
	/* The paths found here are ASCII: widened character by character to UTF-16. */
	for (uint32_t i = 0; i < needed; i++) {
		filename[i] = (uint16_t)(unsigned char)path[i];
	}
	*size = needed;
	return 1;
}
