/* Stand-in for VideoConverterDLL.dll, the product's media engine: hands the work to Debian's
   ffmpeg/ffprobe (child processes). Probing runs ffprobe; a conversion runs one ffmpeg on a thread
   of its own; preview "playback" is a clock (start, pause, resume, seek, end) with no pixels drawn;
   a snapshot is the frame at the clock's time, written by ffmpeg.
   Exported under the EntryPoint names the program imports; on x86-64 Linux there is no
   __stdcall: these are plain C functions. */
#define _GNU_SOURCE
#include <errno.h>
#include <math.h>
#include <pthread.h>
#include <signal.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>
#include "util.h"
#include "winmsg.h"

/* ---- the managed structs (Pack=1; wchar fields are UTF-16) ---- */
#pragma pack(push, 1)
typedef struct {
    char name[32];
    int32_t id, present, format, rate, channels, bits;
} AudioStreamInfo;
typedef struct {
    int64_t duration; /* µs */
    int32_t seekable, deinterlace, has_video, vformat, width, height, coded_width, coded_height;
    int32_t fr_num, fr_den, def_audio, audio_cnt;
    AudioStreamInfo audio[99];
    char thumbnail[260], framepos[260];
} MediaInfo;
typedef struct { int32_t arg[6]; } EffectsArgs;
typedef struct {
    uint16_t name[30];
    int32_t style, size; /* style: 1 bold, 2 italic, 4 underline, 8 strikeout */
    uint32_t color;      /* Color.ToArgb(): 0xAARRGGBB */
} TextInfo;
typedef struct {
    uint16_t image[260], text[2048];
    TextInfo font;
    int32_t transparency, type, rotate, flip_x, flip_y, x, y, w, h, changed;
} WatermarkInfo;
typedef struct {
    int32_t cbsize;
    uint16_t file[260];
    int32_t media_type;
    MediaInfo info;
    int64_t start, end; /* µs */
    int32_t video_disable, audio_disable, rotate, flip_x, flip_y, crop_x, crop_y, crop_w, crop_h;
    int32_t view, saturation, brightness, contrast, audio_stream, volume;
    int64_t afade_in, afade_out; /* µs */
    int32_t effect, effect3d;
    EffectsArgs effect_args, effect3d_args;
    WatermarkInfo wm;
    int64_t vfade_in, vfade_out; /* µs */
    int32_t hwaccel, mix_audio, loop_audio;
} MediaItem;
typedef struct {
    int32_t cbsize;
    uint16_t outfile[256], format[64], target[64];
    int32_t device;
    uint16_t vcodec[64];
    int32_t video_tag, video_bitrate, video_quality, frame_num, frame_den, width, height;
    int32_t aspect_width, aspect_height, video_disable, video_qp;
    uint16_t acodec[64];
    int32_t audio_tag, audio_bitrate, audio_quality, audio_sample_rate, audio_channels, audio_sample_bits;
    uint16_t audio_lang[8];
    int32_t audio_disable, reserved;
    int64_t split_time; /* µs */
    int32_t unregistered;
    uint16_t logofile[256];
} ConvertOption;
#pragma pack(pop)

#define OFF(t, f, o) _Static_assert(__builtin_offsetof(t, f) == (o), #t "." #f)
_Static_assert(sizeof(AudioStreamInfo) == 56, "AudioStremInfo");
_Static_assert(sizeof(MediaInfo) == 6120, "MediaInfo");
_Static_assert(sizeof(TextInfo) == 72, "TextInfo");
_Static_assert(sizeof(WatermarkInfo) == 4728, "WatermarkInfo");
_Static_assert(sizeof(MediaItem) == 11552, "MediaItem");
_Static_assert(sizeof(ConvertOption) == 1648, "ConvertOption");
OFF(MediaInfo, def_audio, 48); OFF(MediaInfo, audio, 56); OFF(MediaInfo, thumbnail, 5600); OFF(MediaInfo, framepos, 5860);
OFF(WatermarkInfo, font, 4616); OFF(WatermarkInfo, transparency, 4688); OFF(WatermarkInfo, x, 4708); OFF(WatermarkInfo, changed, 4724);
OFF(MediaItem, media_type, 524); OFF(MediaItem, info, 528); OFF(MediaItem, start, 6648); OFF(MediaItem, video_disable, 6664);
OFF(MediaItem, rotate, 6672); OFF(MediaItem, crop_x, 6684); OFF(MediaItem, view, 6700); OFF(MediaItem, audio_stream, 6716);
OFF(MediaItem, volume, 6720); OFF(MediaItem, afade_in, 6724); OFF(MediaItem, effect, 6740); OFF(MediaItem, effect_args, 6748);
OFF(MediaItem, effect3d_args, 6772); OFF(MediaItem, wm, 6796); OFF(MediaItem, vfade_in, 11524); OFF(MediaItem, hwaccel, 11540);
OFF(ConvertOption, format, 516); OFF(ConvertOption, device, 772); OFF(ConvertOption, vcodec, 776); OFF(ConvertOption, frame_num, 916);
OFF(ConvertOption, width, 924); OFF(ConvertOption, video_disable, 940); OFF(ConvertOption, acodec, 948);
OFF(ConvertOption, audio_sample_rate, 1088); OFF(ConvertOption, audio_lang, 1100); OFF(ConvertOption, audio_disable, 1116);
OFF(ConvertOption, split_time, 1124); OFF(ConvertOption, unregistered, 1132); OFF(ConvertOption, logofile, 1136);

enum { MSG_CONVERTER_END = 0x7E9, MSG_CONVERTER_CHANGE = 0x7EA, STATE_FAILED = 5, MSG_RENDER_END = 2026 };
enum { RENDER_MEDIAITEM_SIZE = 1001, RENDER_MEDIAITEM_COUNT = 1002, RENDER_PTHREAD_FAILED = 1003 };
enum { EFFECT_EMBOSS = 1034, EFFECT_OLD_FILM = 1035, EFFECT_GRAY = 1036 };
enum { E3D_RED_BLUE = 1071, E3D_GREEN_RED = 1072, E3D_YELLOW_BLUE = 1073 };
#define NONE_DEPTH (-21)

/* ---- a growing string ---- */
typedef struct { char *s; size_t n, cap; } sb_t;
static void sb(sb_t *b, const char *fmt, ...) __attribute__((format(printf, 2, 3)));
static void sb(sb_t *b, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    int k = vsnprintf(NULL, 0, fmt, ap);
    va_end(ap);
    if (b->n + k + 1 > b->cap) b->s = realloc(b->s, b->cap = (b->n + k + 1) * 2);
    va_start(ap, fmt);
    vsnprintf(b->s + b->n, k + 1, fmt, ap);
    va_end(ap);
    b->n += k;
}

static int64_t now_us(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000000LL + t.tv_nsec / 1000;
}
static int even(int v) { return v < 2 ? 2 : v & ~1; }

/* ---- probing ---- */
#define MAXS 64      /* streams looked at in a file */
#define MAXITEMS 256 /* items in one job */
typedef struct {
    int video_index, cover_index; /* ffprobe stream indexes, -1 when absent */
    int audio_index[99];          /* ffprobe index of each entry of MediaInfo.audio */
} probe_t;

static int bits_of(const char *fmt)
{
    if (!fmt || !*fmt) return 16;
    if (!strncmp(fmt, "u8", 2)) return 8;
    if (!strncmp(fmt, "s16", 3)) return 16;
    if (!strncmp(fmt, "dbl", 3) || !strncmp(fmt, "s64", 3)) return 64;
    return 32;
}

/* Fills mi (no thumbnail) from ffprobe; 0 when the file has a video or an audio stream. */
static int probe(const char *file, MediaInfo *mi, probe_t *pr)
{
    char *argv[] = {"ffprobe", "-v", "error", "-of", "flat", "-show_entries",
                    "format=duration:stream=index,codec_type,codec_name,width,height,avg_frame_rate,"
                    "r_frame_rate,sample_rate,channels,bits_per_raw_sample,sample_fmt,duration:"
                    "stream_disposition=attached_pic,default:stream_tags=language,rotate:"
                    "stream_side_data=rotation",
                    (char *)file, NULL};
    char *out = NULL;
    memset(mi, 0, sizeof *mi);
    pr->video_index = pr->cover_index = -1;
    if (run(argv, &out) != 0) { free(out); return -1; }
    struct {
        char type[8], codec[24], lang[16], rate[24];
        int w, h, srate, ch, bits, cover, def, rot;
        char fmt[16];
        double dur;
    } s[MAXS];
    memset(s, 0, sizeof s);
    double fdur = 0;
    char *p = out, *k, *v;
    while (flat_next(&p, &k, &v)) {
        int n, off = 0;
        if (!strcmp(k, "format.duration")) { fdur = atof(v); continue; }
        if (sscanf(k, "streams.stream.%d.%n", &n, &off) != 1 || !off || n < 0 || n >= MAXS) continue;
        const char *f = k + off;
        if (!strcmp(f, "codec_type")) snprintf(s[n].type, sizeof s[n].type, "%s", v);
        else if (!strcmp(f, "codec_name")) snprintf(s[n].codec, sizeof s[n].codec, "%s", v);
        else if (!strcmp(f, "width")) s[n].w = atoi(v);
        else if (!strcmp(f, "height")) s[n].h = atoi(v);
        else if (!strcmp(f, "avg_frame_rate") && atoi(v) > 0) snprintf(s[n].rate, sizeof s[n].rate, "%s", v);
        else if (!strcmp(f, "r_frame_rate") && !s[n].rate[0] && atoi(v) > 0) snprintf(s[n].rate, sizeof s[n].rate, "%s", v);
        else if (!strcmp(f, "sample_rate")) s[n].srate = atoi(v);
        else if (!strcmp(f, "channels")) s[n].ch = atoi(v);
        else if (!strcmp(f, "bits_per_raw_sample")) s[n].bits = atoi(v);
        else if (!strcmp(f, "sample_fmt")) snprintf(s[n].fmt, sizeof s[n].fmt, "%s", v);
        else if (!strcmp(f, "duration")) s[n].dur = atof(v);
        else if (!strcmp(f, "disposition.attached_pic")) s[n].cover = atoi(v);
        else if (!strcmp(f, "disposition.default")) s[n].def = atoi(v);
        else if (!strcmp(f, "tags.language")) snprintf(s[n].lang, sizeof s[n].lang, "%s", v);
        else if (!strcmp(f, "tags.rotate")) s[n].rot = atoi(v);
        else if (strstr(f, "side_data") && strstr(f, ".rotation")) s[n].rot = atoi(v);
    }
    free(out);
    double maxdur = fdur;
    for (int n = 0; n < MAXS; n++) {
        if (!strcmp(s[n].type, "video")) {
            if (s[n].cover) { if (pr->cover_index < 0) pr->cover_index = n; continue; }
            if (pr->video_index >= 0) continue;
            pr->video_index = n;
            mi->has_video = 1;
            int swap = abs(s[n].rot) % 180 == 90; /* ffmpeg turns such frames upright when decoding */
            mi->width = mi->coded_width = swap ? s[n].h : s[n].w;
            mi->height = mi->coded_height = swap ? s[n].w : s[n].h;
            int num = 0, den = 0;
            if (sscanf(s[n].rate, "%d/%d", &num, &den) == 2 && num > 0 && den > 0) { mi->fr_num = num; mi->fr_den = den; }
            else { mi->fr_num = 25; mi->fr_den = 1; }
        } else if (!strcmp(s[n].type, "audio") && mi->audio_cnt < 99) {
            int i = mi->audio_cnt++;
            AudioStreamInfo *a = &mi->audio[i];
            snprintf(a->name, sizeof a->name, "Audio %d (%s%s%s)", i + 1, s[n].codec,
                     s[n].lang[0] ? ", " : "", s[n].lang);
            a->id = n;
            a->present = 1;
            a->rate = s[n].srate;
            a->channels = s[n].ch;
            a->bits = s[n].bits ? s[n].bits : bits_of(s[n].fmt);
            pr->audio_index[i] = n;
            if (s[n].def && !s[pr->audio_index[mi->def_audio]].def) mi->def_audio = i; /* first default one */
        }
        if (s[n].dur > maxdur && !fdur) maxdur = s[n].dur;
    }
    mi->duration = (int64_t)(maxdur * 1e6 + 0.5);
    mi->seekable = mi->duration > 0;
    return mi->has_video || mi->audio_cnt ? 0 : -1;
}

/* ---- VideoConverter_GetMediaInfo ---- */
static MediaInfo g_info;
static pthread_mutex_t g_info_lock = PTHREAD_MUTEX_INITIALIZER;
static unsigned g_thumb_count;

int VideoConverter_GetMediaInfo(const uint16_t *file, const uint16_t *tempdir, MediaInfo **out, int videodisable)
{
    char *path = w2u(file, 260, 1), *dir = w2u(tempdir, 260, 1);
    probe_t pr;
    pthread_mutex_lock(&g_info_lock);
    int r = probe(path, &g_info, &pr);
    int src = pr.video_index >= 0 ? pr.video_index : pr.cover_index;
    if (!r && !videodisable && src >= 0 && *dir) {
        mkdir(dir, 0755);
        const char *base = strrchr(path, '/') ? strrchr(path, '/') + 1 : path;
        char thumb[260];
        snprintf(thumb, sizeof thumb, "%s%s%.*s_%d_%u.jpg", dir, dir[strlen(dir) - 1] == '/' ? "" : "/",
                 100, base, (int)getpid(), g_thumb_count++);
        double at = pr.video_index >= 0 ? fmin(1.0, g_info.duration / 2e6) : 0;
        argv_t a = {0};
        arg_add(&a, "ffmpeg"); arg_add(&a, "-nostdin"); arg_add(&a, "-v"); arg_add(&a, "error");
        arg_add(&a, "-y"); arg_add(&a, "-ss"); arg_add(&a, "%.3f", at); arg_add(&a, "-i"); arg_add(&a, "%s", path);
        arg_add(&a, "-map"); arg_add(&a, "0:%d", src); arg_add(&a, "-frames:v"); arg_add(&a, "1");
        arg_add(&a, "-vf"); arg_add(&a, "scale='min(320,iw)':-2"); arg_add(&a, "-update"); arg_add(&a, "1");
        arg_add(&a, "%s", thumb);
        if (run(a.v, NULL) == 0) snprintf(g_info.thumbnail, sizeof g_info.thumbnail, "%s", thumb);
        arg_free(&a);
    }
    pthread_mutex_unlock(&g_info_lock);
    free(path);
    free(dir);
    if (out) *out = r ? NULL : &g_info;
    return r ? 1 : 0;
}

/* ---- the per-item filter chains (shared by conversion and snapshot) ---- */
typedef struct {
    const MediaItem *it;
    char *file;
    MediaInfo mi;
    probe_t pr;
    double dur; /* s, of the cut */
    int in, wm_in; /* ffmpeg input indexes (wm_in: image watermark, -1 none) */
} src_t;

typedef struct {
    sb_t g;        /* the filter graph */
    char tmp[64];  /* job's temp folder (font and text files for drawtext) */
    int label;
} graph_t;

/* Appends "[in]filter[out];" and returns the new label in cur. */
static void step(graph_t *G, char *cur, const char *fmt, ...) __attribute__((format(printf, 3, 4)));
static void step(graph_t *G, char *cur, const char *fmt, ...)
{
    char f[1024];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(f, sizeof f, fmt, ap);
    va_end(ap);
    sb(&G->g, "[%s]%s[l%d];", cur, f, G->label);
    sprintf(cur, "l%d", G->label++);
}

static char *font_file(const TextInfo *ti)
{
    char *name = w2u(ti->name, 30, 0), pat[200], *out = NULL;
    snprintf(pat, sizeof pat, "%s%s%s", *name ? name : "DejaVu Sans", ti->style & 1 ? ":bold" : "",
             ti->style & 2 ? ":italic" : "");
    free(name);
    char *argv[] = {"fc-match", "-f", "%{file}", pat, NULL};
    if (run(argv, &out) == 0 && out && *out && access(out, R_OK) == 0) return out;
    free(out);
    return strdup("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf");
}

static const char *transpose_of(int angle) /* the program's angles turn anticlockwise */
{
    angle = ((angle % 360) + 360) % 360;
    return angle == 90 ? "transpose=cclock" : angle == 270 ? "transpose=clock" : angle == 180 ? "hflip,vflip" : NULL;
}

/* The item's crop as x, y, w, h (even sizes) inside the frame; 0 when it keeps the whole frame. */
static int crop_of(const src_t *S, int c[4])
{
    const MediaItem *it = S->it;
    int W = S->mi.width, H = S->mi.height;
    if (it->crop_w <= 0 || it->crop_h <= 0 || (it->crop_w >= W && it->crop_h >= H)) return 0;
    int x = it->crop_x < 0 ? 0 : it->crop_x, y = it->crop_y < 0 ? 0 : it->crop_y;
    int w = x + it->crop_w > W ? W - x : it->crop_w, h = y + it->crop_h > H ? H - y : it->crop_h;
    if (w < 2 || h < 2) return 0;
    c[0] = x, c[1] = y, c[2] = even(w), c[3] = even(h);
    return 1;
}

/* Video chain of one item: crop, brightness/contrast/saturation, effect, 3D, rotation, flips,
   watermark (upright; its box is given on the unturned frame and turns with the picture); then
   (ow,oh > 0) the view type into ow x oh, fps and fades (full = 1).
   *w,*h: the frame size at the end. Output label in cur. */
static void video_chain(graph_t *G, src_t *S, int idx, char *cur, int *w, int *h, int ow, int oh,
                        const char *fps, int full)
{
    const MediaItem *it = S->it;
    int W = S->mi.width, H = S->mi.height, c[4] = {0, 0, W, H};
    sprintf(cur, "%d:%d", S->in, S->pr.video_index);
    if (crop_of(S, c)) {
        W = c[2], H = c[3];
        step(G, cur, "crop=%d:%d:%d:%d", W, H, c[0], c[1]);
    }
    if (it->brightness || it->contrast || it->saturation)
        step(G, cur, "eq=brightness=%.3f:contrast=%.3f:saturation=%.3f", it->brightness / 400.0,
             1 + it->contrast / 200.0, 1 + it->saturation / 200.0);
    if (it->effect == EFFECT_EMBOSS) step(G, cur, "hue=s=0,convolution=0m='-1 -1 0 -1 0 1 0 1 1':0bias=128");
    else if (it->effect == EFFECT_OLD_FILM)
        step(G, cur, "colorchannelmixer=.393:.769:.189:0:.349:.686:.168:0:.272:.534:.131,noise=alls=18:allf=t+u,vignette=PI/5");
    else if (it->effect == EFFECT_GRAY) step(G, cur, "hue=s=0");
    if (it->effect3d == E3D_RED_BLUE || it->effect3d == E3D_GREEN_RED || it->effect3d == E3D_YELLOW_BLUE) {
        /* anaglyph from one picture: the right-eye copy shifted by the depth, each eye keeping the
           colour channels of its glass */
        static const char *left[] = {"gg=0:bb=0", "rr=0:bb=0", "bb=0"}, *right[] = {"rr=0:gg=0", "gg=0:bb=0", "rr=0:gg=0"};
        int e = it->effect3d - E3D_RED_BLUE, depth = it->effect3d_args.arg[0];
        if (depth == NONE_DEPTH || depth < -20 || depth > 20) depth = 0;
        int d = abs(depth) * W / 400, l = G->label++;
        sb(&G->g, "[%s]format=gbrp,split[a%d][b%d];[a%d]colorchannelmixer=%s[c%d];[b%d]", cur, l, l, l, left[e], l, l);
        if (d > 0) sb(&G->g, "crop=%d:%d:%d:0,pad=%d:%d:%d:0,", W - d, H, depth < 0 ? d : 0, W, H, depth < 0 ? 0 : d);
        sb(&G->g, "colorchannelmixer=%s[d%d];[c%d][d%d]blend=all_mode=addition[l%d];", right[e], l, l, l, l);
        sprintf(cur, "l%d", l);
    }
    const WatermarkInfo *wm = &it->wm;
    int wx = wm->x - c[0], wy = wm->y - c[1], ww = wm->w, wh = wm->h;
    const char *turn = transpose_of(it->rotate);
    if (turn) step(G, cur, "%s", turn);
    for (int q = turn ? (it->rotate % 360 + 360) % 360 / 90 : 0; q > 0; q--) { /* a quarter turn anticlockwise */
        int t = wx; wx = wy; wy = W - t - ww;
        t = ww; ww = wh; wh = t;
        t = W; W = H; H = t;
    }
    if (it->flip_x) { step(G, cur, "hflip"); wx = W - wx - ww; }
    if (it->flip_y) { step(G, cur, "vflip"); wy = H - wy - wh; }
    if (wm->type && ww > 0 && wh > 0) {
        const char *tr = transpose_of(wm->rotate);
        int quarter = tr && tr[0] == 't';
        int pw = quarter ? wh : ww, ph = quarter ? ww : wh, l = G->label++;
        char *text = wm->type == 2 ? w2u(wm->text, 2048, 0) : NULL;
        int ok = 0;
        if (wm->type == 1 && S->wm_in >= 0) {
            sb(&G->g, "[%d:v]scale=%d:%d,format=rgba", S->wm_in, pw, ph);
            ok = 1;
        } else if (text && *text && G->tmp[0]) {
            char tf[96], ff[96];
            snprintf(tf, sizeof tf, "%s/text%d.txt", G->tmp, idx);
            snprintf(ff, sizeof ff, "%s/font%d", G->tmp, idx);
            FILE *f = fopen(tf, "w");
            char *font = font_file(&wm->font);
            unlink(ff);
            if (f && symlink(font, ff) == 0) {
                fputs(text, f);
                int lines = 1, len = 0, longest = 1;
                for (char *c = text; *c; c++) {
                    if (*c == '\n') { lines++; len = 0; }
                    else if ((*c & 0xC0) != 0x80 && ++len > longest) longest = len;
                }
                int size = wm->font.size > 0 ? wm->font.size : 72;
                if (size > ph * 8 / 10 / lines) size = ph * 8 / 10 / lines;
                if (size > pw * 16 / 10 / longest) size = pw * 16 / 10 / longest;
                if (size < 4) size = 4;
                sb(&G->g, "color=c=black@0:s=%dx%d:r=25,format=rgba,drawtext=fontfile=%s:textfile=%s:expansion=none:"
                          "fontcolor=0x%06X:fontsize=%d:x=(w-text_w)/2:y=(h-text_h)/2",
                   pw, ph, ff, tf, wm->font.color & 0xFFFFFF, size);
                ok = 1;
            }
            if (f) fclose(f);
            free(font);
        }
        free(text);
        if (ok) {
            int t = wm->transparency < 0 ? 0 : wm->transparency > 255 ? 255 : wm->transparency;
            if (tr) sb(&G->g, ",%s", tr);
            if (wm->flip_x) sb(&G->g, ",hflip");
            if (wm->flip_y) sb(&G->g, ",vflip");
            sb(&G->g, ",colorchannelmixer=aa=%.3f[w%d];[%s][w%d]overlay=x=%d:y=%d:shortest=1[l%d];",
               (255 - t) / 255.0, l, cur, l, wx, wy, l);
            sprintf(cur, "l%d", l);
        }
    }
    if (ow > 0 && oh > 0) {
        if (it->view == 3) step(G, cur, "scale=%d:%d", ow, oh);
        else {
            double a = it->view == 1 ? 16.0 / 9 : it->view == 2 ? 4.0 / 3 : (double)W / H;
            int bw = ow, bh = oh;
            if ((double)ow / oh > a) bw = even((int)(oh * a + 0.5)); else bh = even((int)(ow / a + 0.5));
            if (bw > ow) bw = ow;
            if (bh > oh) bh = oh;
            if (bw != W || bh != H) step(G, cur, "scale=%d:%d", bw, bh);
            if (bw != ow || bh != oh) step(G, cur, "pad=%d:%d:%d:%d", ow, oh, (ow - bw) / 2 & ~1, (oh - bh) / 2 & ~1);
        }
        W = ow, H = oh;
        step(G, cur, "setsar=1");
    }
    if (full) {
        if (fps) step(G, cur, "fps=%s", fps);
        double fi = it->vfade_in / 1e6, fo = it->vfade_out / 1e6;
        if (fi > 0) step(G, cur, "fade=t=in:st=0:d=%.3f", fi);
        if (fo > 0) step(G, cur, "fade=t=out:st=%.3f:d=%.3f", S->dur > fo ? S->dur - fo : 0, fo);
    }
    *w = W, *h = H;
}

/* The frame size an item's chain gives before the view type (crop, then rotation). */
static void edited_size(const src_t *S, int *w, int *h)
{
    int c[4] = {0, 0, S->mi.width, S->mi.height};
    crop_of(S, c);
    const char *tr = transpose_of(S->it->rotate);
    int quarter = tr && tr[0] == 't';
    *w = quarter ? c[3] : c[2], *h = quarter ? c[2] : c[3];
}

/* Opens the item's file (probe) and works out its cut; 0 when usable. */
static int open_src(src_t *S, const MediaItem *it)
{
    memset(S, 0, sizeof *S);
    S->it = it;
    S->wm_in = -1;
    S->file = w2u(it->file, 260, 1);
    if (probe(S->file, &S->mi, &S->pr)) return -1;
    int64_t start = it->start > 0 ? it->start : 0, end = it->end > start ? it->end : S->mi.duration;
    if (S->mi.duration > 0 && end > S->mi.duration) end = S->mi.duration;
    S->dur = end > start ? (end - start) / 1e6 : 0;
    return 0;
}

static void input_args(argv_t *a, const src_t *S)
{
    if (S->it->start > 0) { arg_add(a, "-ss"); arg_add(a, "%.6f", S->it->start / 1e6); }
    if (S->dur > 0) { arg_add(a, "-t"); arg_add(a, "%.6f", S->dur); }
    arg_add(a, "-i");
    arg_add(a, "%s", S->file);
}

/* ---- conversion ---- */
typedef struct {
    MediaItem *items;
    int count;
    ConvertOption opt;
    intptr_t hmsg;
    char tmp[64];
    char *outfile, *part_pattern; /* part_pattern: split output, the first part becomes outfile */
} job_t;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static struct {
    int running, abort, have_thread;
    pid_t pid;
    int64_t cur, dur;
    pthread_t thread;
} C;
enum { OWNER_NONE, OWNER_CONV, OWNER_PREVIEW };
static int g_owner;

static const char *layout_of(int ch)
{
    static const char *l[] = {"mono", "stereo", "2.1", "quad", "5.0", "5.1", "6.1", "7.1"};
    return l[(ch < 1 ? 2 : ch > 8 ? 8 : ch) - 1];
}

static int wants_yuv420(const char *vcodec, const char *format)
{
    static const char *no[] = {"png", "gif", "bmp", "rawvideo", "ffv1", "tiff", "apng", "mjpeg", "jpeg", "prores", "huffyuv", "utvideo", "qtrle"};
    for (unsigned i = 0; i < sizeof no / sizeof *no; i++)
        if (strstr(vcodec, no[i]) || (!*vcodec && strstr(format, no[i]))) return 0;
    return 1;
}

/* Builds the ffmpeg command of a job; 0 ok. */
static int build_convert(job_t *J, src_t *S, argv_t *a, int64_t *total)
{
    const ConvertOption *o = &J->opt;
    char *format = w2u(o->format, 64, 0), *vcodec = w2u(o->vcodec, 64, 0), *acodec = w2u(o->acodec, 64, 0);
    char *logo = w2u(o->logofile, 256, 1);
    int has_v = 0, has_a = 0, first_v = -1, first_a = -1, rc = -1;
    double sum = 0;
    for (int i = 0; i < J->count; i++) {
        if (open_src(&S[i], &J->items[i])) { fprintf(stderr, "engine: cannot read %s\n", S[i].file); goto out; }
        if (S[i].mi.has_video && !S[i].it->video_disable) { has_v = 1; if (first_v < 0) first_v = i; }
        if (S[i].mi.audio_cnt && !S[i].it->audio_disable) { has_a = 1; if (first_a < 0) first_a = i; }
        sum += S[i].dur;
    }
    if (o->video_disable) has_v = 0;
    if (o->audio_disable) has_a = 0;
    if (!has_v && !has_a) goto out;
    *total = (int64_t)(sum * 1e6);

    /* common output picture and sound */
    int ow = o->width > 0 ? even(o->width) : 0, oh = o->height > 0 ? even(o->height) : 0;
    char fps[32] = "25";
    if (has_v) {
        const src_t *F = &S[first_v];
        if (!ow || !oh) {
            int w, h;
            edited_size(F, &w, &h);
            if (F->it->view == 1 || F->it->view == 2) w = even((int)(h * (F->it->view == 1 ? 16.0 / 9 : 4.0 / 3) + 0.5));
            ow = even(w), oh = even(h);
        }
        if (o->frame_num > 0 && o->frame_den > 0) snprintf(fps, sizeof fps, "%d/%d", o->frame_den, o->frame_num);
        else if (F->mi.fr_num > 0 && F->mi.fr_den > 0) snprintf(fps, sizeof fps, "%d/%d", F->mi.fr_num, F->mi.fr_den);
    }
    int rate = o->audio_sample_rate > 0 ? o->audio_sample_rate : 44100, chans = o->audio_channels > 0 ? o->audio_channels : 2;
    if (has_a && o->audio_sample_rate <= 0) {
        const MediaInfo *m = &S[first_a].mi;
        int k = S[first_a].it->audio_stream >= 0 && S[first_a].it->audio_stream < m->audio_cnt ? S[first_a].it->audio_stream : 0;
        if (m->audio[k].rate > 0) rate = m->audio[k].rate;
        if (o->audio_channels <= 0 && m->audio[k].channels > 0) chans = m->audio[k].channels;
    }
    if (chans > 8) chans = 8;

    /* inputs */
    arg_add(a, "ffmpeg"); arg_add(a, "-nostdin"); arg_add(a, "-v"); arg_add(a, "error"); arg_add(a, "-y");
    arg_add(a, "-progress"); arg_add(a, "pipe:1"); arg_add(a, "-nostats");
    int n_in = 0;
    for (int i = 0; i < J->count; i++) { input_args(a, &S[i]); S[i].in = n_in++; }
    for (int i = 0; i < J->count && has_v; i++) {
        char *img = S[i].it->wm.type == 1 ? w2u(S[i].it->wm.image, 260, 1) : NULL;
        if (img && *img && access(img, R_OK) == 0) {
            arg_add(a, "-loop"); arg_add(a, "1"); arg_add(a, "-i"); arg_add(a, "%s", img);
            S[i].wm_in = n_in++;
        }
        free(img);
    }
    int logo_in = -1;
    if (has_v && o->unregistered) { /* a trial conversion without its logo fails */
        if (!*logo || access(logo, R_OK)) { fprintf(stderr, "engine: cannot read %s\n", logo); goto out; }
        arg_add(a, "-loop"); arg_add(a, "1"); arg_add(a, "-i"); arg_add(a, "%s", logo);
        logo_in = n_in++;
    }

    /* one chain per item, joined by concat */
    graph_t G = {0};
    snprintf(G.tmp, sizeof G.tmp, "%s", J->tmp);
    char (*vl)[24] = calloc(J->count, 24), (*al)[24] = calloc(J->count, 24);
    for (int i = 0; i < J->count; i++) {
        const MediaItem *it = S[i].it;
        if (has_v) {
            if (S[i].mi.has_video && !it->video_disable) {
                int w, h;
                video_chain(&G, &S[i], i, vl[i], &w, &h, ow, oh, fps, 1);
                if (wants_yuv420(vcodec, format)) step(&G, vl[i], "format=yuv420p");
            } else {
                sb(&G.g, "color=c=black:s=%dx%d:r=%s:d=%.6f,setsar=1[l%d];", ow, oh, fps, S[i].dur, G.label);
                sprintf(vl[i], "l%d", G.label++);
                if (wants_yuv420(vcodec, format)) step(&G, vl[i], "format=yuv420p");
            }
        }
        if (has_a) {
            if (S[i].mi.audio_cnt && !it->audio_disable) {
                int k = it->audio_stream >= 0 && it->audio_stream < S[i].mi.audio_cnt ? it->audio_stream : 0;
                sprintf(al[i], "%d:%d", S[i].in, S[i].pr.audio_index[k]);
                double g = it->volume / 256.0;
                if (g > 1) g = (g - 1) * 2 + 1; /* the program's volume scale doubles above 100 % */
                if (it->volume != 256) step(&G, al[i], "volume=%.3f", g);
                double fi = it->afade_in / 1e6, fo = it->afade_out / 1e6;
                if (fi > 0) step(&G, al[i], "afade=t=in:st=0:d=%.3f", fi);
                if (fo > 0) step(&G, al[i], "afade=t=out:st=%.3f:d=%.3f", S[i].dur > fo ? S[i].dur - fo : 0, fo);
                step(&G, al[i], "aresample=%d,aformat=sample_fmts=fltp:channel_layouts=%s", rate, layout_of(chans));
                if (has_v && S[i].dur > 0) step(&G, al[i], "apad,atrim=duration=%.6f", S[i].dur);
            } else {
                sb(&G.g, "anullsrc=r=%d:cl=%s,atrim=duration=%.6f,aformat=sample_fmts=fltp[l%d];", rate,
                   layout_of(chans), S[i].dur, G.label);
                sprintf(al[i], "l%d", G.label++);
            }
        }
    }
    char vo[24] = "", ao[24] = "";
    if (J->count > 1) {
        for (int i = 0; i < J->count; i++) {
            if (has_v) sb(&G.g, "[%s]", vl[i]);
            if (has_a) sb(&G.g, "[%s]", al[i]);
        }
        sb(&G.g, "concat=n=%d:v=%d:a=%d", J->count, has_v, has_a);
        if (has_v) sb(&G.g, "[vo]");
        if (has_a) sb(&G.g, "[ao]");
        sb(&G.g, ";");
        strcpy(vo, "vo"), strcpy(ao, "ao");
    } else strcpy(vo, vl[0]), strcpy(ao, al[0]);
    if (logo_in >= 0) { /* the trial logo, bottom right */
        sb(&G.g, "[%d:v]scale=w='min(iw,%d)':h=-2,format=rgba[logo];[%s][logo]overlay=x=W-w-10:y=H-h-10:shortest=1",
           logo_in, ow / 5, vo);
        if (wants_yuv420(vcodec, format)) sb(&G.g, ",format=yuv420p");
        sb(&G.g, "[vl];");
        strcpy(vo, "vl");
    }
    if (G.g.n) G.g.s[--G.g.n] = 0; /* last ';' */
    arg_add(a, "-filter_complex"); arg_add(a, "%s", G.g.s);
    free(G.g.s), free(vl), free(al);
    if (has_v) {
        arg_add(a, "-map"); arg_add(a, "[%s]", vo);
        if (*vcodec) { arg_add(a, "-c:v"); arg_add(a, "%s", vcodec); }
        if (o->video_bitrate > 0) { arg_add(a, "-b:v"); arg_add(a, "%d", o->video_bitrate < 10000 ? o->video_bitrate * 1000 : o->video_bitrate); }
    }
    if (has_a) {
        arg_add(a, "-map"); arg_add(a, "[%s]", ao);
        if (*acodec) { arg_add(a, "-c:a"); arg_add(a, "%s", acodec); }
        if (o->audio_bitrate > 0) { arg_add(a, "-b:a"); arg_add(a, "%d", o->audio_bitrate < 1000 ? o->audio_bitrate * 1000 : o->audio_bitrate); }
        arg_add(a, "-ar"); arg_add(a, "%d", rate);
        arg_add(a, "-ac"); arg_add(a, "%d", chans);
    }
    arg_add(a, "-max_muxing_queue_size"); arg_add(a, "4096");
    double split = o->split_time / 1e6;
    /* a remainder under 1 ms is the rounding of m_SplitTime (whole µs, total / number of parts):
       it stays in the last part */
    int parts = split > 0 ? (int)ceil((sum - 1e-3) / split) : 1;
    if (parts > 1) {
        /* parts <name>_1.<ext>, <name>_2.<ext>, ...; the first is renamed to the output name after */
        const char *slash = strrchr(J->outfile, '/'), *dot = strrchr(J->outfile, '.');
        if (!dot || (slash && dot < slash)) dot = J->outfile + strlen(J->outfile);
        sb_t p = {0};
        for (const char *c = J->outfile; c < dot; c++) sb(&p, *c == '%' ? "%%%%" : "%c", *c);
        sb(&p, "_%%d%s", dot);
        J->part_pattern = p.s;
        if (has_v) { arg_add(a, "-force_key_frames"); arg_add(a, "expr:gte(t,n_forced*%.6f)", split); }
        sb_t t = {0};
        for (int k = 1; k < parts; k++) sb(&t, "%s%.6f", k > 1 ? "," : "", k * split);
        arg_add(a, "-f"); arg_add(a, "segment"); arg_add(a, "-segment_times"); arg_add(a, "%s", t.s);
        free(t.s);
        arg_add(a, "-segment_start_number"); arg_add(a, "1"); arg_add(a, "-reset_timestamps"); arg_add(a, "1");
        if (*format) { arg_add(a, "-segment_format"); arg_add(a, "%s", format); }
        arg_add(a, "%s", J->part_pattern);
    } else {
        if (*format) { arg_add(a, "-f"); arg_add(a, "%s", format); }
        arg_add(a, "%s", J->outfile);
    }
    rc = 0;
out:
    free(format), free(vcodec), free(acodec), free(logo);
    return rc;
}

static void remove_tmp(const char *dir)
{
    if (!dir[0]) return;
    char f[96];
    for (int i = 0; i < MAXITEMS; i++) {
        snprintf(f, sizeof f, "%s/text%d.txt", dir, i); unlink(f);
        snprintf(f, sizeof f, "%s/font%d", dir, i); unlink(f);
    }
    rmdir(dir);
}

static void *convert_thread(void *arg)
{
    job_t *J = arg;
    winmsg_thread_begin();
    src_t *S = calloc(J->count, sizeof *S);
    argv_t a = {0};
    int64_t total = 0;
    int ok = 0;
    if (build_convert(J, S, &a, &total) == 0) {
        int fd = -1;
        pid_t pid = spawn(a.v, &fd);
        pthread_mutex_lock(&g_lock);
        C.pid = pid;
        if (total > 0) C.dur = total;
        if (pid > 0 && C.abort) kill(pid, SIGTERM);
        pthread_mutex_unlock(&g_lock);
        if (pid > 0) {
            char buf[4096];
            size_t len = 0;
            for (;;) {
                ssize_t r = read(fd, buf + len, sizeof buf - 1 - len);
                if (r < 0 && errno == EINTR) continue;
                if (r <= 0) break;
                len += r;
                buf[len] = 0;
                char *line = buf, *nl;
                while ((nl = strchr(line, '\n'))) {
                    *nl = 0;
                    long long us;
                    if (sscanf(line, "out_time_us=%lld", &us) == 1 || sscanf(line, "out_time_ms=%lld", &us) == 1) {
                        pthread_mutex_lock(&g_lock);
                        if (us >= 0) C.cur = us < C.dur ? us : C.dur;
                        pthread_mutex_unlock(&g_lock);
                    }
                    line = nl + 1;
                }
                len -= line - buf;
                memmove(buf, line, len);
                if (len >= sizeof buf - 1) len = 0;
            }
            close(fd);
            ok = wait_child(pid) == 0;
        }
    }
    if (J->part_pattern) { /* the first part takes the output name */
        char first[4200];
        snprintf(first, sizeof first, J->part_pattern, 1);
        if (access(first, F_OK) == 0) rename(first, J->outfile);
    }
    arg_free(&a);
    for (int i = 0; i < J->count; i++) free(S[i].file);
    free(S);
    remove_tmp(J->tmp);
    pthread_mutex_lock(&g_lock);
    int aborted = C.abort;
    C.pid = 0;
    if (ok) C.cur = C.dur;
    C.running = 0;
    pthread_mutex_unlock(&g_lock);
    if (!ok && !aborted) {
        fprintf(stderr, "engine: conversion to %s failed\n", J->outfile);
        winmsg(1, J->hmsg, MSG_CONVERTER_CHANGE, STATE_FAILED, 0);
    }
    winmsg(1, J->hmsg, MSG_CONVERTER_END, 0, 0);
    free(J->items), free(J->outfile), free(J->part_pattern), free(J);
    winmsg_thread_end();
    return NULL;
}

static int64_t item_len(const MediaItem *it)
{
    int64_t s = it->start > 0 ? it->start : 0, e = it->end > s ? it->end : it->info.duration;
    return e > s ? e - s : 0;
}

int VideoConverter_Convert(const MediaItem *items, int count, const ConvertOption *opt, intptr_t rend, int rw,
                           int rh, intptr_t hmsg)
{
    (void)rend, (void)rw, (void)rh;
    if (!items || count <= 0 || count > MAXITEMS) return RENDER_MEDIAITEM_COUNT;
    if (!opt) return RENDER_MEDIAITEM_SIZE;
    pthread_mutex_lock(&g_lock);
    if (C.running) { pthread_mutex_unlock(&g_lock); return RENDER_PTHREAD_FAILED; }
    if (C.have_thread) pthread_join(C.thread, NULL); /* the previous job has ended */
    C.have_thread = 0;
    job_t *J = calloc(1, sizeof *J);
    J->items = malloc(count * sizeof *items);
    memcpy(J->items, items, count * sizeof *items);
    J->count = count;
    J->opt = *opt;
    J->hmsg = hmsg;
    J->outfile = w2u(opt->outfile, 256, 1);
    strcpy(J->tmp, "/tmp/vcengineXXXXXX");
    if (!mkdtemp(J->tmp)) J->tmp[0] = 0;
    /* the length is known at once: the program reads it right after this returns */
    int64_t total = 0;
    for (int i = 0; i < count; i++) total += item_len(&items[i]);
    C.dur = total > 0 ? total : 1;
    C.cur = 0;
    C.abort = 0;
    C.running = 1;
    g_owner = OWNER_CONV;
    if (pthread_create(&C.thread, NULL, convert_thread, J)) {
        C.running = 0;
        pthread_mutex_unlock(&g_lock);
        remove_tmp(J->tmp);
        free(J->items), free(J->outfile), free(J);
        return RENDER_PTHREAD_FAILED;
    }
    C.have_thread = 1;
    pthread_mutex_unlock(&g_lock);
    return 0;
}

/* ---- preview: a clock over the items' cuts ---- */
enum { P_IDLE, P_PLAYING, P_PAUSED, P_FINISHED };
static struct {
    const MediaItem *items;
    int count, state, quit, have_thread;
    int64_t base_pos, base_time; /* position at base_time (playing) or position (paused) */
    intptr_t msg_hwnd;
    pthread_t thread;
    pthread_cond_t cond;
} P = {.cond = PTHREAD_COND_INITIALIZER};

static int64_t preview_dur(void) /* g_lock held; the program rewrites the items in place */
{
    int64_t d = 0;
    for (int i = 0; P.items && i < P.count; i++) d += item_len(&P.items[i]);
    return d;
}
static int64_t preview_pos(void) /* g_lock held */
{
    int64_t d = preview_dur(), p = P.state == P_PLAYING ? P.base_pos + now_us() - P.base_time : P.base_pos;
    if (P.state == P_FINISHED || p > d) p = d;
    return p < 0 ? 0 : p;
}

static void *clock_thread(void *arg)
{
    (void)arg;
    winmsg_thread_begin();
    pthread_mutex_lock(&g_lock);
    while (!P.quit) {
        int64_t d = preview_dur();
        if (P.state == P_PLAYING && P.base_pos + now_us() - P.base_time >= d) {
            P.state = P_FINISHED;
            P.base_pos = d;
            intptr_t h = P.msg_hwnd;
            pthread_mutex_unlock(&g_lock);
            winmsg(1, h, MSG_RENDER_END, 0, 0);
            pthread_mutex_lock(&g_lock);
        }
        struct timespec t;
        clock_gettime(CLOCK_REALTIME, &t);
        t.tv_nsec += 40000000;
        if (t.tv_nsec >= 1000000000) t.tv_sec++, t.tv_nsec -= 1000000000;
        pthread_cond_timedwait(&P.cond, &g_lock, &t);
    }
    pthread_mutex_unlock(&g_lock);
    winmsg_thread_end();
    return NULL;
}

static void stop_clock(void) /* g_lock held on entry and exit */
{
    if (!P.have_thread) return;
    P.quit = 1;
    pthread_cond_broadcast(&P.cond);
    pthread_t t = P.thread;
    P.have_thread = 0;
    pthread_mutex_unlock(&g_lock);
    pthread_join(t, NULL);
    pthread_mutex_lock(&g_lock);
}

int VideoConverter_Render(const MediaItem *items, intptr_t parent, int w, int h, int count, intptr_t crop_parent,
                          int cw, int ch)
{
    (void)parent, (void)w, (void)h, (void)crop_parent, (void)cw, (void)ch;
    if (!items || count <= 0) return RENDER_MEDIAITEM_COUNT;
    if (items[0].cbsize != (int)sizeof(MediaItem)) return RENDER_MEDIAITEM_SIZE;
    pthread_mutex_lock(&g_lock);
    stop_clock();
    P.items = items;
    P.count = count;
    P.state = P_PLAYING;
    P.base_pos = 0;
    P.base_time = now_us();
    P.quit = 0;
    int r = pthread_create(&P.thread, NULL, clock_thread, NULL);
    P.have_thread = !r;
    if (r) P.state = P_IDLE;
    g_owner = OWNER_PREVIEW;
    pthread_mutex_unlock(&g_lock);
    return r ? RENDER_PTHREAD_FAILED : 0;
}

int VideoConverter_Pause(void)
{
    pthread_mutex_lock(&g_lock);
    if (P.state == P_PLAYING) { P.base_pos = preview_pos(); P.state = P_PAUSED; }
    pthread_mutex_unlock(&g_lock);
    return 0;
}

int VideoConverter_Resume(void)
{
    pthread_mutex_lock(&g_lock);
    if (P.state == P_PAUSED) { P.base_time = now_us(); P.state = P_PLAYING; }
    pthread_mutex_unlock(&g_lock);
    return 0;
}

int VideoConverter_RenderSeek(int64_t t)
{
    pthread_mutex_lock(&g_lock);
    int64_t d = preview_dur();
    if (P.state == P_FINISHED) P.state = P_PLAYING;
    P.base_pos = t < 0 ? 0 : t > d ? d : t;
    P.base_time = now_us();
    pthread_mutex_unlock(&g_lock);
    return P.items ? 0 : -1;
}

/* A running conversion reports its progress; otherwise whichever was started last. */
int64_t VideoConverter_GetCurrentTime(void)
{
    pthread_mutex_lock(&g_lock);
    int64_t r = C.running || g_owner == OWNER_CONV ? C.cur : P.items ? preview_pos() : 0;
    pthread_mutex_unlock(&g_lock);
    return r;
}

int64_t VideoConverter_GetDuration(void)
{
    pthread_mutex_lock(&g_lock);
    int64_t r = C.running || g_owner == OWNER_CONV ? C.dur : P.items ? preview_dur() : 0;
    pthread_mutex_unlock(&g_lock);
    return r;
}

void VideoConverter_SetMsgHWND(intptr_t h)
{
    pthread_mutex_lock(&g_lock);
    P.msg_hwnd = h;
    pthread_mutex_unlock(&g_lock);
}

void VideoConverter_Render_SetCrop(int x, int y, int w, int h) { (void)x, (void)y, (void)w, (void)h; }

/* The frame at the clock's time, with the item's edits, written as jpg/bmp/png by extension. */
int VideoConverter_GetCurrentBitmap2(const uint16_t *wpath)
{
    char *path = w2u(wpath, 1024, 1);
    pthread_mutex_lock(&g_lock);
    int idx = -1;
    MediaItem it;
    int64_t pos = preview_pos(), local = 0;
    for (int i = 0; P.items && i < P.count; i++) {
        int64_t len = item_len(&P.items[i]);
        if (pos < len || i == P.count - 1) {
            idx = i;
            it = P.items[i];
            local = (it.start > 0 ? it.start : 0) + (pos < len ? pos : len > 40000 ? len - 40000 : 0);
            break;
        }
        pos -= len;
    }
    pthread_mutex_unlock(&g_lock);
    int r = -1;
    src_t S = {.file = NULL};
    if (idx >= 0 && *path && open_src(&S, &it) == 0 && S.mi.has_video) {
        it.start = local;
        S.dur = 0;
        argv_t a = {0};
        graph_t G = {0};
        strcpy(G.tmp, "/tmp/vcengineXXXXXX");
        if (!mkdtemp(G.tmp)) G.tmp[0] = 0;
        arg_add(&a, "ffmpeg"); arg_add(&a, "-nostdin"); arg_add(&a, "-v"); arg_add(&a, "error"); arg_add(&a, "-y");
        input_args(&a, &S);
        char *img = it.wm.type == 1 ? w2u(it.wm.image, 260, 1) : NULL;
        if (img && *img && access(img, R_OK) == 0) {
            arg_add(&a, "-loop"); arg_add(&a, "1"); arg_add(&a, "-i"); arg_add(&a, "%s", img);
            S.wm_in = 1;
        }
        free(img);
        char cur[24];
        int w, h;
        video_chain(&G, &S, 0, cur, &w, &h, 0, 0, NULL, 0);
        step(&G, cur, "null");
        G.g.s[--G.g.n] = 0;
        arg_add(&a, "-filter_complex"); arg_add(&a, "%s", G.g.s);
        arg_add(&a, "-map"); arg_add(&a, "[%s]", cur);
        arg_add(&a, "-frames:v"); arg_add(&a, "1"); arg_add(&a, "-update"); arg_add(&a, "1");
        arg_add(&a, "%s", path);
        r = run(a.v, NULL) == 0 ? 0 : -1;
        arg_free(&a);
        free(G.g.s);
        remove_tmp(G.tmp);
    }
    free(S.file);
    free(path);
    return r;
}

/* Ends the preview when one is open (playing, paused or at its end); otherwise stops the running
   conversion: ffmpeg is asked to stop (it closes the output) and the job thread reports the end. */
int VideoConverter_Abort(void)
{
    pthread_mutex_lock(&g_lock);
    if (P.have_thread || P.items) {
        stop_clock();
        P.items = NULL;
        P.count = 0;
        P.state = P_IDLE;
    } else if (C.running) {
        C.abort = 1;
        if (C.pid > 0) kill(C.pid, SIGTERM);
    }
    pthread_mutex_unlock(&g_lock);
    return 0;
}

void VideoConverter_Destory(void)
{
    pthread_mutex_lock(&g_lock);
    stop_clock();
    P.items = NULL;
    P.state = P_IDLE;
    if (C.running) {
        C.abort = 1;
        if (C.pid > 0) kill(C.pid, SIGTERM);
    }
    int join = C.have_thread;
    C.have_thread = 0;
    pthread_mutex_unlock(&g_lock);
    if (join) pthread_join(C.thread, NULL);
}
