/* Stand-in for the two Windows calls that Form1 imports: winmm's timeGetTime and user32's
 * GetInputState. Mono has neither, so the build compiles this file into libwinmm.so and
 * libuser32.so beside the program, where Mono looks for them. */
#include <stdint.h>
#include <time.h>

/* Milliseconds from a monotonic clock, wrapping at 32 bits as the Windows call does. */
uint32_t timeGetTime(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (uint32_t)((uint64_t)t.tv_sec * 1000u + (uint64_t)t.tv_nsec / 1000000u);
}

/* Input may always be waiting, so the caller's DoEvents runs. */
int64_t GetInputState(void)
{
    return 1;
}
