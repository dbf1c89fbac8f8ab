/* Stand-in for the device's sound functions in aygshell.dll (SndPlaySync, SndOpen,
   SndPlayAsync, SndStop, SndClose). There is no speaker: a sound is read (WAV or MP3),
   timed from its header, and each call is recorded in the device log. A synchronous play
   takes as long as the sound; an asynchronous one plays until its time is up or it is
   stopped. Closing a handle that is not open is refused, as on the device. */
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
#define SND_SCOPE_PROCESS 1

typedef struct sound {
    char path[1024];
    const char *kind;
    double seconds;
    struct sound *next;
} sound;

typedef struct playing {
    char path[1024];
    double until;
    struct playing *next;
} playing;

static sound *open_sounds;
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

/* Length of an MP3 (MPEG-1 layer III): the samples of its frames, after any ID3v2 tag. */
static void mp3_seconds(const unsigned char *b, long n, double *sec)
{
    static const int kbps[] = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
    static const int hz[] = { 44100, 48000, 32000 };
    long i = 0;
    double total = 0;
    if (n >= 10 && !memcmp(b, "ID3", 3))
        i = 10 + ((b[6] & 127) << 21 | (b[7] & 127) << 14 | (b[8] & 127) << 7 | (b[9] & 127));
    while (i + 4 <= n && b[i] == 0xFF && (b[i + 1] & 0xFE) == 0xFA) {
        int rix = b[i + 2] >> 4, fix = b[i + 2] >> 2 & 3;
        if (rix == 0 || rix == 15 || fix == 3)
            break;
        total += 1152.0 / hz[fix];
        i += 144 * kbps[rix] * 1000 / hz[fix] + (b[i + 2] >> 1 & 1);
    }
    *sec = total;
}

/* Reads the sound file, a WAV or else an MP3: 0 if it is missing. */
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
    s->kind = "WAV";
    if (!wav_seconds(b, n, &s->seconds)) {
        s->kind = "MP3";
        mp3_seconds(b, n, &s->seconds);
    }
    free(b);
    return 1;
}

static unsigned missing(const char *call, const char *file)
{
    device_log("%s %s: missing", call, file);
    return E_FILE_NOT_FOUND;
}

unsigned SndPlaySync(const char *file, unsigned flags)
{
    sound s;
    if (!file || !sound_read(file, &s))
        return missing("SndPlaySync", file ? file : "(null)");
    device_log("SndPlaySync %s: %s, %.2f s played", s.path, s.kind, s.seconds);
    usleep((useconds_t)(s.seconds * 1e6));
    return S_OK;
}

unsigned SndOpen(const char *file, intptr_t *handle)
{
    sound *s = calloc(1, sizeof *s);
    if (!file || !sound_read(file, s)) {
        free(s);
        *handle = 0;
        return missing("SndOpen", file ? file : "(null)");
    }
    s->next = open_sounds;
    open_sounds = s;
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
    snprintf(p->path, sizeof p->path, "%s", s->path);
    p->until = now() + s->seconds;
    p->next = now_playing;
    now_playing = p;
    device_log("SndPlayAsync %s: playing", s->path);
    return S_OK;
}

unsigned SndClose(intptr_t handle)
{
    sound **ps = &open_sounds;
    while (*ps && *ps != (sound *)handle)
        ps = &(*ps)->next;
    sound *s = *ps;
    if (!s) {
        device_log("SndClose 0x%lx: not an open sound", (long)handle);
        return E_INVALIDARG;
    }
    *ps = s->next;
    device_log("SndClose %s", s->path);
    free(s);
    return S_OK;
}

/* Stops the sounds of the process (scope 1). */
unsigned SndStop(int scope, intptr_t handle)
{
    double t = now();
    int stopped = 0;
    for (playing **pp = &now_playing; *pp;) {
        playing *p = *pp;
        if (p->until <= t || scope == SND_SCOPE_PROCESS) {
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
