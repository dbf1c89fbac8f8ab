/* Stand-in for the device's file system paths, preloaded by the start command:
   libgdiplus opens image files with fopen, which MONO_IOMAP does not reach, so a path
   that holds '\' is taken the device's way ('\' becomes '/', a relative one starts at '/'). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include "device.h"

static const char *map(const char *path, char *buf, int size)
{
    return path && strchr(path, '\\') ? device_path(path, buf, size) : path;
}

FILE *fopen(const char *path, const char *mode)
{
    static FILE *(*real)(const char *, const char *);
    char buf[4096];
    if (!real)
        real = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, "fopen");
    return real(map(path, buf, sizeof buf), mode);
}

FILE *fopen64(const char *path, const char *mode)
{
    static FILE *(*real)(const char *, const char *);
    char buf[4096];
    if (!real)
        real = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, "fopen64");
    return real(map(path, buf, sizeof buf), mode);
}
