/*
 * LD_PRELOAD shim for running the patrol program (or its tests) against the patrol reader
 * stand-in (PatrolDeviceStandIn), which sits on a pseudo-terminal.
 *
 * Mono's SerialPort.Open reads and sets the modem lines with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC.
 * A pseudo-terminal has no modem lines; kernels from 5.13 on answer ENOTTY, which Mono 6.8 only
 * accepts as EINVAL, so Open throws "Inappropriate ioctl for device". This shim turns ENOTTY
 * from those four requests into success (TIOCMGET reports no lines set). Everything else goes
 * to the real ioctl.
 *
 * A serial line sends what was written at once, so when the program discards its output buffer
 * (DiscardOutBuffer, tcflush TCOFLUSH) nothing already written is lost. On a pseudo-terminal
 * the bytes wait until the stand-in reads them, so the shim leaves them there.
 *
 * Build: gcc -shared -fPIC -O2 -o libptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/libptyshim.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return ret;
}

int tcflush(int fd, int queue)
{
    static int (*real_tcflush)(int, int);

    if (queue == TCOFLUSH)
        return 0;
    if (!real_tcflush)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    return real_tcflush(fd, queue);
}
