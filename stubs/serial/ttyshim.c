/*
 * Stand-in for a serial line's modem-control lines (LD_PRELOAD library).
 *
 * A pseudo-terminal has no modem-control lines, so TIOCMGET and its kin fail on it with
 * ENOTTY, and Mono's SerialPort.Open gives up. Loaded with LD_PRELOAD, this library lets
 * TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC succeed on such a descriptor (reporting DTR, RTS,
 * CTS, DSR and CD raised) and passes every other call straight through to the C library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return result;
}
