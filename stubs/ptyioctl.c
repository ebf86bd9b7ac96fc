/*
 * Stand-in for a serial port's modem lines, for the meter stand-in (meter.py).
 * Mono's SerialPort.Open sets RTS and DTR with the TIOCMGET, TIOCMBIS and TIOCMBIC ioctls, which
 * a pseudo-terminal refuses ("Inappropriate ioctl for device"). Loaded with LD_PRELOAD, this
 * library answers those modem-line ioctls with success (no lines set) where the device is a
 * pseudo-terminal, and passes every other call on to the C library.
 * Build: gcc -shared -fPIC -o stubs/ptyioctl.so stubs/ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    /* Unix98 pseudo-terminal slaves use majors 136 to 143, the master /dev/ptmx major 5 minor 2 */
    unsigned int maj = major(st.st_rdev);
    return (maj >= 136 && maj <= 143) || (maj == 5 && minor(st.st_rdev) == 2);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    if ((request == TIOCMGET || request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET) && is_pty(fd)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return real_ioctl(fd, request, arg);
}
