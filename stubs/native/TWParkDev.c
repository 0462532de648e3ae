/*
 * Stand-in for TWParkDev.dll, the SDK of the network payment terminal (POS box) behind
 * EPayClient.sdk.TWParkDev (021). It answers as the SDK does with no terminal on the network:
 * opening a terminal fails, every call on a terminal fails (-1), and no payment is ever made.
 * The error texts are returned in memory the caller's marshaller frees.
 */
#include <stdlib.h>
#include <string.h>

#define FAILED (-1)
static const char *lastError = "";

int TWOpen(const char *ip, int port, void *user, int *devId) { lastError = "no terminal answers"; return FAILED; }
int TWClose(int devId) { lastError = "no such terminal"; return FAILED; }
char *TWGetLastErrorDesc(void) { return strdup(lastError); }
char *TWGetDevErrorDesc(int devId) { return strdup("no such terminal"); }
int TWGetStatus(int devId, int *status, int *cloudStatus) { return FAILED; }
int TWGetSerialNum(int devId, void *buf, int *size) { return FAILED; }
int TWGetAppVersion(int devId, void *buf, int *size) { return FAILED; }
int TWSetIPInfo(int devId, const char *ip, int port, const char *gateway, const char *mask) { return FAILED; }
int TWScanAndPay(int devId, int money, const char *plate, int color, void *buf, int *size, int timeout) { return FAILED; }
int TWRefund(int devId, const char *number, int timeout) { return FAILED; }
int TWReset(int devId) { return FAILED; }
int TWSetVolume(int devId, int volume, int induction) { return FAILED; }
int TWCancel(int devId) { return FAILED; }
void TWDestroy(void) { }
