/*
 * Stand-in for kernel32.dll's GlobalMemoryStatus, which Mono does not provide.
 * Built by gcc from src/TxtCsvSerchCOM.csproj on non-Windows builds only, and mapped
 * by the Mono dllmap in TxtCsvSerchCOM.exe.config beside the exe.
 * Fills Form1's MEMORY_STATUS (two ints, then six sizes as wide as a pointer,
 * as in MEMORYSTATUS) from sysinfo(2) and getrlimit(2).
 */
#include <limits.h>
#include <stddef.h>
#include <stdint.h>
#include <sys/resource.h>
#include <sys/sysinfo.h>

typedef struct
{
    int MemLength;
    int nowMemoryLoad;
    size_t onMemSize;
    size_t nowActiMem;
    size_t TotalPageFile;
    size_t nowActiPageFile;
    size_t TotalVirtual;
    size_t nowActiVirtual;
} MEMORY_STATUS;

static size_t clamp(unsigned long long bytes)
{
    return bytes > SIZE_MAX ? SIZE_MAX : (size_t)bytes;
}

void GlobalMemoryStatus(MEMORY_STATUS *status)
{
    struct sysinfo info;
    struct rlimit limit;
    unsigned long long unit, total, avail, virt;

    if (sysinfo(&info) != 0)
        return;
    unit = info.mem_unit ? info.mem_unit : 1;
    total = (unsigned long long)info.totalram * unit;
    avail = (unsigned long long)(info.freeram + info.bufferram) * unit;
    status->MemLength = sizeof(MEMORY_STATUS);
    status->nowMemoryLoad = total ? (int)((total - avail) * 100 / total) : 0;
    status->onMemSize = clamp(total);
    status->nowActiMem = clamp(avail);
    status->TotalPageFile = clamp(total + (unsigned long long)info.totalswap * unit);
    status->nowActiPageFile = clamp(avail + (unsigned long long)info.freeswap * unit);
    virt = (getrlimit(RLIMIT_AS, &limit) == 0 && limit.rlim_cur != RLIM_INFINITY)
        ? (unsigned long long)limit.rlim_cur : ULLONG_MAX;
    status->TotalVirtual = clamp(virt);
    status->nowActiVirtual = clamp(virt);
}
