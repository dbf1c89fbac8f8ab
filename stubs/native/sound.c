/* Stand-in for the device's sound functions in aygshell.dll (SndPlaySync, SndOpen,
   SndPlayAsync, SndStop, SndClose). There is no speaker: a sound is read (WAV or MP3),
   timed from its header, and each call is recorded in the device log. A synchronous play
   takes as long as the sound; an asynchronous one plays until its time is up or it is
   stopped. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include "device.h"

#define S_OK 0u
#define E_INVALIDARG 0x80070057u
#define E_FILE_NOT_FOUND 0x80070002u
#define E_BAD_FORMAT 0x8007000Bu
#define SND_SCOPE_PROCESS 1

typedef struct sound {
    char path[1024];
    const char *kind;
    double seconds;
} sound;

typedef struct playing {
    sound *handle;          /* the handle that started it, forgotten when closed */
    char path[1024];
    double until;
    struct playing *next;
} playing;

static playing *now_playing;

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static uint32_t le32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

/* Length of a PCM WAV: its data chunk over the byte rate of its fmt chunk. */
static int wav_seconds(const unsigned char *b, long n, double *sec)
{
    uint32_t rate = 0;
    if (n < 12 || memcmp(b, "RIFF", 4) || memcmp(b + 8, "WAVE", 4))
        return 0;
    for (long i = 12; i + 8 <= n;) {
        uint32_t size = le32(b + i + 4);
        if (!memcmp(b + i, "fmt ", 4) && i + 20 <= n)
            rate = le32(b + i + 16);
        if (!memcmp(b + i, "data", 4) && rate) {
            *sec = (double)size / rate;
            return 1;
        }
        i += 8 + size + (size & 1);
    }
    return 0;
}

/* Length of an MP3 (MPEG-1/2 layer III): the samples of its frames, after any ID3v2 tag. */
static int mp3_seconds(const unsigned char *b, long n, double *sec)
{
    static const int kbps1[] = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
    static const int kbps2[] = { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 };
    static const int hz[] = { 44100, 48000, 32000 };
    long i = 0;
    int frames = 0;
    double total = 0;
    if (n >= 10 && !memcmp(b, "ID3", 3))
        i = 10 + ((b[6] & 127) << 21 | (b[7] & 127) << 14 | (b[8] & 127) << 7 | (b[9] & 127));
    while (i + 4 <= n && b[i] == 0xFF && (b[i + 1] & 0xE6) == 0xE2) {
        int mpeg1 = b[i + 1] >> 3 & 1, rix = b[i + 2] >> 4, fix = b[i + 2] >> 2 & 3;
        if (rix == 0 || rix == 15 || fix == 3)
            break;
        int rate = hz[fix] >> (mpeg1 ? 0 : 1), samples = mpeg1 ? 1152 : 576;
        int bytes = samples / 8 * (mpeg1 ? kbps1 : kbps2)[rix] * 1000 / rate + (b[i + 2] >> 1 & 1);
        total += (double)samples / rate;
        frames++;
        i += bytes;
    }
    *sec = total;
    return frames > 0;
}

/* Reads the sound file: 0 if it is missing, -1 if it is no WAV or MP3. */
static int sound_read(const char *file, sound *s)
{
    char path[1024];
    device_path(file, path, sizeof path);
    snprintf(s->path, sizeof s->path, "%s", file);
    FILE *f = fopen(path, "rb");
    if (!f)
        return 0;
    unsigned char *b = malloc(1 << 20);
    long n = b ? (long)fread(b, 1, 1 << 20, f) : 0;
    fclose(f);
    int ok = 1;
    if (wav_seconds(b, n, &s->seconds))
        s->kind = "WAV";
    else if (mp3_seconds(b, n, &s->seconds))
        s->kind = "MP3";
    else
        ok = -1;
    free(b);
    return ok;
}

static unsigned report(const char *call, const char *file, int read)
{
    if (read == 0)
        device_log("%s %s: missing", call, file);
    else
        device_log("%s %s: not a sound", call, file);
    return read == 0 ? E_FILE_NOT_FOUND : E_BAD_FORMAT;
}

unsigned SndPlaySync(const char *file, unsigned flags)
{
    sound s;
    int r = file ? sound_read(file, &s) : 0;
    if (r != 1)
        return report("SndPlaySync", file ? file : "(null)", r);
    device_log("SndPlaySync %s: %s, %.2f s played", s.path, s.kind, s.seconds);
    usleep((useconds_t)(s.seconds * 1e6));
    return S_OK;
}

unsigned SndOpen(const char *file, intptr_t *handle)
{
    sound *s = calloc(1, sizeof *s);
    int r = file ? sound_read(file, s) : 0;
    if (r != 1) {
        free(s);
        *handle = 0;
        return report("SndOpen", file ? file : "(null)", r);
    }
    *handle = (intptr_t)s;
    device_log("SndOpen %s: %s, %.2f s", s->path, s->kind, s->seconds);
    return S_OK;
}

unsigned SndPlayAsync(intptr_t handle, unsigned flags)
{
    sound *s = (sound *)handle;
    if (!s) {
        device_log("SndPlayAsync: no sound open");
        return E_INVALIDARG;
    }
    playing *p = calloc(1, sizeof *p);
    p->handle = s;
    snprintf(p->path, sizeof p->path, "%s", s->path);
    p->until = now() + s->seconds;
    p->next = now_playing;
    now_playing = p;
    device_log("SndPlayAsync %s: playing", s->path);
    return S_OK;
}

unsigned SndClose(intptr_t handle)
{
    sound *s = (sound *)handle;
    if (!s) {
        device_log("SndClose: no sound open");
        return E_INVALIDARG;
    }
    for (playing *p = now_playing; p; p = p->next)
        if (p->handle == s)
            p->handle = NULL;
    device_log("SndClose %s", s->path);
    free(s);
    return S_OK;
}

/* Stops the sounds of the process (scope 1, no handle) or those of one handle. */
unsigned SndStop(int scope, intptr_t handle)
{
    double t = now();
    int stopped = 0;
    for (playing **pp = &now_playing; *pp;) {
        playing *p = *pp;
        int ours = handle ? p->handle == (sound *)handle : scope == SND_SCOPE_PROCESS;
        if (p->until <= t || ours) {
            if (p->until > t) {
                device_log("SndStop %s: stopped", p->path);
                stopped++;
            }
            *pp = p->next;
            free(p);
        } else
            pp = &p->next;
    }
    if (!stopped)
        device_log("SndStop: nothing playing");
    return S_OK;
}
