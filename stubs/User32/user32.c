/* Stand-in for Windows' user32.dll under Mono: only FlashWindowEx, which frmMain.Flash calls to flash the
 * taskbar button on a new chat message. There is no taskbar here: it flashes nothing and answers 0
 * ("was not active"), so the caller goes on (EndBleam resets the chat button). Mono finds it for
 * [DllImport("user32.dll")] by its own probing (libuser32.so beside SolveTo.exe), so SolveTo.exe.config
 * (App.config) needs no dllmap. */
#include <stdint.h>

typedef struct {
    uint32_t cbSize;
    void *hwnd;
    int32_t dwFlags;
    uint32_t uCount;
    int32_t dwTimeout;
} FLASHWINFO;

int FlashWindowEx(FLASHWINFO *pwfi)
{
    (void)pwfi;
    return 0;
}
