/*
 * Stand-in for the Win32 DLLs user32.dll, gdi32.dll and shell32.dll, for LanraFen under Mono on
 * Linux (X11). One source built as libuser32.so, libgdi32.so and libshell32.so (Mono finds
 * "libuser32.so" for "user32.dll"). It exports only what the program calls, each doing the work on
 * X11 where it can.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>
#include <dlfcn.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

typedef void *HWND;
typedef int BOOL;

/* ---------------- user32: foreground window ---------------- */

static Display *input_display;
static pthread_mutex_t input_lock = PTHREAD_MUTEX_INITIALIZER;

/* The connection for SendInput and SetForegroundWindow; call with input_lock held. */
static Display *get_input_display(void)
{
    if (!input_display) input_display = XOpenDisplay(NULL);
    return input_display;
}

/* Posts a message to the hwnd (an X window under Mono) as Mono's own X11 PostMessage does. */
static void post_message(Display *d, HWND hwnd, long message, long wparam, long lparam)
{
    XEvent m;
    memset(&m, 0, sizeof m);
    m.xclient.type = ClientMessage;
    m.xclient.window = (Window)hwnd;
    m.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    m.xclient.format = 32;
    m.xclient.data.l[0] = (long)hwnd;
    m.xclient.data.l[1] = message;
    m.xclient.data.l[2] = wparam;
    m.xclient.data.l[3] = lparam;
    XSendEvent(d, (Window)hwnd, False, NoEventMask, &m);
}

#define WM_ACTIVATE 0x0006
#define WA_ACTIVE 1

/* The foreground window is the one the program last set; as on Windows, its top-level X window
 * is raised, gets the keyboard focus and becomes the active window: it is announced as a window
 * manager does (_NET_ACTIVE_WINDOW, Mono's active form) and gets WM_ACTIVATE, so that Mono sends
 * the keys to it again. */
static HWND foreground;

BOOL SetForegroundWindow(HWND hwnd)
{
    Display *d;
    Window window = (Window)hwnd, root, parent, *children;
    unsigned int n;

    foreground = hwnd;
    pthread_mutex_lock(&input_lock);
    if ((d = get_input_display()) != NULL) {
        while (XQueryTree(d, window, &root, &parent, &children, &n)) {
            if (children) XFree(children);
            if (parent == root) {
                XWindowAttributes attributes;
                XRaiseWindow(d, window);
                if (XGetWindowAttributes(d, window, &attributes) && attributes.map_state == IsViewable)
                    XSetInputFocus(d, window, RevertToPointerRoot, CurrentTime);
                XChangeProperty(d, root, XInternAtom(d, "_NET_ACTIVE_WINDOW", False), XA_WINDOW, 32,
                                PropModeReplace, (unsigned char *)&window, 1);
                post_message(d, hwnd, WM_ACTIVATE, WA_ACTIVE, 0);
                break;
            }
            window = parent;
        }
        XFlush(d);
    }
    pthread_mutex_unlock(&input_lock);
    return 1;
}

HWND GetForegroundWindow(void)
{
    return foreground;
}

/* ---------------- user32: SendInput ---------------- */

typedef struct { int32_t dx, dy; uint32_t mouseData, dwFlags, time; uintptr_t dwExtraInfo; } MOUSEINPUT;
typedef struct { uint16_t wVk, wScan; uint32_t dwFlags, time; uintptr_t dwExtraInfo; } KEYBDINPUT;
typedef struct { uint32_t type; union { MOUSEINPUT mi; KEYBDINPUT ki; } u; } INPUT;

#define INPUT_MOUSE 0
#define INPUT_KEYBOARD 1
#define MOUSEEVENTF_MOVE 0x0001
#define MOUSEEVENTF_LEFTDOWN 0x0002
#define MOUSEEVENTF_LEFTUP 0x0004
#define MOUSEEVENTF_MIDDLEDOWN 0x0020
#define MOUSEEVENTF_MIDDLEUP 0x0040
#define MOUSEEVENTF_ABSOLUTE 0x8000
#define KEYEVENTF_KEYUP 0x0002
#define KEYEVENTF_UNICODE 0x0004

static KeySym char_keysym(unsigned int c)
{
    if (c == '\r' || c == '\n') return XK_Return;
    if (c == '\t') return XK_Tab;
    if (c == '\b') return XK_BackSpace;
    if ((c >= 0x20 && c < 0x7f) || (c >= 0xa0 && c < 0x100)) return c;
    return 0x01000000 | c;
}

/* A keycode that has no keysyms: a character missing from the keymap is bound to it while typed. */
static KeyCode spare_keycode(Display *d)
{
    int min, max, per, i, k;
    XDisplayKeycodes(d, &min, &max);
    for (k = max; k >= min; k--) {
        KeySym *syms = XGetKeyboardMapping(d, (KeyCode)k, 1, &per);
        int empty = 1;
        for (i = 0; i < per; i++) if (syms[i] != NoSymbol) empty = 0;
        XFree(syms);
        if (empty) return (KeyCode)k;
    }
    return 0;
}

/* Presses or releases the key that types character c, with Shift where the keymap needs it. */
static void type_char(Display *d, unsigned int c, int up)
{
    KeySym sym = char_keysym(c);
    KeyCode code = XKeysymToKeycode(d, sym);
    KeyCode spare = 0;
    int shift = 0;

    if (code && XkbKeycodeToKeysym(d, code, 0, 0) != sym) {
        if (XkbKeycodeToKeysym(d, code, 0, 1) == sym) shift = 1; else code = 0;
    }
    if (!code) {
        KeySym syms[2] = { sym, sym };
        if (up || !(spare = spare_keycode(d))) return;
        XChangeKeyboardMapping(d, spare, 2, syms, 1);
        XSync(d, False);
        code = spare;
        up = 2; /* press and release at once, then free the keycode */
    }
    if (shift) XTestFakeKeyEvent(d, XKeysymToKeycode(d, XK_Shift_L), True, CurrentTime);
    if (up != 1) XTestFakeKeyEvent(d, code, True, CurrentTime);
    if (up) XTestFakeKeyEvent(d, code, False, CurrentTime);
    if (shift) XTestFakeKeyEvent(d, XKeysymToKeycode(d, XK_Shift_L), False, CurrentTime);
    XSync(d, False);
    if (spare) {
        KeySym none[2] = { NoSymbol, NoSymbol };
        usleep(20000);
        XChangeKeyboardMapping(d, spare, 2, none, 1);
        XSync(d, False);
    }
}

unsigned int SendInput(unsigned int count, INPUT *inputs, int size)
{
    unsigned int i;
    Display *d;

    if (size != (int)sizeof(INPUT)) return 0;
    pthread_mutex_lock(&input_lock);
    if (!(d = get_input_display())) {
        pthread_mutex_unlock(&input_lock);
        return 0;
    }
    for (i = 0; i < count; i++) {
        if (inputs[i].type == INPUT_MOUSE) {
            MOUSEINPUT *mi = &inputs[i].u.mi;
            if (mi->dwFlags & MOUSEEVENTF_MOVE) {
                if (mi->dwFlags & MOUSEEVENTF_ABSOLUTE) {
                    /* 0..65535 covers the primary screen */
                    Screen *s = DefaultScreenOfDisplay(d);
                    int x = (int)(((int64_t)mi->dx * WidthOfScreen(s) + 32767) / 65535);
                    int y = (int)(((int64_t)mi->dy * HeightOfScreen(s) + 32767) / 65535);
                    XWarpPointer(d, None, RootWindowOfScreen(s), 0, 0, 0, 0, x, y);
                } else {
                    XWarpPointer(d, None, None, 0, 0, 0, 0, mi->dx, mi->dy);
                }
            }
            if (mi->dwFlags & MOUSEEVENTF_LEFTDOWN) XTestFakeButtonEvent(d, 1, True, CurrentTime);
            if (mi->dwFlags & MOUSEEVENTF_LEFTUP) XTestFakeButtonEvent(d, 1, False, CurrentTime);
            if (mi->dwFlags & MOUSEEVENTF_MIDDLEDOWN) XTestFakeButtonEvent(d, 2, True, CurrentTime);
            if (mi->dwFlags & MOUSEEVENTF_MIDDLEUP) XTestFakeButtonEvent(d, 2, False, CurrentTime);
        } else if (inputs[i].type == INPUT_KEYBOARD && (inputs[i].u.ki.dwFlags & KEYEVENTF_UNICODE)) {
            type_char(d, inputs[i].u.ki.wScan, (inputs[i].u.ki.dwFlags & KEYEVENTF_KEYUP) ? 1 : 0);
        }
    }
    XSync(d, False);
    pthread_mutex_unlock(&input_lock);
    return count;
}

/* ---------------- user32: hotkeys ---------------- */

#define MOD_ALT 0x0001
#define MOD_CONTROL 0x0002
#define MOD_SHIFT 0x0004
#define MOD_WIN 0x0008
#define WM_HOTKEY 0x0312
#define MASKS (ShiftMask | ControlMask | Mod1Mask | Mod4Mask)

typedef struct { HWND hwnd; int id; unsigned int mods, vk, state; KeyCode code; } HOTKEY;

static HOTKEY hotkeys[32];
static int hotkey_count;
static Display *hotkey_display;
static pthread_mutex_t hotkey_lock = PTHREAD_MUTEX_INITIALIZER;
static int grab_failed;
static XErrorHandler previous_handler;

static KeySym vk_keysym(unsigned int vk)
{
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 0x70 && vk <= 0x87) return XK_F1 + (vk - 0x70);
    if (vk == 0x0D) return XK_Return;
    if (vk == 0x20) return XK_space;
    if (vk == 0x09) return XK_Tab;
    return NoSymbol;
}

static int grab_error(Display *d, XErrorEvent *e)
{
    if (d != hotkey_display) return previous_handler ? previous_handler(d, e) : 0;
    grab_failed = 1;
    return 0;
}

/* A grabbed key posts WM_HOTKEY to the hwnd. */
static void *hotkey_loop(void *arg)
{
    struct pollfd pfd;
    (void)arg;
    pfd.fd = ConnectionNumber(hotkey_display);
    pfd.events = POLLIN;
    for (;;) {
        pthread_mutex_lock(&hotkey_lock);
        while (XPending(hotkey_display)) {
            XEvent e;
            int i;
            XNextEvent(hotkey_display, &e);
            if (e.type != KeyPress) continue;
            for (i = 0; i < hotkey_count; i++) {
                if (hotkeys[i].code != e.xkey.keycode || hotkeys[i].state != (e.xkey.state & MASKS)) continue;
                post_message(hotkey_display, hotkeys[i].hwnd, WM_HOTKEY, hotkeys[i].id,
                             (long)(hotkeys[i].mods | (hotkeys[i].vk << 16)));
            }
            XFlush(hotkey_display);
        }
        pthread_mutex_unlock(&hotkey_lock);
        poll(&pfd, 1, 100);
    }
    return NULL;
}

BOOL RegisterHotKey(HWND hwnd, int id, unsigned int mods, unsigned int vk)
{
    KeySym sym = vk_keysym(vk);
    unsigned int state = 0;
    KeyCode code;
    int i, ok = 0;

    pthread_mutex_lock(&hotkey_lock);
    if (!hotkey_display && (hotkey_display = XOpenDisplay(NULL)) != NULL) {
        pthread_t thread;
        pthread_create(&thread, NULL, hotkey_loop, NULL);
        pthread_detach(thread);
    }
    if (!hotkey_display || sym == NoSymbol || hotkey_count == 32) goto done;
    code = XKeysymToKeycode(hotkey_display, sym);
    if (!code) goto done;
    if (mods & MOD_ALT) state |= Mod1Mask;
    if (mods & MOD_CONTROL) state |= ControlMask;
    if (mods & MOD_SHIFT) state |= ShiftMask;
    if (mods & MOD_WIN) state |= Mod4Mask;
    /* the same keystrokes can be registered only once */
    for (i = 0; i < hotkey_count; i++)
        if (hotkeys[i].code == code && hotkeys[i].state == state) goto done;

    grab_failed = 0;
    previous_handler = XSetErrorHandler(grab_error);
    XGrabKey(hotkey_display, code, state, DefaultRootWindow(hotkey_display), False, GrabModeAsync, GrabModeAsync);
    XSync(hotkey_display, False);
    XSetErrorHandler(previous_handler);
    if (grab_failed) goto done;

    hotkeys[hotkey_count].hwnd = hwnd;
    hotkeys[hotkey_count].id = id;
    hotkeys[hotkey_count].mods = mods & (MOD_ALT | MOD_CONTROL | MOD_SHIFT | MOD_WIN);
    hotkeys[hotkey_count].vk = vk;
    hotkeys[hotkey_count].state = state;
    hotkeys[hotkey_count].code = code;
    hotkey_count++;
    ok = 1;
done:
    pthread_mutex_unlock(&hotkey_lock);
    return ok;
}

BOOL UnregisterHotKey(HWND hwnd, int id)
{
    int i, ok = 0;

    pthread_mutex_lock(&hotkey_lock);
    for (i = 0; i < hotkey_count; i++) {
        if (hotkeys[i].hwnd != hwnd || hotkeys[i].id != id) continue;
        XUngrabKey(hotkey_display, hotkeys[i].code, hotkeys[i].state, DefaultRootWindow(hotkey_display));
        XFlush(hotkey_display);
        hotkeys[i] = hotkeys[--hotkey_count];
        ok = 1;
        break;
    }
    pthread_mutex_unlock(&hotkey_lock);
    return ok;
}

/* ---------------- gdi32 ---------------- */

/* Accepts the font; .NET's PrivateFontCollection.AddMemoryFont makes it usable. */
void *AddFontMemResourceEx(void *font, uint32_t size, void *reserved, uint32_t *count)
{
    (void)reserved;
    if (!font || !size) return NULL;
    if (count) *count = 1;
    return (void *)1;
}

/* ---------------- shell32 and user32: icons ---------------- */

#define SHGFI_ICON 0x100
#define SHGFI_SMALLICON 0x1

typedef int (*GdipCreateBitmapFromScan0_t)(int, int, int, int, void *, void **);
typedef int (*GdipDisposeImage_t)(void *);

static void *gdiplus(const char *name)
{
    void *lib = dlopen("libgdiplus.so.0", RTLD_NOW);
    return lib ? dlsym(lib, name) : NULL;
}

/* An existing path gets a blank bitmap from libgdiplus, which Mono's Icon.FromHandle takes as an
 * HICON; a missing path gets 0. A backslash separates folders, as on Windows. */
uintptr_t SHGetFileInfo(const char *path, uint32_t attributes, void *info, uint32_t size, uint32_t flags)
{
    struct stat st;
    char unix_path[4096];
    void *bitmap = NULL;
    int pixels = (flags & SHGFI_SMALLICON) ? 16 : 32;
    size_t i;
    GdipCreateBitmapFromScan0_t create;

    (void)attributes;
    if (!path || strlen(path) >= sizeof unix_path || !info || size < sizeof(void *)) return 0;
    for (i = 0; (unix_path[i] = path[i] == '\\' ? '/' : path[i]) != 0; i++) continue;
    if (stat(unix_path, &st) != 0) return 0;
    if (!(flags & SHGFI_ICON)) return 1;
    create = (GdipCreateBitmapFromScan0_t)gdiplus("GdipCreateBitmapFromScan0");
    if (!create || create(pixels, pixels, 0, 0x26200A /* PixelFormat32bppARGB */, NULL, &bitmap) != 0) return 0;
    *(void **)info = bitmap;
    return 1;
}

BOOL DestroyIcon(void *icon)
{
    GdipDisposeImage_t dispose = (GdipDisposeImage_t)gdiplus("GdipDisposeImage");
    return icon && dispose && dispose(icon) == 0;
}
