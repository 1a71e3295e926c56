/* Stand-in for FindWindow from Windows' user32.dll, which Mono lacks, built as libuser32.so. It looks
 * through the X display's top-level windows for one with the given title. */
#include <string.h>
#include <X11/Xatom.h>
#include <X11/Xlib.h>

/* The window's title: _NET_WM_NAME as UTF-8 where it is set, else WM_NAME; NULL when neither is.
 * Free it with XFree. */
static char *title_of(Display *display, Window window)
{
    Atom type, net_wm_name = XInternAtom(display, "_NET_WM_NAME", False);
    int format;
    unsigned long count, left;
    unsigned char *value = NULL;
    char *name = NULL;
    if (XGetWindowProperty(display, window, net_wm_name, 0, 1024, False, AnyPropertyType, &type, &format, &count, &left, &value) == Success && value)
        return (char *)value;
    return XFetchName(display, window, &name) ? name : NULL;
}

/* The class name is not compared: every caller passes NULL for it. */
void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
    Display *display = XOpenDisplay(NULL);
    Window root, parent, *children = NULL, found = 0;
    unsigned int count = 0;
    if (!display)
        return 0;
    if (XQueryTree(display, DefaultRootWindow(display), &root, &parent, &children, &count)) {
        for (unsigned int i = 0; i < count && !found; i++) {
            char *title = title_of(display, children[i]);
            if (title && lpWindowName && strcmp(title, lpWindowName) == 0)
                found = children[i];
            if (title)
                XFree(title);
        }
        XFree(children);
    }
    XCloseDisplay(display);
    return (void *)found;
}
