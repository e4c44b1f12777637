/* Helper shared by the user32 and engine stand-ins (not a stand-in itself): window messages into
   Mono's Windows Forms through its internal System.Windows.Forms.XplatUI, reached with the Mono
   embedding API found in the running process. */
#define _GNU_SOURCE
#include "winmsg.h"
#include <dlfcn.h>
#include <pthread.h>

/* Mono embedding API, declared here (no headers): every handle is an opaque pointer. */
static struct {
    void *(*get_root_domain)(void);
    void *(*thread_attach)(void *domain);
    void (*thread_detach)(void *thread);
    void *(*image_loaded)(const char *name);
    void *(*class_from_name)(void *image, const char *ns, const char *name);
    void *(*method_from_name)(void *klass, const char *name, int nargs);
    void *(*runtime_invoke)(void *method, void *obj, void **args, void **exc);
    void *(*object_unbox)(void *obj);
    void *send, *post;
} M;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static __thread int ours;          /* a thread the stand-ins created (winmsg_thread_begin) */
static __thread void *own_thread;  /* its MonoThread once winmsg attached it */

static int symbols(void)
{
    if (M.object_unbox) return 1;
#define SYM(f, n) *(void **)&M.f = dlsym(RTLD_DEFAULT, n)
    SYM(get_root_domain, "mono_get_root_domain");
    SYM(thread_attach, "mono_thread_attach");
    SYM(thread_detach, "mono_thread_detach");
    SYM(image_loaded, "mono_image_loaded");
    SYM(class_from_name, "mono_class_from_name");
    SYM(method_from_name, "mono_class_get_method_from_name");
    SYM(runtime_invoke, "mono_runtime_invoke");
    void *unbox = dlsym(RTLD_DEFAULT, "mono_object_unbox");
#undef SYM
    if (!M.get_root_domain || !M.thread_attach || !M.image_loaded || !M.class_from_name ||
        !M.method_from_name || !M.runtime_invoke || !unbox || !M.get_root_domain())
        return 0;
    *(void **)&M.object_unbox = unbox;
    return 1;
}

intptr_t winmsg(int post, intptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    pthread_mutex_lock(&lock);
    int ok = symbols();
    pthread_mutex_unlock(&lock);
    if (!ok || !hwnd) return 0;
    /* Only the stand-ins' own threads are attached: a managed thread calling in through a P/Invoke
       is already Mono's, and attaching it again from inside the call can abort the runtime. */
    if (ours && !own_thread) own_thread = M.thread_attach(M.get_root_domain());
    pthread_mutex_lock(&lock);
    if (!M.post) {
        void *img = M.image_loaded("System.Windows.Forms");
        void *k = img ? M.class_from_name(img, "System.Windows.Forms", "XplatUI") : 0;
        if (k) {
            M.send = M.method_from_name(k, "SendMessage", 4);
            M.post = M.method_from_name(k, "PostMessage", 4);
        }
    }
    void *m = post ? M.post : M.send;
    pthread_mutex_unlock(&lock);
    if (!m) return 0;
    void *args[4] = {&hwnd, &msg, &wparam, &lparam}, *exc = 0;
    void *r = M.runtime_invoke(m, 0, args, &exc);
    if (exc || !r) return 0;
    return post ? *(uint8_t *)M.object_unbox(r) : *(intptr_t *)M.object_unbox(r);
}

void winmsg_thread_begin(void)
{
    ours = 1;
}

void winmsg_thread_end(void)
{
    if (own_thread && M.thread_detach) M.thread_detach(own_thread);
    own_thread = 0;
}
