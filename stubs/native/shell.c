/* Stand-in for the device's ShellExecuteEx, LocalAlloc and LocalFree (coredll.dll).
   ShellExecuteEx hands the file to the device shell's "open with its program" (the
   shellopen stand-in in the device folder, which records the file opened and runs a
   managed .exe); its strings are UTF-16, copied by the caller into LocalAlloc blocks. */
#include <errno.h>
#include <spawn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include "device.h"

#define LMEM_ZEROINIT 0x40

extern char **environ;

typedef struct {
    uint32_t cbSize;
    uint32_t fMask;
    void *hwnd;
    const uint16_t *lpVerb;
    const uint16_t *lpFile;
    const uint16_t *lpParameters;
    const uint16_t *lpDirectory;
    int nShow;
    void *hInstApp;
    void *lpIDList;
    const uint16_t *lpClass;
    void *hkeyClass;
    uint32_t dwHotKey;
    void *hIcon;
    void *hProcess;
} SHELLEXECUTEINFO;

void *LocalAlloc(unsigned flags, unsigned bytes)
{
    void *p = flags & LMEM_ZEROINIT ? calloc(1, bytes ? bytes : 1) : malloc(bytes ? bytes : 1);
    device_log("LocalAlloc %u bytes", bytes);
    return p;
}

void *LocalFree(void *mem)
{
    free(mem);
    device_log("LocalFree");
    return NULL;
}

/* UTF-16 (as the caller copied it) to UTF-8. */
static char *utf8(const uint16_t *s, char *buf, int size)
{
    int n = 0;
    for (; s && *s && n < size - 4; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        if (c < 0x80)
            buf[n++] = c;
        else if (c < 0x800) {
            buf[n++] = 0xC0 | c >> 6;
            buf[n++] = 0x80 | (c & 63);
        } else if (c < 0x10000) {
            buf[n++] = 0xE0 | c >> 12;
            buf[n++] = 0x80 | (c >> 6 & 63);
            buf[n++] = 0x80 | (c & 63);
        } else {
            buf[n++] = 0xF0 | c >> 18;
            buf[n++] = 0x80 | (c >> 12 & 63);
            buf[n++] = 0x80 | (c >> 6 & 63);
            buf[n++] = 0x80 | (c & 63);
        }
    }
    buf[n] = 0;
    return buf;
}

int ShellExecuteEx(SHELLEXECUTEINFO *ex)
{
    char file[2048], params[2048], path[2048], opener[1024];
    struct stat st;
    utf8(ex->lpFile, file, sizeof file);
    utf8(ex->lpParameters, params, sizeof params);
    device_path(file, path, sizeof path);
    if (!*file || stat(path, &st) != 0) {
        device_log("ShellExecuteEx %s: missing", file);
        return 0;
    }
    device_log("ShellExecuteEx %s%s%s", file, *params ? " " : "", params);
    char *argv[] = { opener, path, *params ? params : NULL, NULL };
    device_file("shellopen", opener, sizeof opener);
    pid_t pid;
    if (posix_spawn(&pid, opener, NULL, NULL, argv, environ) != 0) {
        device_log("ShellExecuteEx %s: the device shell is missing", file);
        return 0;
    }
    /* The shell records the open (or starts the program) and returns at once. */
    int status;
    while (waitpid(pid, &status, 0) < 0 && errno == EINTR)
        ;
    return 1;
}
