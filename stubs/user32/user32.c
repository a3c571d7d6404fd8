/* Stand-in for Windows' user32.dll, built as libuser32.so so that Mono finds it for Log.cs's DllImports.
   It is no window manager: each call reports success and does nothing (no caret hidden, no window moved,
   no message sent). */
#include <stdint.h>

int HideCaret(void *hwnd) { return 1; }

int ReleaseCapture(void) { return 1; }

intptr_t SendMessage(void *hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam) { return 0; }
