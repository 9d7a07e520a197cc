/*
 * Stand-in for the one entry of the host's USER32.DLL that Mono's own user32 emulation lacks:
 * SystemParametersInfo, as Form1.GetWorkspace calls it. Built as libUSER32.DLL.so beside
 * Streamer.exe, where Mono looks for USER32.DLL. SPI_GETWORKAREA is answered with the size of the
 * X display the program runs on; any other action is refused (returns 0).
 */
#include <X11/Xlib.h>

#define SPI_GETWORKAREA 0x0030

typedef struct {
    int left;
    int top;
    int right;
    int bottom;
} RECT;

int SystemParametersInfo(int action, int param, RECT *rect, int winIni)
{
    Display *display;

    if (action != SPI_GETWORKAREA || rect == 0)
        return 0;
    display = XOpenDisplay(0);
    if (display == 0)
        return 0;
    rect->left = 0;
    rect->top = 0;
    rect->right = DisplayWidth(display, DefaultScreen(display));
    rect->bottom = DisplayHeight(display, DefaultScreen(display));
    XCloseDisplay(display);
    return 1;
}
