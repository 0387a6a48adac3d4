/*
 * Stand-in for the user32.dll and gdi32.dll functions the add-in imports. Windows is not here:
 * Mono maps those imports to this library (see WordKutools.dll.config). There is no Win32 window
 * of Word and no Win32 clipboard, so those functions report that; the screen is 96 dpi.
 */
#include <stddef.h>
#include <stdint.h>

#define LOGPIXELSX 88
#define LOGPIXELSY 90

void *GetDC(void *hwnd) { (void)hwnd; return (void *)1; }
int ReleaseDC(void *hwnd, void *hdc) { (void)hwnd; (void)hdc; return 1; }
int GetDeviceCaps(void *hdc, int index)
{
    (void)hdc;
    return (index == LOGPIXELSX || index == LOGPIXELSY) ? 96 : 0;
}

/* No window of class OpusApp exists, so no handle is found and nothing is re-parented. */
void *FindWindow(const void *class_name, const void *window_name) { (void)class_name; (void)window_name; return NULL; }
intptr_t SetWindowLong(void *hwnd, int index, intptr_t value) { (void)hwnd; (void)index; (void)value; return 0; }

/* The clipboard opens and closes, but it never holds data in any Win32 format. */
int OpenClipboard(void *owner) { (void)owner; return 1; }
int CloseClipboard(void) { return 1; }
int EmptyClipboard(void) { return 1; }
int IsClipboardFormatAvailable(unsigned int format) { (void)format; return 0; }
void *GetClipboardData(unsigned int format) { (void)format; return NULL; }

/* No enhanced metafile ever comes from this clipboard, so there is none to copy. */
void *CopyEnhMetaFile(void *src, const void *file) { (void)src; (void)file; return NULL; }
