/* Stand-in for the Windows winmm call FormRecordSound makes (DllImport "winmm.dll"): the MCI
   waveaudio recorder driven by mciSendString. There is no microphone here: "record" notes the
   time, "stop" (or "save" while recording) the end, and "save <file>" writes a valid WAV file of
   that length, 8-bit mono PCM at 11025 Hz (the MCI waveaudio default), all silence. One device;
   its alias is not checked. Windows paths are written with '\' turned into '/'. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define RATE 11025
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_FILE_NOT_SAVED 286

static struct timespec started;
static int recording;
static double seconds;

static double since_start(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (now.tv_sec - started.tv_sec) + (now.tv_nsec - started.tv_nsec) / 1e9;
}

static void stop(void)
{
    if (recording)
        seconds += since_start();
    recording = 0;
}

static void put32(FILE *f, uint32_t v) { fputc(v, f); fputc(v >> 8, f); fputc(v >> 16, f); fputc(v >> 24, f); }
static void put16(FILE *f, uint16_t v) { fputc(v, f); fputc(v >> 8, f); }

static int save(const char *arg)
{
    char path[4096];
    size_t n = 0;
    uint32_t bytes, i;
    FILE *f;

    /* arg is "<alias> <file>", the file possibly in double quotes. */
    while (*arg == ' ')
        arg++;
    arg = strchr(arg, ' ');
    if (!arg)
        return MCIERR_FILE_NOT_SAVED;
    while (*arg == ' ' || *arg == '"')
        arg++;
    for (; *arg && *arg != '"' && n < sizeof path - 1; arg++)
        path[n++] = *arg == '\\' ? '/' : *arg;
    path[n] = 0;

    stop();
    f = fopen(path, "wb");
    if (!f)
        return MCIERR_FILE_NOT_SAVED;
    bytes = (uint32_t)(seconds * RATE);
    fwrite("RIFF", 1, 4, f); put32(f, 36 + bytes); fwrite("WAVE", 1, 4, f);
    fwrite("fmt ", 1, 4, f); put32(f, 16); put16(f, 1); put16(f, 1);
    put32(f, RATE); put32(f, RATE); put16(f, 1); put16(f, 8);
    fwrite("data", 1, 4, f); put32(f, bytes);
    for (i = 0; i < bytes; i++)
        fputc(0x80, f);
    fclose(f);
    return 0;
}

int mciSendString(const char *command, char *returnValue, unsigned int returnLength, void *callback)
{
    if (returnValue && returnLength)
        returnValue[0] = 0;
    if (!strncasecmp(command, "open ", 5) || !strncasecmp(command, "close ", 6))
    {
        recording = 0;
        seconds = 0;
        return 0;
    }
    if (!strncasecmp(command, "record ", 7))
    {
        stop();
        clock_gettime(CLOCK_MONOTONIC, &started);
        recording = 1;
        return 0;
    }
    if (!strncasecmp(command, "stop ", 5))
    {
        stop();
        return 0;
    }
    if (!strncasecmp(command, "save ", 5))
        return save(command + 4);
    return MCIERR_UNRECOGNIZED_COMMAND;
}
