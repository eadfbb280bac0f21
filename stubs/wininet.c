/* A stand-in for wininet.dll (CheckNetwork): InternetGetConnectedState, answering from this
   machine's own network interfaces. Built as libwininet.dll.so beside the exe. */
#include <stddef.h>
#include <ifaddrs.h>
#include <net/if.h>

#define INTERNET_CONNECTION_LAN 0x02

/* Connected when an interface other than loopback is up; *flags tells a LAN connection. */
int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *i;
    int connected = 0;
    (void)reserved;
    if (getifaddrs(&list) == 0) {
        for (i = list; i != NULL; i = i->ifa_next)
            if ((i->ifa_flags & IFF_UP) && (i->ifa_flags & IFF_RUNNING) && !(i->ifa_flags & IFF_LOOPBACK))
                connected = 1;
        freeifaddrs(list);
    }
    if (flags != NULL)
        *flags = connected ? INTERNET_CONNECTION_LAN : 0;
    return connected;
}
