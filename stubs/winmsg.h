/* Helper shared by the user32 and engine stand-ins (not a stand-in itself): window messages into
   Mono's Windows Forms through its internal System.Windows.Forms.XplatUI, reached with the Mono
   embedding API found in the running process. */
#ifndef STUB_WINMSG_H
#define STUB_WINMSG_H
#include <stdint.h>
#pragma GCC visibility push(hidden) /* not exported from the libraries */
/* post != 0: XplatUI.PostMessage (returns 1/0); else XplatUI.SendMessage (returns its result).
   Without a Mono runtime or Windows Forms loaded, nothing is delivered and 0 is returned. */
intptr_t winmsg(int post, intptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam);
/* A thread the stand-ins create calls begin first and end last: end detaches it from Mono if
   winmsg attached it. */
void winmsg_thread_begin(void);
void winmsg_thread_end(void);
#pragma GCC visibility pop
#endif
