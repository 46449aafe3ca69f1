/*
 * Stand-in for comdlg32.dll's GetSaveFileNameW on machines without Windows.
 * It does the plain part of the save dialog without a window: the file name is the one the
 * caller proposes in lpstrFile, or, when a line is already waiting on standard input, the name
 * typed there (it never waits for input). An empty name is refused (the dialog cannot be confirmed with it): the call returns 0,
 * as a cancelled dialog does. A relative name is taken in lpstrInitialDir; a name without an
 * extension gets lpstrDefExt. With OFN_PATHMUSTEXIST the folder must exist. When the typed name's
 * extension matches another filter, that filter becomes the selected type (nFilterIndex) and the
 * hook gets the CDN_TYPECHANGE notification, as when the user picks the type in the dialog.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <stdlib.h>
#include <ctype.h>
#include <sys/stat.h>
#include <poll.h>
#include <unistd.h>

typedef uint16_t WCHAR;
typedef intptr_t (*HOOKPROC)(void *hwnd, uint16_t msg, uintptr_t wparam, intptr_t lparam);

typedef struct {
	int32_t lStructSize;
	void *hwndOwner;
	void *hInstance;
	WCHAR *lpstrFilter;
	WCHAR *lpstrCustomFilter;
	int32_t nMaxCustFilter;
	int32_t nFilterIndex;
	WCHAR *lpstrFile;
	int32_t nMaxFile;
	WCHAR *lpstrFileTitle;
	int32_t nMaxFileTitle;
	WCHAR *lpstrInitialDir;
	WCHAR *lpstrTitle;
	int32_t Flags;
	int16_t nFileOffset;
	int16_t nFileExtension;
	WCHAR *lpstrDefExt;
	intptr_t lCustData;
	HOOKPROC lpfnHook;
	void *lpTemplateName;
	void *pvReserved;
	int32_t dwReserved;
	int32_t FlagsEx;
} OPENFILENAMEW;

typedef struct { void *hwndFrom; uintptr_t idFrom; uint32_t code; } NMHDR;
typedef struct { NMHDR hdr; OPENFILENAMEW *lpOfn; WCHAR *pszFile; } OFNOTIFYW;

#define OFN_ENABLEHOOK 0x00000020
#define OFN_PATHMUSTEXIST 0x00000800
#define WM_NOTIFY 0x004E
#define CDN_TYPECHANGE 0xFFFFFDA1u
#define NAME_MAX_BYTES 4096

/* UTF-16 -> UTF-8 (no surrogate pairs beyond the BMP are needed for file names here, but they are kept) */
static void to_utf8(const WCHAR *w, char *out, size_t size)
{
	size_t n = 0;
	for (; w && *w && n + 4 < size; w++) {
		uint32_t c = *w;
		if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000) {
			c = 0x10000 + ((c - 0xD800) << 10) + (w[1] - 0xDC00);
			w++;
		}
		if (c < 0x80) out[n++] = (char)c;
		else if (c < 0x800) { out[n++] = (char)(0xC0 | (c >> 6)); out[n++] = (char)(0x80 | (c & 0x3F)); }
		else if (c < 0x10000) { out[n++] = (char)(0xE0 | (c >> 12)); out[n++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
		else { out[n++] = (char)(0xF0 | (c >> 18)); out[n++] = (char)(0x80 | ((c >> 12) & 0x3F)); out[n++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
	}
	out[n] = 0;
}

/* UTF-8 -> UTF-16 into a buffer of max characters (terminator included); returns the length or -1 */
static int to_utf16(const char *s, WCHAR *out, int max)
{
	int n = 0;
	const unsigned char *p = (const unsigned char *)s;
	while (*p) {
		uint32_t c;
		if (*p < 0x80) c = *p++;
		else if ((*p & 0xE0) == 0xC0) { c = ((uint32_t)(p[0] & 0x1F) << 6) | (p[1] & 0x3F); p += 2; }
		else if ((*p & 0xF0) == 0xE0) { c = ((uint32_t)(p[0] & 0x0F) << 12) | ((uint32_t)(p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
		else { c = ((uint32_t)(p[0] & 0x07) << 18) | ((uint32_t)(p[1] & 0x3F) << 12) | ((uint32_t)(p[2] & 0x3F) << 6) | (p[3] & 0x3F); p += 4; }
		if (c >= 0x10000) {
			if (n + 2 >= max) return -1;
			c -= 0x10000;
			out[n++] = (WCHAR)(0xD800 + (c >> 10));
			out[n++] = (WCHAR)(0xDC00 + (c & 0x3FF));
		} else {
			if (n + 1 >= max) return -1;
			out[n++] = (WCHAR)c;
		}
	}
	out[n] = 0;
	return n;
}

/* one line from fd 0, read byte by byte so that nothing after it is consumed; 0 at end of input */
static int read_line(char *line, size_t size)
{
	size_t n = 0;
	char c;
	ssize_t got;
	while ((got = read(0, &c, 1)) == 1 && c != '\n') {
		if (c != '\r' && n + 1 < size) line[n++] = c;
	}
	line[n] = 0;
	return got == 1 || n > 0;
}

static size_t wcs16len(const WCHAR *w)
{
	size_t n = 0;
	while (w[n]) n++;
	return n;
}

static int is_separator(char c) { return c == '/' || c == '\\'; }

/* index (0-based) of the filter whose patterns contain the extension, or -1 */
static int filter_for_extension(const WCHAR *filter, const char *ext)
{
	char text[NAME_MAX_BYTES];
	int index = 0;
	const WCHAR *p = filter;
	if (!filter || !*ext) return -1;
	while (*p) {
		const char *q;
		p += wcs16len(p) + 1;                   /* description */
		to_utf8(p, text, sizeof text);          /* patterns: "*.JPG;*.JPEG" */
		for (q = text; *q; ) {
			const char *dot = strchr(q, '.');
			const char *end = strchr(q, ';');
			size_t len;
			if (!end) end = q + strlen(q);
			if (dot && dot < end) {
				len = (size_t)(end - dot - 1);
				if (len == strlen(ext) && strncasecmp(dot + 1, ext, len) == 0) return index;
			}
			q = *end ? end + 1 : end;
		}
		p += wcs16len(p) + 1;                   /* patterns */
		index++;
	}
	return -1;
}

int GetSaveFileNameW(OPENFILENAMEW *ofn)
{
	char name[NAME_MAX_BYTES], dir[NAME_MAX_BYTES], path[NAME_MAX_BYTES * 2 + 2], defext[64];
	char line[NAME_MAX_BYTES];
	char *base, *dot;
	int typed = 0, length;
	struct stat st;

	if (!ofn || !ofn->lpstrFile || ofn->nMaxFile <= 0) return 0;

	to_utf8(ofn->lpstrFile, name, sizeof name);
	struct pollfd input = { 0, POLLIN, 0 };
	if (poll(&input, 1, 0) == 1 && (input.revents & POLLIN) && read_line(line, sizeof line)) {
		strcpy(name, line);
		typed = 1;
	}
	if (!name[0]) {
		fprintf(stderr, "comdlg32 stand-in: an empty file name is refused\n");
		return 0;
	}

	/* relative names are taken in the initial folder */
	if (is_separator(name[0]) || (isalpha((unsigned char)name[0]) && name[1] == ':')) {
		strcpy(path, name);
	} else {
		to_utf8(ofn->lpstrInitialDir, dir, sizeof dir);
		if (dir[0]) snprintf(path, sizeof path, "%s/%s", dir, name);
		else strcpy(path, name);
	}
	base = path;
	for (char *c = path; *c; c++) if (is_separator(*c)) base = c + 1;
	if (!*base) {
		fprintf(stderr, "comdlg32 stand-in: an empty file name is refused\n");
		return 0;
	}

	/* the default extension is added to a name without one */
	dot = strrchr(base, '.');
	to_utf8(ofn->lpstrDefExt, defext, sizeof defext);
	if (!dot && defext[0]) {
		strcat(path, ".");
		strcat(path, defext);
		dot = strrchr(base, '.');
	}

	/* a typed extension of another file type selects that type */
	if (typed && dot) {
		int index = filter_for_extension(ofn->lpstrFilter, dot + 1);
		if (index >= 0 && index + 1 != ofn->nFilterIndex) {
			ofn->nFilterIndex = index + 1;
			if ((ofn->Flags & OFN_ENABLEHOOK) && ofn->lpfnHook) {
				OFNOTIFYW notify;
				memset(&notify, 0, sizeof notify);
				notify.hdr.hwndFrom = ofn;
				notify.hdr.code = CDN_TYPECHANGE;
				notify.lpOfn = ofn;
				notify.pszFile = ofn->lpstrFile;
				ofn->lpfnHook(ofn, WM_NOTIFY, 0, (intptr_t)&notify);
			}
		}
	}

	if (ofn->Flags & OFN_PATHMUSTEXIST) {
		char folder[sizeof path];
		strcpy(folder, path);
		folder[base - path > 0 ? base - path - 1 : 0] = 0;
		if (folder[0] && (stat(folder, &st) != 0 || !S_ISDIR(st.st_mode))) {
			fprintf(stderr, "comdlg32 stand-in: the folder does not exist: %s\n", folder);
			return 0;
		}
	}

	length = to_utf16(path, ofn->lpstrFile, ofn->nMaxFile);
	if (length < 0) return 0;
	ofn->nFileOffset = (int16_t)(base - path);
	ofn->nFileExtension = (int16_t)(dot ? dot - path + 1 : 0);
	if (ofn->lpstrFileTitle && ofn->nMaxFileTitle > 0) {
		to_utf16(base, ofn->lpstrFileTitle, ofn->nMaxFileTitle);
	}
	return 1;
}
