/* A stand-in for the vendor library CH341PT.DLL (built as libCH341PT.DLL.so beside the exe):
 * only CH341PtNameIsCH341. On Linux a CH341 adapter appears as a ttyUSB serial device, so a
 * port name (after the "\\.\" prefix) is a CH341 when it names an existing ttyUSB character
 * device. */
#include <string.h>
#include <sys/stat.h>

int CH341PtNameIsCH341(const char *iPortName)
{
    struct stat st;
    const char *base;
    if (strncmp(iPortName, "\\\\.\\", 4) == 0)
        iPortName += 4;
    base = strrchr(iPortName, '/');
    base = base ? base + 1 : iPortName;
    return strncmp(base, "ttyUSB", 6) == 0 && stat(iPortName, &st) == 0 && S_ISCHR(st.st_mode);
}
