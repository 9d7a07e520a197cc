/*
 * Stand-in for the modem lines of a real serial port, preloaded (LD_PRELOAD) into mono.
 * Mono's SerialPort sets RTS and DTR through TIOCMGET/TIOCMSET, and a pseudo-terminal refuses
 * them ("Inappropriate ioctl for device"). Where the device refuses TIOCMGET, TIOCMSET, TIOCMBIS
 * or TIOCMBIC, this library answers instead and holds the line bits itself, one set per descriptor.
 * Every other ioctl, and every device that takes these, goes to the C library as before.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

#define HELD_DESCRIPTORS 1024

static int held_lines[HELD_DESCRIPTORS];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next_ioctl)(int, unsigned long, ...);
    va_list args;
    void *argument;
    int result;
    int *bits;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);
    if (!next_ioctl)
        next_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = next_ioctl(fd, request, argument);
    if (result == 0 || errno != ENOTTY || fd < 0 || fd >= HELD_DESCRIPTORS)
        return result;

    bits = (int *)argument;
    switch (request) {
    case TIOCMGET:
        *bits = held_lines[fd];
        return 0;
    case TIOCMSET:
        held_lines[fd] = *bits;
        return 0;
    case TIOCMBIS:
        held_lines[fd] |= *bits;
        return 0;
    case TIOCMBIC:
        held_lines[fd] &= ~*bits;
        return 0;
    default:
        return result;
    }
}
