/* A stand-in for the Windows host, used when the program runs under Mono on Linux:
   the user32 and kernel32 entry points the program calls (Mono's dllmap sends
   them here). Windows are the X windows of $DISPLAY. */
#include <X11/Xatom.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/extensions/XRes.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { GW_OWNER = 4, GWL_EXSTYLE = -20, WS_EX_TOOLWINDOW = 0x80, WM_CLOSE = 0x0010 };

#define RESTORE_PROP "_WIN32_STUB_RESTORE"

/* ---- X helpers ---- */

static Display *dpy;
static const char *const name_props[] = { "_NET_WM_NAME", "WM_NAME" };

static int ignore_error(Display *d, XErrorEvent *e)
{
    return 0;
}

static Display *display(void)
{
    if (!dpy && (dpy = XOpenDisplay(NULL)))
        XSetErrorHandler(ignore_error);
    return dpy;
}

static Atom atom(const char *name)
{
    return XInternAtom(dpy, name, False);
}

/* The top-level ancestor (a child of root) of a handle, or 0 if there is none. */
static Window toplevel(uintptr_t handle)
{
    Window w = (Window)(uint32_t)handle, root, parent, *kids;
    unsigned int n;

    if (!display() || !w)
        return 0;
    while (XQueryTree(dpy, w, &root, &parent, &kids, &n)) {
        if (kids)
            XFree(kids);
        if (!parent || parent == root)
            return w;
        w = parent;
    }
    return 0;
}

/* Root's children, bottom-most first (free with XFree), or NULL. */
static Window *root_children(unsigned int *n)
{
    Window root, parent, *kids = NULL;

    *n = 0;
    if (!display() || !XQueryTree(dpy, DefaultRootWindow(dpy), &root, &parent, &kids, n))
        *n = 0;
    return kids;
}

static int attrs(Window w, XWindowAttributes *a)
{
    return w && XGetWindowAttributes(dpy, w, a);
}

/* A property's data if it exists with the given format (free with XFree), else NULL. */
static void *get_prop(Window w, const char *name, int format, unsigned long *count)
{
    Atom type;
    int fmt;
    unsigned long n, after;
    unsigned char *data = NULL;

    if (XGetWindowProperty(dpy, w, atom(name), 0, 65536, False, AnyPropertyType,
                           &type, &fmt, &n, &after, &data) != Success)
        return NULL;
    if (data && (fmt != format || !n)) {
        XFree(data);
        data = NULL;
    }
    if (count)
        *count = n;
    return data;
}

static void set_prop(Window w, const char *name, Atom type, const long *values, int n)
{
    XChangeProperty(dpy, w, atom(name), type, 32, PropModeReplace, (const unsigned char *)values, n);
}

/* The first item of a 32-bit property, or 0. */
static long first_long(Window w, const char *name)
{
    long *v = get_prop(w, name, 32, NULL), r = v ? v[0] : 0;

    if (v)
        XFree(v);
    return r;
}

static int has_name(Window w, const char *s)
{
    int hit = 0;

    for (int i = 0; i < 2 && !hit; i++) {
        char *t = get_prop(w, name_props[i], 8, NULL);
        hit = t && !strcmp(t, s);
        if (t)
            XFree(t);
    }
    return hit;
}

static uint32_t window_pid(Window w)
{
    XResClientIdSpec spec = { w, XRES_CLIENT_ID_PID_MASK };
    XResClientIdValue *ids = NULL;
    long n = 0, pid = first_long(w, "_NET_WM_PID");

    if (pid <= 0 && XResQueryClientIds(dpy, 1, &spec, &n, &ids) == Success) {
        for (long i = 0; i < n && pid <= 0; i++)
            pid = XResGetClientPid(&ids[i]);
        XResClientIdsDestroy(n, ids);
    }
    return pid > 0 ? (uint32_t)pid : 0;
}

static void set_wm_state(Window w, long state)
{
    long v[2] = { state, None };

    set_prop(w, "WM_STATE", atom("WM_STATE"), v, 2);
}

static void close_window(Window w)
{
    Atom del = atom("WM_DELETE_WINDOW"), *protos;
    int n = 0, polite = 0;

    if (XGetWMProtocols(dpy, w, &protos, &n)) {
        for (int i = 0; i < n; i++)
            polite |= protos[i] == del;
        XFree(protos);
    }
    if (polite) {
        XEvent ev = { .xclient = { .type = ClientMessage, .window = w, .format = 32,
                                   .message_type = atom("WM_PROTOCOLS"),
                                   .data.l = { (long)del, CurrentTime } } };
        XSendEvent(dpy, w, False, NoEventMask, &ev);
    } else {
        XDestroyWindow(dpy, w);
    }
    XFlush(dpy);
}

/* ShowWindow: returns whether the window was visible before. */
static int show(uintptr_t hWnd, int cmd)
{
    Window w = toplevel(hWnd);
    XWindowAttributes a;
    unsigned long n = 0;
    long *saved;

    if (!attrs(w, &a))
        return 0;
    switch (cmd) {
    case 0: /* SW_HIDE */
        XUnmapWindow(dpy, w);
        break;
    case 2: case 6: case 7: /* SW_SHOWMINIMIZED, SW_MINIMIZE, SW_SHOWMINNOACTIVE */
        XUnmapWindow(dpy, w);
        set_wm_state(w, IconicState);
        break;
    case 1: case 9: /* SW_SHOWNORMAL, SW_RESTORE */
        if ((saved = get_prop(w, RESTORE_PROP, 32, &n)) && n >= 4)
            XMoveResizeWindow(dpy, w, saved[0], saved[1], saved[2], saved[3]);
        if (saved)
            XFree(saved);
        XDeleteProperty(dpy, w, atom(RESTORE_PROP));
        set_wm_state(w, NormalState);
        XMapWindow(dpy, w);
        break;
    case 3: /* SW_SHOWMAXIMIZED: keep the first saved geometry if already maximized */
        if ((saved = get_prop(w, RESTORE_PROP, 32, NULL)))
            XFree(saved);
        else
            set_prop(w, RESTORE_PROP, XA_CARDINAL, (long[]){ a.x, a.y, a.width, a.height }, 4);
        set_wm_state(w, NormalState);
        XMoveResizeWindow(dpy, w, 0, 0, WidthOfScreen(a.screen), HeightOfScreen(a.screen));
        XMapWindow(dpy, w);
        break;
    case 4: case 5: case 8: case 10: /* SW_SHOWNOACTIVATE, SW_SHOW, SW_SHOWNA, SW_SHOWDEFAULT */
        XMapWindow(dpy, w);
        break;
    }
    XSync(dpy, False);
    return a.map_state == IsViewable;
}

/* ---- user32 ---- */

int AttachThreadInput(uint32_t idAttach, uint32_t idAttachTo, int fAttach) { return 1; }
int CallNextHookEx(int idHook, int nCode, int wParam, void *lParam) { return 0; }
void *CopyIcon(void *hIcon) { return NULL; }
intptr_t GetClassLongPtrW(void *hWnd, int nIndex) { return 0; }
int GetParent(int hWnd) { return 0; }
void *GetWindowDC(void *hWnd) { return NULL; }
void *LoadImage(void *hinst, void *name, uint32_t type, int cx, int cy, uint32_t fuLoad) { return NULL; }
int LoadString(void *hInst, uint32_t id, char *buf, int max) { return 0; }
int LockWindowUpdate(void *hWnd) { return 1; }
int PrintWindow(void *hWnd, void *hdc, uint32_t flags) { return 0; }
int ReleaseDC(void *hWnd, void *hdc) { return 1; }
int RegisterHotKey(void *hWnd, int id, int mods, int vk) { return 1; }
int UnregisterHotKey(void *hWnd, int id) { return 1; }
void *SendMessage(void *hWnd, int msg, void *wParam, void *lParam) { return NULL; }
int SetWindowsHookExA(int idHook, void *proc, int hMod, int threadId) { return 1; }
int UnhookWindowsHookEx(int h) { return 1; }

int SendMessageTimeout(void *hWnd, uint32_t msg, int wParam, int lParam, uint32_t flags,
                       uint32_t timeout, uintptr_t *result)
{
    if (result)
        *result = 0;
    return 1;
}

int EnumDesktopWindows(void *hDesktop, int (*cb)(intptr_t hwnd, int lParam), intptr_t lParam)
{
    unsigned int n;
    Window *kids = root_children(&n);

    if (!dpy)
        return 0;
    while (n && cb((intptr_t)kids[--n], (int)lParam))
        ;
    if (kids)
        XFree(kids);
    return 1;
}

uintptr_t FindWindow(const char *className, const char *windowName)
{
    unsigned int n;
    Window found = 0, *kids = root_children(&n);

    while (windowName && !found && n--)
        if (has_name(kids[n], windowName))
            found = kids[n];
    if (kids)
        XFree(kids);
    return found;
}

int GetDesktopWindow(void)
{
    return display() ? (int)DefaultRootWindow(dpy) : 0;
}

uintptr_t GetForegroundWindow(void)
{
    Window w = None;
    int revert;

    if (display())
        XGetInputFocus(dpy, &w, &revert);
    return w == PointerRoot ? 0 : toplevel(w);
}

int GetWindow(int hWnd, int uCmd)
{
    Window w = toplevel(hWnd);

    return uCmd == GW_OWNER && w ? (int)first_long(w, "WM_TRANSIENT_FOR") : 0;
}

intptr_t GetWindowLongPtrW(int hWnd, int nIndex)
{
    Window w = toplevel(hWnd);
    XWindowAttributes a;
    Atom type;

    if (nIndex != GWL_EXSTYLE || !attrs(w, &a))
        return 0;
    type = first_long(w, "_NET_WM_WINDOW_TYPE");
    return a.override_redirect || (type && type != atom("_NET_WM_WINDOW_TYPE_NORMAL") &&
                                   type != atom("_NET_WM_WINDOW_TYPE_DIALOG"))
               ? WS_EX_TOOLWINDOW : 0;
}

int GetWindowText(uintptr_t hWnd, char *buf, int max)
{
    Window w = toplevel(hWnd);
    char *t = NULL;

    for (int i = 0; w && !t && i < 2; i++)
        t = get_prop(w, name_props[i], 8, NULL);
    if (!buf || max <= 0)
        max = 0;
    else
        snprintf(buf, max, "%s", t ? t : "");
    if (t)
        XFree(t);
    return max ? (int)strlen(buf) : 0;
}

uint32_t GetWindowThreadProcessId(uintptr_t hWnd, uint32_t *pid)
{
    Window w = toplevel(hWnd);
    uint32_t id = w ? window_pid(w) : 0;

    if (pid)
        *pid = id;
    return id;
}

int IsIconic(uintptr_t hWnd)
{
    Window w = toplevel(hWnd);

    return w && first_long(w, "WM_STATE") == IconicState;
}

int IsWindowVisible(int hWnd)
{
    XWindowAttributes a;

    return attrs(toplevel(hWnd), &a) && a.map_state == IsViewable;
}

int PostMessage(uintptr_t hWnd, uint32_t msg, int wParam, int lParam)
{
    Window w = toplevel(hWnd);

    if (w && msg == WM_CLOSE)
        close_window(w);
    return w != 0;
}

int SetForegroundWindow(uintptr_t hWnd)
{
    Window w = toplevel(hWnd);

    if (!w)
        return 0;
    XMapRaised(dpy, w);
    XSetInputFocus(dpy, w, RevertToParent, CurrentTime);
    XSync(dpy, False);
    return 1;
}

int ShowWindow(uintptr_t hWnd, uint32_t cmd) { return show(hWnd, (int)cmd); }
int ShowWindowAsync(uintptr_t hWnd, int cmd) { return show(hWnd, cmd); }

/* ---- kernel32 ---- */

void *LoadLibrary(const char *path) { return dlopen(path, RTLD_NOW); }
void *GetProcAddress(void *h, const char *name) { return dlsym(h, name); }
int FreeLibrary(void *h) { return h && dlclose(h) == 0; }
