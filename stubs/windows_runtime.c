/*
 * A stand-in for the Windows runtime functions that the library calls: EncodePointer and
 * DecodePointer (KERNEL32.dll) and _cexit (the C runtime). It is not the Windows runtime; it does
 * their work here, and Library.dll.config maps those libraries to it for Mono.
 */
#include <stdint.h>
#include <stdio.h>
#include <sys/random.h>

/* The per-process secret that encoded pointers are mixed with. */
static uint64_t secret;

__attribute__((constructor)) static void choose_secret(void)
{
    if (getrandom(&secret, sizeof secret, 0) != sizeof secret)
        secret = (uint64_t)(uintptr_t)&secret;
}

static uint64_t rotate_right(uint64_t value, unsigned count)
{
    count &= 63;
    return count == 0 ? value : (value >> count) | (value << (64 - count));
}

void *EncodePointer(void *pointer)
{
    return (void *)(uintptr_t)rotate_right((uint64_t)(uintptr_t)pointer ^ secret, (unsigned)secret);
}

void *DecodePointer(void *pointer)
{
    return (void *)(uintptr_t)(rotate_right((uint64_t)(uintptr_t)pointer, 64 - ((unsigned)secret & 63)) ^ secret);
}

/* The C runtime's exit-time cleanup without ending the process: flushes every open stream. */
void _cexit(void)
{
    fflush(NULL);
}
