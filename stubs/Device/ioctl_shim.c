/* Stand-in for the device (a plain stand-in, not the real firmware): preloaded into STP so that
 * Mono's SerialPort can open the stand-in's pseudo-terminal. A pty has no modem lines, so the
 * modem-control ioctls fail there; this makes them succeed (all lines up). Everything else goes
 * to the real ioctl.
 * Build: gcc -shared -fPIC -o libptyshim.so ioctl_shim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r < 0 && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC))
    {
        if (req == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return r;
}
