/* Stand-in for the phone's system libraries: the device folder and the device log. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "device.h"

const char *device_file(const char *name, char *buf, int size)
{
    const char *dir = getenv("DEVICE_DIR");
    snprintf(buf, size, "%s/%s", dir && *dir ? dir : "/var/tmp/wm-device", name);
    return buf;
}

void device_log(const char *fmt, ...)
{
    char line[2048], file[1024];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(line, sizeof line, fmt, ap);
    va_end(ap);
    fprintf(stderr, "device: %s\n", line);
    FILE *f = fopen(device_file("device.log", file, sizeof file), "a");
    if (f) {
        fprintf(f, "%s\n", line);
        fclose(f);
    }
}
