/* Stand-in for the device's system library coredll.dll: shortcuts (SHCreateShortcut,
   SHGetShortcutTarget), memory status (GlobalMemoryStatus), window styles, visibility and
   enabling (GetWindowLong, SetWindowLong, FindWindow, ShowWindow, EnableWindow), power and
   reboot (SetSystemPowerState, SetCleanRebootFlag, KernelIoControl), the soft keyboard
   (SipShowIM) and the device clock (GetSystemTime, SetSystemTime).
   State lives in files of the runtime device folder: windows (style per window), power,
   cleanboot, reboot, sip, clock.offset. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/resource.h>
#include <sys/time.h>
#include <time.h>
#include <unistd.h>
#include "device.h"

#define EXPORT __attribute__((visibility("default")))

/* ---- small file helpers ---- */

static int read_state(const char *name, char *buf, int size)
{
    char file[1024];
    FILE *f = fopen(device_file(name, file, sizeof file), "r");
    int n = 0;
    if (f) {
        n = (int)fread(buf, 1, size - 1, f);
        fclose(f);
    }
    buf[n] = 0;
    while (n > 0 && (buf[n - 1] == '\n' || buf[n - 1] == '\r'))
        buf[--n] = 0;
    return f != NULL;
}

static void write_state(const char *name, const char *value)
{
    char file[1024];
    FILE *f = fopen(device_file(name, file, sizeof file), "w");
    if (f) {
        fprintf(f, "%s\n", value);
        fclose(f);
    }
}

/* ---- shortcuts: a file holding "<length>#<target>", the target quoted when it has a space ---- */

static int utf8_chars(const char *s)
{
    int n = 0;
    for (; *s; s++)
        n += ((unsigned char)*s & 0xC0) != 0x80;
    return n;
}

EXPORT int SHCreateShortcut(const char *shortcut, const char *target)
{
    char path[4096];
    FILE *f;
    int quote;
    if (!shortcut || !target)
        return 0;
    quote = strchr(target, ' ') != NULL;
    f = fopen(device_path(shortcut, path, sizeof path), "w");
    if (f) {
        fprintf(f, "%d#%s%s%s\n", utf8_chars(target) + 2 * quote, quote ? "\"" : "", target, quote ? "\"" : "");
        fclose(f);
    }
    device_log("SHCreateShortcut(%s, %s) = %d", shortcut, target, f != NULL);
    return f != NULL;
}

EXPORT int SHGetShortcutTarget(const char *shortcut, char *target, int max)
{
    char path[4096], line[4096], *p;
    int len, i, ok = 0;
    FILE *f = shortcut ? fopen(device_path(shortcut, path, sizeof path), "r") : NULL;
    if (max > 0)
        target[0] = 0;
    if (f) {
        if (fgets(line, sizeof line, f) && (len = (int)strtol(line, &p, 10)) >= 0 && *p == '#' && max > 0) {
            /* the length counts characters: take that many UTF-8 characters of the target */
            char *s = p + 1, *e = s;
            for (i = 0; i < len && *e && *e != '\r' && *e != '\n'; i++)
                do e++; while (((unsigned char)*e & 0xC0) == 0x80);
            if (e - s > max - 1)
                e = s + max - 1;
            memcpy(target, s, e - s);
            target[e - s] = 0;
            ok = 1;
        }
        fclose(f);
    }
    device_log("SHGetShortcutTarget(%s) = %d %s", shortcut ? shortcut : "(null)", ok, ok ? target : "");
    return ok;
}

/* ---- memory status from /proc/meminfo; each 32-bit field clamps at 0xFFFFFFFF ---- */

typedef struct {
    uint32_t dwLength, dwMemoryLoad, dwTotalPhys, dwAvailPhys, dwTotalPageFile, dwAvailPageFile,
        dwTotalVirtual, dwAvailVirtual;
} MEMORYSTATUS;

static uint64_t proc_kb(const char *file, const char *key)
{
    char line[256];
    uint64_t kb = 0;
    size_t n = strlen(key);
    FILE *f = fopen(file, "r");
    while (f && fgets(line, sizeof line, f))
        if (!strncmp(line, key, n) && line[n] == ':') {
            kb = strtoull(line + n + 1, NULL, 10);
            break;
        }
    if (f)
        fclose(f);
    return kb * 1024;
}

static uint32_t clamp32(uint64_t v)
{
    return v > 0xFFFFFFFFull ? 0xFFFFFFFFu : (uint32_t)v;
}

EXPORT void GlobalMemoryStatus(MEMORYSTATUS *ms)
{
    uint64_t total = proc_kb("/proc/meminfo", "MemTotal"), avail = proc_kb("/proc/meminfo", "MemAvailable");
    uint64_t used = proc_kb("/proc/self/status", "VmSize"), space = 1ull << 47;
    struct rlimit rl;
    if (getrlimit(RLIMIT_AS, &rl) == 0 && rl.rlim_cur != RLIM_INFINITY)
        space = rl.rlim_cur;
    ms->dwLength = sizeof *ms;
    ms->dwMemoryLoad = total ? (uint32_t)((total - avail) * 100 / total) : 0;
    ms->dwTotalPhys = clamp32(total);
    ms->dwAvailPhys = clamp32(avail);
    ms->dwTotalPageFile = clamp32(proc_kb("/proc/meminfo", "SwapTotal"));
    ms->dwAvailPageFile = clamp32(proc_kb("/proc/meminfo", "SwapFree"));
    ms->dwTotalVirtual = clamp32(space);
    ms->dwAvailVirtual = clamp32(space > used ? space - used : 0);
    device_log("GlobalMemoryStatus() = load %u%%, phys %u/%u, page file %u/%u, virtual %u/%u",
               ms->dwMemoryLoad, ms->dwAvailPhys, ms->dwTotalPhys, ms->dwAvailPageFile,
               ms->dwTotalPageFile, ms->dwAvailVirtual, ms->dwTotalVirtual);
}

/* ---- windows: the device's own windows, and a style kept per window handle ----
   The file "windows" holds one line per window: "<pid> <handle> <style>", pid 0 for the
   device's own windows (they outlive programs); lines of ended programs are dropped. */

#define GWL_STYLE (-16)
#define WS_VISIBLE 0x10000000
#define WS_DISABLED 0x08000000

/* Device windows get handles above the X server's resource ids that the programs' windows have. */
static const struct { const char *cls, *title; intptr_t hwnd; uint32_t style; } device_windows[] = {
    { "HHTaskBar", "", 0x60000001, WS_VISIBLE },
};
#define NDEVICE (int)(sizeof device_windows / sizeof device_windows[0])

static int device_window(intptr_t hwnd)
{
    for (int i = 0; i < NDEVICE; i++)
        if (device_windows[i].hwnd == hwnd)
            return i;
    return -1;
}

static const char *window_name(intptr_t hwnd)
{
    int i = device_window(hwnd);
    return i < 0 ? "" : device_windows[i].cls;
}

/* The style a program's window was created with, from its managed control
   (Control.FromHandle(hwnd).CreateParams.Style) through Mono's embedding API. */
static int control_style(intptr_t hwnd, uint32_t *style)
{
    void *(*name_new)(const char *) = dlsym(RTLD_DEFAULT, "mono_assembly_name_new");
    void *(*loaded)(void *) = dlsym(RTLD_DEFAULT, "mono_assembly_loaded");
    void *(*image)(void *) = dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
    void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*method)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *(*virt)(void *, void *) = dlsym(RTLD_DEFAULT, "mono_object_get_virtual_method");
    void *(*invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    void *(*object_class)(void *) = dlsym(RTLD_DEFAULT, "mono_object_get_class");
    void *(*unbox)(void *) = dlsym(RTLD_DEFAULT, "mono_object_unbox");
    void *asm_, *control, *obj, *cp, *exc = NULL, *m, *args[1] = { &hwnd };
    if (!name_new || !loaded || !image || !class_from_name || !method || !virt || !invoke || !object_class || !unbox)
        return 0;
    if (!(asm_ = loaded(name_new("System.Windows.Forms"))) ||
        !(control = class_from_name(image(asm_), "System.Windows.Forms", "Control")) ||
        !(m = method(control, "FromHandle", 1)) || !(obj = invoke(m, NULL, args, &exc)) || exc ||
        !(m = method(control, "get_CreateParams", 0)) || !(cp = invoke(virt(obj, m), obj, NULL, &exc)) || exc ||
        !(m = method(object_class(cp), "get_Style", 0)) || !(obj = invoke(m, cp, NULL, &exc)) || exc)
        return 0;
    *style = *(uint32_t *)unbox(obj);
    return 1;
}

static int get_style(intptr_t hwnd, uint32_t *style)
{
    char file[1024], line[128];
    long pid = device_window(hwnd) >= 0 ? 0 : (long)getpid(), p;
    unsigned long long h;
    unsigned int s;
    FILE *f = fopen(device_file("windows", file, sizeof file), "r");
    while (f && fgets(line, sizeof line, f))
        if (sscanf(line, "%ld %llx %x", &p, &h, &s) == 3 && p == pid && (intptr_t)h == hwnd) {
            fclose(f);
            *style = s;
            return 1;
        }
    if (f)
        fclose(f);
    if (pid == 0) {
        *style = device_windows[device_window(hwnd)].style;
        return 1;
    }
    return control_style(hwnd, style);
}

static void set_style(intptr_t hwnd, uint32_t style)
{
    char file[1024], tmp[1100], line[128];
    long pid = device_window(hwnd) >= 0 ? 0 : (long)getpid(), p;
    unsigned long long h;
    unsigned int s;
    FILE *in = fopen(device_file("windows", file, sizeof file), "r"), *out;
    snprintf(tmp, sizeof tmp, "%s.%ld", file, (long)getpid());
    out = fopen(tmp, "w");
    if (!out) {
        if (in)
            fclose(in);
        return;
    }
    while (in && fgets(line, sizeof line, in))
        if (sscanf(line, "%ld %llx %x", &p, &h, &s) == 3 && !(p == pid && (intptr_t)h == hwnd) &&
            (p == 0 || kill((pid_t)p, 0) == 0 || errno != ESRCH))
            fputs(line, out);
    fprintf(out, "%ld %llx %08x\n", pid, (unsigned long long)hwnd, style);
    fclose(out);
    if (in)
        fclose(in);
    rename(tmp, file);
}

EXPORT int32_t GetWindowLong(intptr_t hwnd, int index)
{
    uint32_t style = 0;
    int ok = index == GWL_STYLE && get_style(hwnd, &style);
    device_log("GetWindowLong(0x%llx, %d) = 0x%08x%s", (unsigned long long)hwnd, index, style, ok ? "" : " (unknown)");
    return (int32_t)style;
}

EXPORT int32_t SetWindowLong(intptr_t hwnd, int index, int32_t value)
{
    uint32_t old = 0;
    int ok = index == GWL_STYLE && hwnd;
    if (ok) {
        get_style(hwnd, &old);
        set_style(hwnd, (uint32_t)value);
    }
    device_log("SetWindowLong(0x%llx, %d, 0x%08x) = 0x%08x%s", (unsigned long long)hwnd, index, (uint32_t)value, old, ok ? "" : " (unknown)");
    return (int32_t)old;
}

EXPORT intptr_t FindWindow(const char *cls, const char *title)
{
    intptr_t hwnd = 0;
    for (int i = 0; i < NDEVICE && !hwnd; i++)
        if ((!cls || !strcasecmp(cls, device_windows[i].cls)) && (!title || !strcmp(title, device_windows[i].title)))
            hwnd = device_windows[i].hwnd;
    device_log("FindWindow(%s, %s) = 0x%llx", cls ? cls : "(null)", title ? title : "(null)", (unsigned long long)hwnd);
    return hwnd;
}

/* Sets or clears one style bit of a known window; returns 1 when the window is known. */
static int change_style(intptr_t hwnd, uint32_t bit, int on, uint32_t *old)
{
    *old = 0;
    if (!hwnd || !get_style(hwnd, old))
        return 0;
    set_style(hwnd, on ? *old | bit : *old & ~bit);
    return 1;
}

EXPORT int ShowWindow(intptr_t hwnd, int cmd)
{
    uint32_t old;
    int known = change_style(hwnd, WS_VISIBLE, cmd != 0, &old);
    device_log("ShowWindow(0x%llx %s, %d) = %d%s", (unsigned long long)hwnd, window_name(hwnd), cmd,
               (old & WS_VISIBLE) != 0, !known ? " (unknown window)" : cmd ? " shown" : " hidden");
    return (old & WS_VISIBLE) != 0;
}

EXPORT int EnableWindow(intptr_t hwnd, int enable)
{
    uint32_t old;
    int known = change_style(hwnd, WS_DISABLED, !enable, &old);
    device_log("EnableWindow(0x%llx %s, %d) = %d%s", (unsigned long long)hwnd, window_name(hwnd), enable,
               (old & WS_DISABLED) != 0, !known ? " (unknown window)" : enable ? " enabled" : " disabled");
    return (old & WS_DISABLED) != 0;
}

/* ---- power, reboot ---- */

#define POWER_STATE_RESET 0x00800000

/* A reboot request: a hard reset (the device's store wiped) when the clean-reboot flag is set. */
static void reboot(const char *by)
{
    char file[1024], flag[16];
    int clean = read_state("cleanboot", flag, sizeof flag) && !strcmp(flag, "1");
    write_state("reboot", clean ? "hard" : "soft");
    unlink(device_file("cleanboot", file, sizeof file));
    device_log("%s: %s reset requested", by, clean ? "hard (clean boot)" : "soft");
}

EXPORT uint32_t SetSystemPowerState(const char *state, uint32_t flags, uint32_t options)
{
    static const struct { uint32_t flag; const char *name; } states[] = {
        { 0x00010000, "on" }, { 0x00020000, "off" }, { 0x00040000, "critical" }, { 0x00080000, "boot" },
        { 0x00100000, "idle" }, { 0x00200000, "suspend" }, { POWER_STATE_RESET, "reset" },
    };
    const char *name = NULL;
    for (int i = 0; !name && i < (int)(sizeof states / sizeof states[0]); i++)
        if (flags & states[i].flag)
            name = states[i].name;
    device_log("SetSystemPowerState((null), 0x%x, 0x%x) = 0 power state %s", flags, options, name);
    write_state("power", name);
    if (flags & POWER_STATE_RESET)
        reboot("SetSystemPowerState");
    return 0;
}

EXPORT void SetCleanRebootFlag(void)
{
    write_state("cleanboot", "1");
    device_log("SetCleanRebootFlag(): clean boot flag set");
}

#define IOCTL_HAL_REBOOT 0x0101003C

EXPORT int KernelIoControl(uint32_t code, void *in, uint32_t in_size, void *out, uint32_t out_size, uint32_t *returned)
{
    int ok = code == IOCTL_HAL_REBOOT;
    device_log("KernelIoControl(0x%08x) = %d%s", code, ok, ok ? " IOCTL_HAL_REBOOT" : " (not supported)");
    if (returned)
        *returned = 0;
    if (ok)
        reboot("KernelIoControl");
    return ok;
}

/* ---- the soft keyboard ---- */

#define SIPF_ON 0x01

EXPORT int SipShowIM(uint32_t flags)
{
    write_state("sip", flags & SIPF_ON ? "shown" : "hidden");
    device_log("SipShowIM(0x%x) = 1 SIP %s", flags, flags & SIPF_ON ? "shown" : "hidden");
    return 1;
}

/* ---- the device clock: the host's UTC plus the offset (milliseconds) in clock.offset ---- */

typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

static int64_t host_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    return (int64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

static int64_t clock_offset(void)
{
    char buf[64];
    read_state("clock.offset", buf, sizeof buf);
    return strtoll(buf, NULL, 10);
}

EXPORT void GetSystemTime(SYSTEMTIME *st)
{
    int64_t ms = host_ms() + clock_offset();
    time_t t = (time_t)(ms / 1000);
    struct tm tm;
    gmtime_r(&t, &tm);
    st->wYear = tm.tm_year + 1900;
    st->wMonth = tm.tm_mon + 1;
    st->wDayOfWeek = tm.tm_wday;
    st->wDay = tm.tm_mday;
    st->wHour = tm.tm_hour;
    st->wMinute = tm.tm_min;
    st->wSecond = tm.tm_sec;
    st->wMilliseconds = ms % 1000;
    device_log("GetSystemTime() = %04u-%02u-%02u %02u:%02u:%02u.%03u UTC", st->wYear, st->wMonth, st->wDay,
               st->wHour, st->wMinute, st->wSecond, st->wMilliseconds);
}

EXPORT int SetSystemTime(const SYSTEMTIME *st)
{
    struct tm tm = { 0 };
    char buf[64];
    tm.tm_year = st->wYear - 1900;
    tm.tm_mon = st->wMonth - 1;
    tm.tm_mday = st->wDay;
    tm.tm_hour = st->wHour;
    tm.tm_min = st->wMinute;
    tm.tm_sec = st->wSecond;
    snprintf(buf, sizeof buf, "%lld", (long long)((int64_t)timegm(&tm) * 1000 + st->wMilliseconds - host_ms()));
    write_state("clock.offset", buf);
    device_log("SetSystemTime(%04u-%02u-%02u %02u:%02u:%02u.%03u UTC) = 1", st->wYear, st->wMonth, st->wDay,
               st->wHour, st->wMinute, st->wSecond, st->wMilliseconds);
    return 1;
}
