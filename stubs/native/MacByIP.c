/*
 * Stand-in for MacByIP.dll (017 CheckCameraMAC): the MAC address of a host on the local network,
 * read from this machine's ARP table (/proc/net/arp) as "XX-XX-XX-XX-XX-XX" (17 bytes, not
 * terminated). Returns 0 when the address is known, 1 when the host is not in the table (as for
 * 127.0.0.1 or a camera that is not there).
 */
#include <stdio.h>
#include <string.h>
#include <ctype.h>

int GetMacByIp(const char *ip, char *mac)
{
    char line[256], addr[64], hw[64];
    int found = 1;
    FILE *f = fopen("/proc/net/arp", "r");
    if (f == NULL || ip == NULL || mac == NULL) { if (f) fclose(f); return 1; }
    while (fgets(line, sizeof line, f))
    {
        if (sscanf(line, "%63s %*s %*s %63s", addr, hw) == 2 && strcmp(addr, ip) == 0
            && strlen(hw) == 17 && strcmp(hw, "00:00:00:00:00:00") != 0)
        {
            for (int i = 0; i < 17; i++) mac[i] = hw[i] == ':' ? '-' : (char)toupper((unsigned char)hw[i]);
            found = 0;
            break;
        }
    }
    fclose(f);
    return found;
}
