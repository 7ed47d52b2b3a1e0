/* Stand-in for the USB cash drawer library usbcr.dll (OpenUSB, DrawerOpen, CloseUSB) that the parts
 * call through [DllImport("usbcr.dll")]. Built as libusbcr.so (Mono finds it beside the program for
 * "usbcr.dll"); each call is recorded as a line in drawer.log in $POS_STUBS_DIR, else /tmp/pos-stubs. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <sys/stat.h>

static int record(const char *call, int id)
{
    char path[4096];
    const char *dir = getenv("POS_STUBS_DIR");
    if (dir == NULL || *dir == '\0') {
        const char *tmp = getenv("TMPDIR");
        snprintf(path, sizeof path, "%s/pos-stubs", (tmp && *tmp) ? tmp : "/tmp");
    } else snprintf(path, sizeof path, "%s", dir);
    mkdir(path, 0777);
    strncat(path, "/drawer.log", sizeof path - strlen(path) - 1);
    FILE *f = fopen(path, "a");
    if (f == NULL) return 0;
    time_t now = time(NULL);
    char stamp[32];
    strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&now));
    if (id >= 0) fprintf(f, "%s USB %s(%d)\n", stamp, call, id);
    else fprintf(f, "%s USB %s()\n", stamp, call);
    fclose(f);
    return 1;
}

int OpenUSB(void) { return record("OpenUSB", -1); }
int DrawerOpen(int id) { return record("DrawerOpen", id); }
int CloseUSB(void) { return record("CloseUSB", -1); }
