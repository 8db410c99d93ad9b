/* Stand-in for SendARP of Windows' Iphlpapi.dll, built into libwinapi.so and reached from
   HardWare.cs through the dllmap in ValriZo.dll.config. It gives the hardware address of an IPv4
   address: that of this machine's own Ethernet interface holding it, or the kernel's ARP cache
   entry (/proc/net/arp), first asking the kernel to resolve it by sending one UDP datagram when
   it is not cached. SrcIP is not used. Windows error codes. */
#include <arpa/inet.h>
#include <ifaddrs.h>
#include <net/if_arp.h>
#include <netpacket/packet.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define NO_ERROR 0
#define ERROR_BAD_NET_NAME 67
#define ERROR_INVALID_PARAMETER 87
#define ERROR_BUFFER_OVERFLOW 111

/* 1: own Ethernet address found; -1: own address on an interface without one (loopback); 0: not own */
static int own_mac(uint32_t ip, unsigned char mac[6])
{
    struct ifaddrs *list, *a, *b;
    int found = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (a = list; a && !found; a = a->ifa_next) {
        if (!a->ifa_addr || a->ifa_addr->sa_family != AF_INET || ((struct sockaddr_in *)a->ifa_addr)->sin_addr.s_addr != ip)
            continue;
        found = -1;
        for (b = list; b; b = b->ifa_next) {
            struct sockaddr_ll *ll = (struct sockaddr_ll *)b->ifa_addr;
            if (ll && ll->sll_family == AF_PACKET && strcmp(a->ifa_name, b->ifa_name) == 0
                && ll->sll_hatype == ARPHRD_ETHER && ll->sll_halen == 6) {
                memcpy(mac, ll->sll_addr, 6);
                found = 1;
            }
        }
    }
    freeifaddrs(list);
    return found;
}

static int cached_mac(uint32_t ip, unsigned char mac[6])
{
    char line[256], addr[64], hw[64];
    unsigned int type, flags;
    int found = 0;
    FILE *f = fopen("/proc/net/arp", "r");
    if (!f)
        return 0;
    if (fgets(line, sizeof line, f)) /* header */
        while (!found && fgets(line, sizeof line, f))
            if (sscanf(line, "%63s 0x%x 0x%x %63s", addr, &type, &flags, hw) == 4 && (flags & ATF_COM) && inet_addr(addr) == ip)
                found = sscanf(hw, "%hhx:%hhx:%hhx:%hhx:%hhx:%hhx", &mac[0], &mac[1], &mac[2], &mac[3], &mac[4], &mac[5]) == 6;
    fclose(f);
    return found;
}

static void resolve(uint32_t ip)
{
    struct sockaddr_in to;
    int s = socket(AF_INET, SOCK_DGRAM, 0);
    if (s < 0)
        return;
    memset(&to, 0, sizeof to);
    to.sin_family = AF_INET;
    to.sin_port = htons(9); /* discard */
    to.sin_addr.s_addr = ip;
    sendto(s, "", 0, 0, (struct sockaddr *)&to, sizeof to);
    close(s);
}

uint32_t SendARP(uint32_t destIP, uint32_t srcIP, void *macAddr, uint32_t *phyAddrLen)
{
    unsigned char mac[6];
    int found, tries;
    (void)srcIP;
    if (!macAddr || !phyAddrLen)
        return ERROR_INVALID_PARAMETER;
    if (*phyAddrLen < 6)
        return ERROR_BUFFER_OVERFLOW;
    found = own_mac(destIP, mac);
    if (found == 0 && !(found = cached_mac(destIP, mac)))
        for (resolve(destIP), tries = 0; !found && tries < 10; tries++) {
            usleep(100000);
            found = cached_mac(destIP, mac);
        }
    if (found != 1) {
        *phyAddrLen = 0;
        return ERROR_BAD_NET_NAME;
    }
    memcpy(macAddr, mac, 6);
    *phyAddrLen = 6;
    return NO_ERROR;
}
