/* Stand-in for the Windows spooler library winspool.drv (OpenPrinter, StartDocPrinter, StartPagePrinter,
 * WritePrinter, EndPagePrinter, EndDocPrinter, ClosePrinter; A and W forms), which code that sends a raw
 * string to a printer calls through [DllImport("winspool.drv")]. Built as libwinspool.drv.so (and the
 * other spellings Mono looks for); the bytes written are recorded in printer.log in $POS_STUBS_DIR,
 * else /tmp/pos-stubs, under a line "=== <time> RAW printer=<name> doc=<document> bytes=<n>". */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <time.h>
#include <sys/stat.h>

typedef struct { char printer[512]; char doc[512]; } job;

static void narrow(char *dst, size_t size, const void *src, int wide)
{
    size_t i = 0;
    if (src != NULL) {
        if (wide) for (const uint16_t *w = src; *w && i + 1 < size; w++) dst[i++] = *w < 128 ? (char)*w : '?';
        else for (const char *c = src; *c && i + 1 < size; c++) dst[i++] = *c;
    }
    dst[i] = '\0';
}

static FILE *logfile(void)
{
    char path[4096];
    const char *dir = getenv("POS_STUBS_DIR");
    if (dir == NULL || *dir == '\0') {
        const char *tmp = getenv("TMPDIR");
        snprintf(path, sizeof path, "%s/pos-stubs", (tmp && *tmp) ? tmp : "/tmp");
    } else snprintf(path, sizeof path, "%s", dir);
    mkdir(path, 0777);
    strncat(path, "/printer.log", sizeof path - strlen(path) - 1);
    return fopen(path, "a");
}

static int open_printer(const void *name, void **handle, int wide)
{
    job *j = calloc(1, sizeof(job));
    if (j == NULL || handle == NULL) return 0;
    narrow(j->printer, sizeof j->printer, name, wide);
    *handle = j;
    return 1;
}

static uint32_t start_doc(void *h, void *info, int wide)
{
    job *j = h;
    if (j == NULL) return 0;
    /* DOC_INFO_1: pDocName is the first member */
    narrow(j->doc, sizeof j->doc, info ? *(void **)info : NULL, wide);
    return 1;
}

int OpenPrinterA(const char *name, void **h, void *defaults) { return open_printer(name, h, 0); }
int OpenPrinterW(const uint16_t *name, void **h, void *defaults) { return open_printer(name, h, 1); }
int OpenPrinter(const char *name, void **h, void *defaults) { return open_printer(name, h, 0); }
uint32_t StartDocPrinterA(void *h, uint32_t level, void *info) { return start_doc(h, info, 0); }
uint32_t StartDocPrinterW(void *h, uint32_t level, void *info) { return start_doc(h, info, 1); }
uint32_t StartDocPrinter(void *h, uint32_t level, void *info) { return start_doc(h, info, 0); }
int StartPagePrinter(void *h) { return h != NULL; }
int EndPagePrinter(void *h) { return h != NULL; }
int EndDocPrinter(void *h) { return h != NULL; }
int ClosePrinter(void *h) { free(h); return 1; }

int WritePrinter(void *h, const unsigned char *buf, uint32_t count, uint32_t *written)
{
    job *j = h;
    if (j == NULL) return 0;
    FILE *f = logfile();
    if (f == NULL) return 0;
    time_t now = time(NULL);
    char stamp[32];
    strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&now));
    fprintf(f, "=== %s RAW printer=%s doc=%s bytes=%u\n", stamp, j->printer, j->doc, count);
    for (uint32_t i = 0; i < count; i++) {
        if (buf[i] == '\n' || (buf[i] >= 32 && buf[i] < 127 && buf[i] != '\\')) fputc(buf[i], f);
        else fprintf(f, "\\x%02X", buf[i]);
    }
    fputc('\n', f);
    fclose(f);
    if (written) *written = count;
    return 1;
}
