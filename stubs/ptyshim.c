/*
 * STAND-IN helper (not part of the product): an LD_PRELOAD shim that lets Mono 6.8's SerialPort
 * open a pseudo-terminal (the stand-in device's RTU port). Mono sets and reads the DTR/RTS modem
 * lines with ioctl(TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC), which a pty refuses with ENOTTY or EINVAL;
 * this turns exactly those failures into success. Every other ioctl passes through unchanged.
 *
 * Build: gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/ptyshim.so dotnet test ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return result;
}
