/* Stand-in for user32.dll, which has no Linux build: ShowWindow, which wol calls for -minimized.
   There is no window to show; the call is written to standard error. */
#include <stdio.h>

int ShowWindow(void *window, int show)
{
    fprintf(stderr, "ShowWindow(%p, %d)\n", window, show);
    return 1;
}
