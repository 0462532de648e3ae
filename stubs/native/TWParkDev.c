/*
 * Stand-in for TWParkDev.dll, the SDK of the network payment terminal (POS box) behind
 * EPayClient.sdk.TWParkDev (021). A terminal whose address is on this machine (127.0.0.0/8) is
 * there: it opens (device ids from 1), reports itself ready, takes reset, volume and cancel, and
 * answers every payment unpaid (NOT_PAID, no trade token), so no payment is ever made. A terminal
 * at any other address does not open, and every call on an id that is not open fails (-1); the
 * terminal's serial number, version and network settings are not read or changed. The error texts
 * are returned in memory the caller's marshaller frees.
 */
#include <stdlib.h>
#include <string.h>
#include <arpa/inet.h>

#define FAILED (-1)
#define NOT_PAID 3   /* above 2: the exit dialog does not ask again */
#define MAX_TERMINALS 64
static const char *lastError = "";
static int opened[MAX_TERMINALS + 1];   /* by device id; id 0 is never given */

static int terminal(int devId) { return devId > 0 && devId <= MAX_TERMINALS && opened[devId]; }

int TWOpen(const char *ip, int port, void *user, int *devId)
{
    struct in_addr a;
    if (ip == NULL || inet_pton(AF_INET, ip, &a) != 1 || (ntohl(a.s_addr) >> 24) != 127)
    {
        lastError = "no terminal answers";
        return FAILED;
    }
    for (int id = 1; id <= MAX_TERMINALS; id++)
        if (!opened[id])
        {
            opened[id] = 1;
            if (devId != NULL) *devId = id;
            return 0;
        }
    lastError = "too many terminals open";
    return FAILED;
}

int TWClose(int devId)
{
    if (!terminal(devId)) { lastError = "no such terminal"; return FAILED; }
    opened[devId] = 0;
    return 0;
}

char *TWGetLastErrorDesc(void) { return strdup(lastError); }
char *TWGetDevErrorDesc(int devId) { return strdup(terminal(devId) ? "not paid" : "no such terminal"); }

int TWGetStatus(int devId, int *status, int *cloudStatus)
{
    if (!terminal(devId)) return FAILED;
    if (status != NULL) *status = 0;
    if (cloudStatus != NULL) *cloudStatus = 0;
    return 0;
}

int TWGetSerialNum(int devId, void *buf, int *size) { return FAILED; }
int TWGetAppVersion(int devId, void *buf, int *size) { return FAILED; }
int TWSetIPInfo(int devId, const char *ip, int port, const char *gateway, const char *mask) { return FAILED; }

int TWScanAndPay(int devId, int money, const char *plate, int color, void *buf, int *size, int timeout)
{
    if (size != NULL) *size = 0;
    return terminal(devId) ? NOT_PAID : FAILED;
}

int TWRefund(int devId, const char *number, int timeout) { return FAILED; }
int TWReset(int devId) { return terminal(devId) ? 0 : FAILED; }
int TWSetVolume(int devId, int volume, int induction) { return terminal(devId) ? 0 : FAILED; }
int TWCancel(int devId) { return terminal(devId) ? 0 : FAILED; }
void TWDestroy(void) { memset(opened, 0, sizeof opened); }
