/* Stand-in for the few Windows API calls the program makes through [DllImport] (kernel32, user32,
 * gdi32). Built to libwinapi.so beside the program; app.config maps the three dll names to it.
 * kernel32 loads libraries with dlopen; the window and metafile calls have no Linux counterpart and
 * report failure, as Windows does when it cannot do them. There is no system clipboard for a
 * metafile handle here, so the clipboard calls also report failure. A library stays mapped after
 * FreeLibrary (RTLD_NODELETE): a handle freed twice (DllInvoke.Close, then its finalizer) does no
 * harm, and the computation library keeps the maps it has read while a view reopens it. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stddef.h>

/* kernel32 */
void *LoadLibrary(const char *path) { return dlopen(path, RTLD_NOW | RTLD_NODELETE); }
void *GetProcAddress(void *lib, const char *name) { return lib ? dlsym(lib, name) : NULL; }
int FreeLibrary(void *lib) { return lib && dlclose(lib) == 0; }

/* user32 */
int AnimateWindow(void *hwnd, int time, int flags) { return 0; }
int FlashWindow(void *hwnd, int invert) { return 0; }
int OpenClipboard(void *owner) { return 0; }
int EmptyClipboard(void) { return 0; }
void *SetClipboardData(unsigned format, void *mem) { return NULL; }
int CloseClipboard(void) { return 0; }

/* gdi32 */
void *CopyEnhMetaFile(void *emf, const char *fileName) { return NULL; }
int DeleteEnhMetaFile(void *emf) { return 0; }
