/* Stand-in for metadata_edit.dll, the product's tag reader/writer: reads tags with Debian's ffprobe
   and writes them with ffmpeg (stream copy with -metadata into a temporary file that then replaces
   the original). Exported under the names the program imports; on x86-64 Linux there is no
   __stdcall: these are plain C functions. */
#define _GNU_SOURCE
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>
#include "util.h"

#pragma pack(push, 1)
typedef struct {
    int32_t key; /* MetadataType */
    char value[4096]; /* UTF-8, NUL-terminated */
} MetaDataInfo;
typedef struct {
    int32_t count;
    MetaDataInfo info[64];
} MetaDataInfos;
#pragma pack(pop)
_Static_assert(sizeof(MetaDataInfo) == 4100, "MetaDataInfo");
_Static_assert(sizeof(MetaDataInfos) == 262404, "MetaDataInfos");

enum { TITLE = 1, COMMENT, ARIST, GENRE, GENRES, COMPOSER, ALBUM, ALBUM_ARTIST, IMAGEPATH, TRACKNUMBER,
       DISKNUMBER, GROUPING, YEAR, TV_SHOW_NAME, TV_SEASON, TV_EPISODE, TV_EPISODE_ID, DESCRIPTION };

/* MetadataType <-> ffmpeg's generic tag names (the first name is the one written). */
static const struct { int type; const char *names[4]; } keys[] = {
    {TITLE, {"title"}},
    {COMMENT, {"comment"}},
    {ARIST, {"artist"}},
    {GENRE, {"genre"}},
    {COMPOSER, {"composer"}},
    {ALBUM, {"album"}},
    {ALBUM_ARTIST, {"album_artist"}},
    {TRACKNUMBER, {"track"}},
    {DISKNUMBER, {"disc"}},
    {GROUPING, {"grouping", "TIT1"}},
    {YEAR, {"date", "year"}},
    {TV_SHOW_NAME, {"show"}},
    {TV_SEASON, {"season_number"}},
    {TV_EPISODE, {"episode_sort"}},
    {TV_EPISODE_ID, {"episode_id"}},
    {DESCRIPTION, {"description", "synopsis"}},
};
#define NKEYS (int)(sizeof keys / sizeof *keys)

/* Containers ffmpeg writes tags into; the first ones also take a cover picture. */
static const char *taggable[] = {"mp4", "m4a", "m4v", "mov", "mp3", "flac", "3gp", "mkv", "mka", "ogg", "oga", "wma", "wmv", "asf", NULL};
#define COVER_KINDS 6

static const char *ext_of(const char *path)
{
    const char *s = strrchr(path, '/'), *d = strrchr(path, '.');
    return d && (!s || d > s) ? d + 1 : "";
}
static int kind_of(const char *ext) /* index in taggable, -1 when none */
{
    if (*ext == '.') ext++;
    for (int i = 0; taggable[i]; i++)
        if (!strcasecmp(ext, taggable[i])) return i;
    return -1;
}

/* The ffprobe index of the file's cover picture (attached_pic), -1 when none. */
static int cover_stream(const char *file)
{
    char *argv[] = {"ffprobe", "-v", "error", "-of", "flat", "-show_entries",
                    "stream=index:stream_disposition=attached_pic", (char *)file, NULL};
    char *out = NULL, *p, *k, *v;
    int idx = -1;
    if (run(argv, &out) == 0)
        for (p = out; flat_next(&p, &k, &v);) {
            int n, off = 0;
            if (sscanf(k, "streams.stream.%d.%n", &n, &off) == 1 && off && !strcmp(k + off, "disposition.attached_pic") &&
                atoi(v) && idx < 0)
                idx = n;
        }
    free(out);
    return idx;
}

int GetMetaDataInfo(const uint16_t *wfile, MetaDataInfos **out, const uint16_t *wcover)
{
    char *file = w2u(wfile, 260, 1), *cover = w2u(wcover, 260, 1);
    char *argv[] = {"ffprobe", "-v", "error", "-of", "flat", "-show_entries", "format_tags", file, NULL};
    char *buf = NULL;
    int r = run(argv, &buf);
    MetaDataInfos *m = NULL;
    if (r == 0) {
        m = calloc(1, sizeof *m);
        char *p = buf, *k, *v;
        while (flat_next(&p, &k, &v) && m->count < 63) {
            if (strncmp(k, "format.tags.", 12)) continue;
            k += 12;
            for (int i = 0; i < NKEYS; i++) {
                int hit = 0, have = 0;
                for (int j = 0; j < 4 && keys[i].names[j]; j++) hit |= !strcasecmp(k, keys[i].names[j]);
                for (int j = 0; j < m->count; j++) have |= m->info[j].key == keys[i].type;
                if (hit && !have && *v) {
                    m->info[m->count].key = keys[i].type;
                    snprintf(m->info[m->count].value, sizeof m->info[0].value, "%s", v);
                    m->count++;
                }
            }
        }
        int idx = *cover ? cover_stream(file) : -1;
        if (idx >= 0) {
            char map[16];
            snprintf(map, sizeof map, "0:%d", idx);
            char *x[] = {"ffmpeg", "-nostdin", "-v", "error", "-y", "-i", file, "-map", map, "-frames:v", "1",
                         "-update", "1", cover, NULL};
            if (run(x, NULL) == 0) {
                m->info[m->count].key = IMAGEPATH;
                snprintf(m->info[m->count].value, sizeof m->info[0].value, "%s", cover);
                m->count++;
            }
        }
    }
    free(buf), free(file), free(cover);
    if (out) *out = m;
    return m ? 0 : 1;
}

int SetMetaDataInfo(const uint16_t *wfile, const MetaDataInfos *m)
{
    if (!m) return 1;
    char *file = w2u(wfile, 260, 1), *image = NULL;
    const char *ext = ext_of(file);
    int kind = kind_of(ext);
    char tmp[4200];
    const char *slash = strrchr(file, '/');
    snprintf(tmp, sizeof tmp, "%.*s.tags%d.%s", (int)(slash ? slash - file + 1 : 0), file, (int)getpid(),
             *ext ? ext : "tmp");
    argv_t a = {0};
    arg_add(&a, "ffmpeg"); arg_add(&a, "-nostdin"); arg_add(&a, "-v"); arg_add(&a, "error"); arg_add(&a, "-y");
    arg_add(&a, "-i"); arg_add(&a, "%s", file);
    int n = m->count < 0 ? 0 : m->count > 64 ? 64 : m->count;
    for (int i = 0; i < n; i++)
        if (m->info[i].key == IMAGEPATH && kind >= 0 && kind < COVER_KINDS) {
            char *v = strndup(m->info[i].value, sizeof m->info[i].value);
            for (char *c = v; *c; c++) if (*c == '\\') *c = '/';
            if (*v && access(v, R_OK) == 0) { free(image); image = v; } else free(v);
        }
    int old_cover = cover_stream(file);
    if (image) { arg_add(&a, "-i"); arg_add(&a, "%s", image); }
    arg_add(&a, "-map"); arg_add(&a, "0:v?"); arg_add(&a, "-map"); arg_add(&a, "0:a?"); arg_add(&a, "-map"); arg_add(&a, "0:s?");
    if (image && old_cover >= 0) { arg_add(&a, "-map"); arg_add(&a, "-0:%d", old_cover); }
    if (image) { arg_add(&a, "-map"); arg_add(&a, "1:v:0"); }
    arg_add(&a, "-c"); arg_add(&a, "copy");
    if (image) {
        /* the cover is the last video stream of the output */
        char *argv[] = {"ffprobe", "-v", "error", "-of", "csv=p=0", "-select_streams", "v", "-show_entries",
                        "stream=index:stream_disposition=attached_pic", file, NULL};
        char *out = NULL;
        int nv = 0;
        if (run(argv, &out) == 0)
            for (char *l = out; l && *l; l = strchr(l, '\n') ? strchr(l, '\n') + 1 : NULL) nv++;
        free(out);
        if (old_cover >= 0 && nv > 0) nv--;
        arg_add(&a, "-disposition:v:%d", nv); arg_add(&a, "attached_pic");
        if (!strcasecmp(ext, "mp3")) { arg_add(&a, "-id3v2_version"); arg_add(&a, "3"); }
    }
    for (int i = 0; i < n; i++)
        for (int j = 0; j < NKEYS; j++)
            if (keys[j].type == m->info[i].key) {
                arg_add(&a, "-metadata");
                arg_add(&a, "%s=%.*s", keys[j].names[0], (int)sizeof m->info[i].value, m->info[i].value);
            }
    arg_add(&a, "%s", tmp);
    int r = run(a.v, NULL);
    if (r == 0 && rename(tmp, file) == 0) r = 0;
    else { unlink(tmp); r = r ? r : 1; }
    arg_free(&a);
    free(file), free(image);
    return r;
}

/* 0 where tags can be written (extension without the dot, ANSI). */
int CheckFile(const char *ext)
{
    return ext && kind_of(ext) >= 0 ? 0 : 1;
}
