/* Stand-in for the phone's system libraries (coredll.dll, aygshell.dll): shared helpers.
   The device's state lives in the runtime device folder (DEVICE_DIR, default
   /var/tmp/wm-device) that stubs/device/setup prepares. */
#ifndef DEVICE_H
#define DEVICE_H

#include <stdint.h>

/* Full path of a file in the runtime device folder. */
const char *device_file(const char *name, char *buf, int size);
/* Records one device call: a line in device.log of the device folder, and on stderr. */
void device_log(const char *fmt, ...);
/* Maps a device path the device's way: '\' becomes '/', a relative one starts at '/'. */
static inline const char *device_path(const char *path, char *buf, int size)
{
    int n = 0;
    if (path[0] != '\\' && path[0] != '/')
        buf[n++] = '/';
    for (; *path && n < size - 1; path++)
        buf[n++] = *path == '\\' ? '/' : *path;
    buf[n] = 0;
    return buf;
}

#endif
