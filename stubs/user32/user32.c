/* Stand-in for the Windows user32 functions that SyneTro.Util imports. This machine has no
   clipboard-viewer chain or window messages across processes, so each call returns plainly:
   0 (no next window, no result) or FALSE. Built into libuser32.so and mapped by SyneTro.dll.config. */
#include <stdint.h>

intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
int SetForegroundWindow(intptr_t hwnd) { return 0; }
intptr_t SetClipboardViewer(intptr_t hwnd) { return 0; }
int ChangeClipboardChain(intptr_t remove, intptr_t next) { return 0; }
unsigned int RegisterClipboardFormat(const char *format) { return 0; }
intptr_t SetClipboardData(unsigned int format, intptr_t mem) { return 0; }
int CloseClipboard(void) { return 0; }
int OpenClipboard(intptr_t owner) { return 0; }
