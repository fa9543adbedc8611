/* Part of the modem stand-in: LD_PRELOADed into the program, it lets the four modem-control
   ioctls that Mono's SerialPort needs succeed on the pseudo-terminal that stands in for the
   modem's serial port (a pty refuses them with ENOTTY). Everything else goes to the real ioctl.
   A pty also keeps the bytes the modem sent while the port was closed, which a serial port does
   not; so setting up the port (tcsetattr, as opening it does) drops what is waiting to be read. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int tcsetattr(int fd, int action, const struct termios *tio)
{
    static int (*real)(int, int, const struct termios *);
    int result;

    if (!real)
        real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    result = real(fd, action, tio);
    if (result == 0)
        tcflush(fd, TCIFLUSH);
    return result;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real(fd, request, arg);
    if (result < 0 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    }
    return result;
}
