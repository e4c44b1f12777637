/* Stand-in for user32.dll (Windows' window manager API), as the program imports it: messages go to
   Mono's Windows Forms (System.Windows.Forms.XplatUI, see winmsg.c); the rest has no counterpart
   under Mono and X and gives the plain answer Windows gives when nothing is to be done.
   On x86-64 Linux there is no __stdcall: these are plain C functions. */
#include <stdint.h>
#include "winmsg.h"

/* All managed forms (IntPtr,int,int,IntPtr)->int, (IntPtr,int,int,int)->bool and
   (HandleRef,uint,IntPtr,string)->IntPtr land here: the message and wParam are 32-bit values in the
   callers (wParam sign-extended), lParam is pointer-sized. */
intptr_t SendMessage(intptr_t hwnd, intptr_t msg, intptr_t wparam, intptr_t lparam)
{
    return winmsg(0, hwnd, (int32_t)msg, (int32_t)wparam, lparam);
}

/* No other instance's window can be found here. */
intptr_t FindWindow(const char *cls, const char *title) { (void)cls; (void)title; return 0; }

/* Windows Forms keeps the mouse capture itself; there is nothing to release. */
int ReleaseCapture(void) { return 1; }

int ShowWindow(intptr_t hwnd, unsigned cmd) { (void)hwnd; (void)cmd; return 1; }

/* Windows Forms has already moved/sized the window (Control.SetBoundsCore) when this is called. */
int SetWindowPos(intptr_t hwnd, intptr_t after, int x, int y, int cx, int cy, int flags)
{
    (void)hwnd; (void)after; (void)x; (void)y; (void)cx; (void)cy; (void)flags;
    return 1;
}

/* No global (low-level) hooks exist under X: 0 is Windows' "hook not installed", which the
   program (PlayListItem.SetHook) answers by closing its name editor on Enter and focus loss. */
int SetWindowsHookEx(int id, void *proc, intptr_t module, int thread)
{
    (void)id; (void)proc; (void)module; (void)thread;
    return 0;
}
int UnhookWindowsHookEx(int hook) { (void)hook; return 1; }
int CallNextHookEx(int hook, int code, int wparam, intptr_t lparam)
{
    (void)hook; (void)code; (void)wparam; (void)lparam;
    return 0;
}
