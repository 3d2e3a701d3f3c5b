/* Stand-in for Windows' user32.dll: GetAsyncKeyState read from the X keyboard. */
#include <X11/Xlib.h>
#include <X11/keysym.h>

short GetAsyncKeyState(int key)
{
    static Display *display;
    char keys[32];
    if (!display && !(display = XOpenDisplay(NULL)))
        return 0;
    XQueryKeymap(display, keys);
    KeyCode code = XKeysymToKeycode(display, key == 27 ? XK_Escape : key);
    return keys[code / 8] & 1 << code % 8 ? -128 : 0;
}
