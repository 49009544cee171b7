/*
 * Stand-in part of the modem line (not the program's code): preloaded (LD_PRELOAD) into the
 * program and the tests so that Mono's SerialPort works on a socat pseudo-terminal. It answers
 * TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC with success where the real call fails with ENOTTY,
 * and passes tcsetattr on with PARENB cleared, which a pseudo-terminal refuses.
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
    va_list args;
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)argument = 0;
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int optional_actions, const struct termios *settings)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios without_parity = *settings;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    without_parity.c_cflag &= ~PARENB;
    return real_tcsetattr(fd, optional_actions, &without_parity);
}
