/* Stand-in for kernel32.dll's SetThreadExecutionState, which Mono does not have. The dllmap in
   KenKenTyuPLUS260K.exe.config sends the call here. It keeps the state asked for and, like
   Windows, returns the state before the call (ES_CONTINUOUS at the start). */
#include <stdint.h>

#define ES_CONTINUOUS 0x80000000u

static uint32_t state = ES_CONTINUOUS;

uint32_t SetThreadExecutionState(uint32_t flags)
{
    uint32_t before = state;
    state = (flags & ES_CONTINUOUS) ? flags : (state | flags);
    return before;
}
