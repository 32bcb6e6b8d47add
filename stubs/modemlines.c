/*
 * Stand-in for a serial cable's modem lines (DTR, RTS and the rest), preloaded with LD_PRELOAD.
 * Mono's SerialPort sets DTR and RTS when it opens a port; a pseudo-terminal has no modem lines,
 * so those ioctls fail and the port cannot open. This lets TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC
 * succeed on a terminal that refuses them (TIOCMGET reports no lines set); every other call is
 * passed on unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return result;
}
