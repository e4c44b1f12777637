/* Helpers shared by the stand-ins (not a stand-in itself): UTF-16 strings from the managed side,
   child processes (ffmpeg, ffprobe, fc-match) started with fork/execvp, ffprobe's "flat" output. */
#define _GNU_SOURCE
#include "util.h"
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

char *w2u(const uint16_t *w, size_t max, int path)
{
    size_t n = 0;
    while (w && n < max && w[n]) n++;
    char *s = malloc(n * 3 + 1), *o = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (path && c == '\\') c = '/';
        if (c < 0x80) *o++ = c;
        else if (c < 0x800) { *o++ = 0xC0 | c >> 6; *o++ = 0x80 | (c & 63); }
        else if (c < 0x10000) { *o++ = 0xE0 | c >> 12; *o++ = 0x80 | (c >> 6 & 63); *o++ = 0x80 | (c & 63); }
        else { *o++ = 0xF0 | c >> 18; *o++ = 0x80 | (c >> 12 & 63); *o++ = 0x80 | (c >> 6 & 63); *o++ = 0x80 | (c & 63); }
    }
    *o = 0;
    return s;
}

void arg_add(argv_t *a, const char *fmt, ...)
{
    if (a->n + 2 > a->cap) {
        a->cap = a->cap ? a->cap * 2 : 32;
        a->v = realloc(a->v, a->cap * sizeof *a->v);
    }
    va_list ap;
    va_start(ap, fmt);
    if (vasprintf(&a->v[a->n], fmt, ap) < 0) a->v[a->n] = strdup("");
    va_end(ap);
    a->v[++a->n] = NULL;
}

void arg_free(argv_t *a)
{
    for (int i = 0; i < a->n; i++) free(a->v[i]);
    free(a->v);
    a->v = NULL;
    a->n = a->cap = 0;
}

pid_t spawn(char *const argv[], int *outfd)
{
    int p[2] = {-1, -1};
    if (outfd && pipe2(p, O_CLOEXEC) < 0) return -1;
    pid_t pid = fork();
    if (pid == 0) {
        int nul = open("/dev/null", O_RDWR);
        dup2(nul, 0);
        dup2(outfd ? p[1] : nul, 1);
        close_range(3, ~0U, 0);
        execvp(argv[0], argv);
        _exit(127);
    }
    if (outfd) {
        close(p[1]);
        if (pid < 0) close(p[0]);
        else *outfd = p[0];
    }
    return pid;
}

int wait_child(pid_t pid)
{
    int st;
    while (waitpid(pid, &st, 0) < 0)
        if (errno != EINTR) return -1;
    return WIFEXITED(st) ? WEXITSTATUS(st) : -1;
}

int run(char *const argv[], char **out)
{
    int fd;
    pid_t pid = spawn(argv, &fd);
    if (pid < 0) return -1;
    size_t len = 0, cap = 4096;
    char *buf = malloc(cap);
    for (;;) {
        if (len + 1024 > cap) buf = realloc(buf, cap *= 2);
        ssize_t r = read(fd, buf + len, cap - len - 1);
        if (r < 0 && errno == EINTR) continue;
        if (r <= 0) break;
        len += r;
    }
    buf[len] = 0;
    close(fd);
    if (out) *out = buf; else free(buf);
    return wait_child(pid);
}

int flat_next(char **p, char **key, char **val)
{
    while (**p) {
        char *line = *p, *nl = strchr(line, '\n');
        if (nl) { *nl = 0; *p = nl + 1; } else *p = line + strlen(line);
        char *eq = strchr(line, '=');
        if (!eq) continue;
        *eq = 0;
        char *v = eq + 1, *o = v;
        if (*v == '"') {
            for (char *i = v + 1; *i && *i != '"'; i++) {
                if (*i == '\\' && i[1]) {
                    i++;
                    *o++ = *i == 'n' ? '\n' : *i == 'r' ? '\r' : *i;
                } else *o++ = *i;
            }
            *o = 0;
        }
        *key = line;
        *val = v;
        return 1;
    }
    return 0;
}
