/* Stand-in for winmm.dll, which has no Linux build: mciSendStringA with the two MCI commands that
   wol sends. `open "<path>" alias <name>` remembers the path under the alias once the file can be
   opened; `play <name>` writes `play <path>` to standard error instead of playing it. Anything else
   fails, as an unknown alias does. */
#include <stdio.h>
#include <string.h>

static char alias[256];
static char path[4096];

int mciSendStringA(const char *command, char *returnString, int returnLength, int callback)
{
    char name[256], file[4096];
    const char *end;
    FILE *opened;

    if (strncmp(command, "open \"", 6) == 0 && (end = strchr(command + 6, '"')) != NULL
        && sscanf(end + 1, " alias %255s", name) == 1) {
        snprintf(file, sizeof file, "%.*s", (int)(end - command - 6), command + 6);
        if ((opened = fopen(file, "rb")) == NULL)
            return 1;
        fclose(opened);
        strcpy(alias, name);
        strcpy(path, file);
        return 0;
    }
    if (sscanf(command, "play %255s", name) == 1 && strcmp(name, alias) == 0) {
        fprintf(stderr, "play %s\n", path);
        return 0;
    }
    return 1;
}
