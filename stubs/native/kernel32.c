/* Stand-in for the Windows kernel32 calls the programs make (DllImport "kernel32.dll"), mapped
   to libkernel32.so by the dllmap in each exe's .config. Answers from this machine's clock and
   pointer size. */
#include <stdint.h>
#include <string.h>
#include <time.h>
#include <sys/time.h>

typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

typedef struct {
    uint16_t wProcessorArchitecture;
    uint16_t wReserved;
    uint32_t dwPageSize;
    void *lpMinimumApplicationAddress;
    void *lpMaximumApplicationAddress;
    uintptr_t dwActiveProcessorMask;
    uint32_t dwNumberOfProcessors;
    uint32_t dwProcessorType;
    uint32_t dwAllocationGranularity;
    uint16_t wProcessorLevel;
    uint16_t wProcessorRevision;
} SYSTEM_INFO;

/* UTC time, as the Windows call gives it. */
void GetSystemTime(SYSTEMTIME *st)
{
    struct timeval tv;
    struct tm tm;
    gettimeofday(&tv, 0);
    gmtime_r(&tv.tv_sec, &tm);
    st->wYear = tm.tm_year + 1900;
    st->wMonth = tm.tm_mon + 1;
    st->wDayOfWeek = tm.tm_wday;
    st->wDay = tm.tm_mday;
    st->wHour = tm.tm_hour;
    st->wMinute = tm.tm_min;
    st->wSecond = tm.tm_sec;
    st->wMilliseconds = tv.tv_usec / 1000;
}

/* The updater reads only the processor architecture; the rest is left zero. */
void GetNativeSystemInfo(SYSTEM_INFO *si)
{
    memset(si, 0, sizeof *si);
    si->wProcessorArchitecture = sizeof(void *) == 8 ? 9 : 0; /* AMD64 : INTEL */
}
