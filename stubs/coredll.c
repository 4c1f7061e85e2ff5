/*
 * Stand-in for Windows CE's coredll (the device's core system library): only GetDiskFreeSpaceEx.
 * The device's file system is this machine's, with '\' read as '/'; statvfs answers for the
 * volume that holds the path. Returns 1 on success, 0 on failure with errno set.
 */
#include <errno.h>
#include <stdlib.h>
#include <string.h>
#include <sys/statvfs.h>

int GetDiskFreeSpaceEx(const char *directoryName, long long *freeBytesAvailable, long long *totalBytes, long long *totalFreeBytes)
{
    struct statvfs volume;
    char *path;
    char *c;
    int result;
    int error;

    path = strdup(directoryName);
    if (path == NULL)
    {
        return 0;
    }
    for (c = path; *c != '\0'; c++)
    {
        if (*c == '\\')
        {
            *c = '/';
        }
    }

    result = statvfs(path, &volume);
    error = errno;
    free(path);
    if (result != 0)
    {
        errno = error;
        return 0;
    }

    *freeBytesAvailable = (long long)volume.f_bavail * volume.f_frsize;
    *totalBytes = (long long)volume.f_blocks * volume.f_frsize;
    *totalFreeBytes = (long long)volume.f_bfree * volume.f_frsize;
    return 1;
}
