/* Helpers shared by the stand-ins (not a stand-in itself): UTF-16 strings from the managed side,
   child processes (ffmpeg, ffprobe, fc-match) started with fork/execvp, ffprobe's "flat" output. */
#ifndef STUB_UTIL_H
#define STUB_UTIL_H
#include <stddef.h>
#include <stdint.h>
#include <sys/types.h>

/* UTF-16 (at most max units, stops at NUL) to a malloc'd UTF-8 string; path != 0 turns '\' into '/'. */
#pragma GCC visibility push(hidden) /* not exported from the libraries */
char *w2u(const uint16_t *w, size_t max, int path);

typedef struct { char **v; int n, cap; } argv_t;
void arg_add(argv_t *a, const char *fmt, ...) __attribute__((format(printf, 2, 3)));
void arg_free(argv_t *a);

/* Starts argv[0] (PATH search) with stdin from /dev/null, stdout to *outfd (a pipe) or /dev/null,
   stderr inherited. Returns the pid or -1. */
pid_t spawn(char *const argv[], int *outfd);
/* Waits for the child: its exit status, or -1 when it died by a signal. */
int wait_child(pid_t pid);
/* spawn + read the whole stdout (malloc'd, NUL-terminated, into *out if out) + wait. */
int run(char *const argv[], char **out);

/* Iterates "key=value" lines of ffprobe -of flat output; the value is unquoted/unescaped in place.
   Returns 0 at the end. *p must start at the buffer (which is modified). */
int flat_next(char **p, char **key, char **val);
#pragma GCC visibility pop
#endif
