/* Stand-in for Windows CE's coredll.dll: a named mutex is an flock on a file in /tmp; errno is the last error. */
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <sys/file.h>

long CreateMutex(void *attributes, int initialOwner, const char *name)
{
    char path[256];
    snprintf(path, sizeof path, "/tmp/%s", name);
    int fd = open(path, O_RDWR | O_CREAT, 0666);
    errno = flock(fd, LOCK_EX | LOCK_NB) && errno == EWOULDBLOCK ? 183 : 0;
    return fd;
}

int ReleaseMutex(long handle)
{
    return flock(handle, LOCK_UN) == 0;
}
