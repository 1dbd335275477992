/*
 * Stand-in for what Mono lacks on Linux, put in with LD_PRELOAD:
 *  - Windows' kernel32 GetLastError (C_WINAPI, every bug report): returns errno.
 *  - the USB adapter's modem lines: a pseudo-terminal refuses the modem-line ioctls
 *    (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) with ENOTTY, which makes Mono's SerialPort.Open
 *    fail; for those four requests the refusal is reported as success.
 * Build: gcc -shared -fPIC -o stubs/bin/libkernel32_modem.so stubs/kernel32_modem.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

unsigned int GetLastError(void)
{
    return (unsigned int)errno;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
