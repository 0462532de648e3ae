/*
 * Stand-in for IPNC_SDK.dll, the native SDK of the F-series plate cameras (lane models "01"/"04"),
 * behind DallaVia.IPNC_SDK (021) and Net_Videos.F_VideoNetMng (018). Init, clean-up, logging
 * switches and callback registrations succeed (S_OK) and a device search finds no device. A camera
 * whose address is on this machine (127.0.0.0/8) is there: it connects and takes the live-video,
 * trigger, barrier (and RS-485) messages and list downloads, doing nothing with them. A camera at
 * any other address does not answer (S_False), nor does any camera to the other calls. Callbacks
 * are never called, so no snap, plate or device status is made up.
 */
#include <stddef.h>
#include <arpa/inet.h>

#define S_OK 0
#define S_FALSE 1

/* Local to the SDK: no camera needed. */
int IPNC_API_Init(void) { return S_OK; }
int IPNC_API_Cleanup(void) { return S_OK; }
int IPNC_NET_API_EnableSdkLog(int enable) { return S_OK; }
int IPNC_NET_API_StartRecvSnapData(void) { return S_OK; }
int IPNC_NET_API_StopRecvSnapData(void) { return S_OK; }
int LED_NET_API_RegisterDeviceSearchCallback(void *cb, int byMsg, void *user) { return S_OK; }
int LED_NET_API_UnregisterDeviceSearchCallback(void) { return S_OK; }
int IPNC_NET_API_RegisterDeviceStatusCallBack(void *cb, void *user) { return S_OK; }
int IPNC_NET_API_UnregisterDeviceStatusCallBack(void) { return S_OK; }
int IPNC_NET_API_RegisterSnapDataCallBack(void *cb, int byMsg, void *user) { return S_OK; }
int IPNC_NET_API_UnregisterSnapDataCallBack(void *cb) { return S_OK; }
int IPNC_NET_API_RegisterBatAddResultCallBack(void *cb, void *user) { return S_OK; }
int IPNC_NET_API_UnregisterBatAddResultCallBack(void) { return S_OK; }
int IPNC_NET_API_SetSnapResultMsgMemoryHandle(int h) { return S_OK; }
int IPNC_NET_API_SetDeviceStatusMsgMemoryHandle(int h) { return S_OK; }
int IPNC_NET_API_SetBatSendWhiteListResultMsgMemoryHandle(int h) { return S_OK; }
int IPNC_NET_API_GetSDKVersion(const char *version) { return S_OK; }

/* A search on a network with no camera: none found, empty address list. */
int IPNC_NET_API_DeviceSearch(int *deviceNum, char *deviceIp, int timeout)
{
    if (deviceNum != NULL) *deviceNum = 0;
    if (deviceIp != NULL) deviceIp[0] = 0;
    return S_OK;
}

/* S_OK for a camera at an address on this machine, the only cameras that answer. */
static int there(const char *ip)
{
    struct in_addr a;
    return ip != NULL && inet_pton(AF_INET, ip, &a) == 1 && (ntohl(a.s_addr) >> 24) == 127 ? S_OK : S_FALSE;
}

/* Snap data only ever comes from a camera, so there is none to parse or save. */
int IPNC_NET_API_SaveRecvSnapDataToJPEG(void *buf, int size, const char *file) { return S_FALSE; }
int IPNC_NET_API_PraseRecvSnapData(void *buf, int size, void *result) { return S_FALSE; }

/* Calls that need a camera: only one on this machine answers, to the calls it takes. */
int IPNC_MEDIA_API_RealPlay_Start(const char *ip, int stream, void *hwnd) { return there(ip); }
int IPNC_MEDIA_API_RealPlay_Stop(const char *ip, int stream, void *hwnd) { return there(ip); }
int IPNC_MEDIA_API_ConnectDevice(const char *ip) { return there(ip); }
int IPNC_MEDIA_API_DisconnectDevice(const char *ip) { return there(ip); }
int IPNC_MEDIA_API_StartExitConnect(const char *ip) { return there(ip); }
int IPNC_NET_API_ExecuteManualSnap(const char *ip) { return there(ip); }
int IPNC_NET_API_ExecuteDeviceReboot(const char *ip) { return S_FALSE; }
int IPNC_NET_API_ExecuteDeviceCheckTime(const char *ip, int type) { return S_FALSE; }
int IPNC_NET_API_ExecuteFormatSDCard(const char *ip) { return S_FALSE; }
int IPNC_SYS_API_DeviceResetConfig(const char *ip) { return S_FALSE; }
int IPNC_NET_API_IsDeviceFileSystemVersionAbove(const char *ip, int timeout, int v1, int v2, int v3) { return S_FALSE; }
int IPNC_NET_API_ConnectDevice_ForSendBatWhiteList(const char *ip, int num, int timeout) { return there(ip); }
int IPNC_NET_API_SendBatWhiteList(const char *ip, void *list, int len) { return there(ip); }
int IPNC_NET_API_DisconnectDevice_ForSendBatWhiteList(const char *ip) { return there(ip); }
int IPNC_ALG_API_GetSystemVersion(const char *ip, void *cfg, int timeout) { return S_FALSE; }
int IPNC_ALG_API_GetAlgorithmRoiRect(const char *ip, void *roi, int timeout) { return S_FALSE; }
int IPNC_ALG_API_GetAlgorithmRoiDirection(const char *ip, void *dir, int timeout) { return S_FALSE; }
int IPNC_ITC_API_SetItcInfo(const char *ip, void *msg, int timeout) { return there(ip); }
int IPNC_ITC_API_GetItcInfo(const char *ip, void *msg, int timeout) { return S_FALSE; }
int IPNC_NET_API_SetVirturlCoil(const char *ip, void *hwnd, int x, int y, int w, int h) { return S_FALSE; }
int IPNC_NET_API_SetDrawArrowDirection(const char *ip, void *hwnd, int direction) { return S_FALSE; }
int IPNC_NET_API_SetDrawRectWndType(const char *ip, void *hwnd, int type) { return S_FALSE; }
int IPNC_NET_API_SetStartDrawRectFlag(const char *ip, void *hwnd, int enable) { return S_FALSE; }
