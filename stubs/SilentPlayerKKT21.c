/* Stand-in for SilentPlayerKKT21.exe, the helper that keeps the sound device awake by playing
   silent.wav. A native program, so that Mono names its process SilentPlayerKKT21 and Loading can
   end it by that name. It checks that silent.wav lies beside it and then waits until it is ended. */
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

int main(void)
{
    char self[PATH_MAX] = "", wav[PATH_MAX + 16];
    if (readlink("/proc/self/exe", self, sizeof self - 1) < 0)
        return 1;
    snprintf(wav, sizeof wav, "%s/silent.wav", dirname(self));
    if (access(wav, R_OK) != 0) {
        fprintf(stderr, "silent.wav not found: %s\n", wav);
        return 1;
    }
    for (;;)
        pause();
}
