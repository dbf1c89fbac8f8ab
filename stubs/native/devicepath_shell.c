/* Stand-in for the device shell's "open with its program" under Mono's Process.Start,
   preloaded with the path mapping. Mono's shell execute runs only executable files (it
   looks for xdg-open, gnome-open or kfmclient but, in Debian's Mono 6.8, then gives up
   with "Access denied"), while the device opens any of its files: a document in the
   runtime device folder counts as startable, and starting it runs the device shell
   stand-in `shellopen` there with the document (which records the open). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <limits.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

static const char *device_dir(void)
{
    const char *dir = getenv("DEVICE_DIR");
    return dir && *dir ? dir : "/var/tmp/wm-device";
}

/* A plain file in the device folder that cannot be executed itself. */
static int device_document(const char *path)
{
    static int (*real)(const char *, int);
    char file[PATH_MAX], dir[PATH_MAX];
    struct stat st;
    if (!real)
        real = (int (*)(const char *, int))dlsym(RTLD_NEXT, "access");
    if (!path || stat(path, &st) != 0 || !S_ISREG(st.st_mode) || real(path, X_OK) == 0)
        return 0;
    if (!realpath(path, file) || !realpath(device_dir(), dir))
        return 0;
    size_t n = strlen(dir);
    return strncmp(file, dir, n) == 0 && file[n] == '/';
}

int access(const char *path, int mode)
{
    static int (*real)(const char *, int);
    if (!real)
        real = (int (*)(const char *, int))dlsym(RTLD_NEXT, "access");
    int r = real(path, mode);
    if (r != 0 && (mode & X_OK) && errno == EACCES && real(path, mode & ~X_OK) == 0 && device_document(path))
        return 0;
    return r;
}

int execve(const char *path, char *const argv[], char *const envp[])
{
    static int (*real)(const char *, char *const[], char *const[]);
    if (!real)
        real = (int (*)(const char *, char *const[], char *const[]))dlsym(RTLD_NEXT, "execve");
    if (device_document(path)) {
        char opener[PATH_MAX];
        int n = 0;
        while (argv[n])
            n++;
        char **args = calloc(n + 2, sizeof *args);
        strcpy(opener, device_dir());
        strcat(opener, "/shellopen");
        args[0] = opener;
        args[1] = (char *)path;
        for (int i = 1; i < n; i++)
            args[i + 1] = argv[i];
        return real(opener, args, envp);
    }
    return real(path, argv, envp);
}
