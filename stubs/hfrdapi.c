/*
 * Stand-in for the USB RFID card reader's native library (hfrdapi.dll), built as libhfrdapi.so,
 * which Mono loads for the program's DllImport("hfrdapi.dll").
 * The reader is simulated from the file named by the environment variable HFRD_CARD:
 *   no such file   the reader is unplugged: Sys_Open fails;
 *   empty file     the reader is plugged in with no card on it;
 *   hex text       that card lies on the reader, e.g. "04A1B2C3" (its ID bytes).
 * As in the real library, every call returns 0 on success. Buzzer and light calls go to stderr.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static int reader; /* its address is the handle of the open reader */

/* Reads the card on the reader into id; returns its length, 0 for no card, -1 for no reader. */
static int read_card(unsigned char *id, int max)
{
    const char *path = getenv("HFRD_CARD");
    FILE *file = path ? fopen(path, "r") : NULL;
    char text[512];
    size_t n;
    int len = 0, high = -1;

    if (!file)
        return -1;
    n = fread(text, 1, sizeof text - 1, file);
    fclose(file);
    text[n] = '\0';
    for (char *p = text; *p && len < max; p++) {
        if (!isxdigit((unsigned char)*p))
            continue;
        int digit = isdigit((unsigned char)*p) ? *p - '0' : toupper((unsigned char)*p) - 'A' + 10;
        if (high < 0)
            high = digit;
        else {
            id[len++] = (unsigned char)(high << 4 | digit);
            high = -1;
        }
    }
    return len;
}

/* 0 when the handle is the open reader and the reader is still plugged in. */
static int check(void *device)
{
    unsigned char id[256];
    return device == &reader && read_card(id, sizeof id) >= 0 ? 0 : 1;
}

int Sys_IsOpen(void *device) { return device == &reader; }

int Sys_Open(void **device, unsigned int index, unsigned short vid, unsigned short pid)
{
    unsigned char id[256];
    if (read_card(id, sizeof id) < 0)
        return 1;
    *device = &reader;
    return 0;
}

int Sys_Close(void **device)
{
    if (*device != &reader)
        return 1;
    *device = NULL;
    return 0;
}

int Sys_SetAntenna(void *device, unsigned char mode) { return check(device); }

int Sys_InitType(void *device, unsigned char type) { return check(device); }

int Sys_SetBuzzer(void *device, unsigned char msec)
{
    if (check(device))
        return 1;
    fprintf(stderr, "hfrdapi: buzzer %d\n", msec);
    return 0;
}

int Sys_SetLight(void *device, unsigned char color)
{
    if (check(device))
        return 1;
    fprintf(stderr, "hfrdapi: light %d\n", color);
    return 0;
}

int TyA_Request(void *device, unsigned char mode, unsigned short *tagType)
{
    unsigned char id[256];
    if (device != &reader || read_card(id, sizeof id) <= 0)
        return 1;
    *tagType = 0x0004;
    return 0;
}

int TyA_Anticollision(void *device, unsigned char bcnt, unsigned char *snr, unsigned char *len)
{
    unsigned char id[256];
    int n = device == &reader ? read_card(id, sizeof id) : -1;
    if (n <= 0)
        return 1;
    memcpy(snr, id, n);
    *len = (unsigned char)n;
    return 0;
}

int TyA_Select(void *device, unsigned char *snr, unsigned char snrLen, unsigned char *size)
{
    unsigned char id[256];
    int n = device == &reader ? read_card(id, sizeof id) : -1;
    if (n != snrLen || memcmp(id, snr, n) != 0)
        return 1;
    *size = 8;
    return 0;
}
