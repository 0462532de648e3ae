/*
 * Stand-in for White_List_SDK.dll, the white-list and offline-record SDK of the F-series plate
 * cameras, behind DallaVia.White_List_SDK (021) and Net_Videos.F_WhiteListSdk (018). Init, clean-up
 * and callback registrations succeed (S_OK). A camera whose address is on this machine
 * (127.0.0.0/8) is there: it connects and takes barrier and list calls, doing nothing with them,
 * and holds no list entry and no parking or charge record (counts are 0, a read by index fails).
 * A camera at any other address does not answer (S_False), nor does any camera to the other
 * calls, so no list entry, parking or charge record is ever made up.
 */
#include <stddef.h>
#include <arpa/inet.h>

#define S_OK 0
#define S_FALSE 1

/* S_OK for a camera at an address on this machine, the only cameras that answer. */
static int there(const char *ip)
{
    struct in_addr a;
    return ip != NULL && inet_pton(AF_INET, ip, &a) == 1 && (ntohl(a.s_addr) >> 24) == 127 ? S_OK : S_FALSE;
}

/* A count of what the camera holds (the first int of the caller's buffer): nothing. */
static int none(const char *ip, int *num)
{
    if (there(ip) != S_OK) return S_FALSE;
    if (num != NULL) *num = 0;
    return S_OK;
}

/* Local to the SDK: no camera needed. */
int WHITE_LIST_API_Init(void) { return S_OK; }
int WHITE_LIST_API_Cleanup(void) { return S_OK; }
int WHITE_LIST_API_GetSDKVersion(void *version) { return S_OK; }
int WHITE_LIST_API_SetOfflineRecordMsgMemoryHandle(int h) { return S_OK; }
int WHITE_LIST_API_RegisterGetSaveJpegCallBack(void *cb, int byMsg, void *user) { return S_OK; }
int WHITE_LIST_API_UnregisterGetSaveJpegCallBack(void *cb) { return S_OK; }

/* Calls that need a camera: only one on this machine answers, to the calls it takes. */
int WHITE_LIST_API_ConnectDevice(const char *ip) { return there(ip); }
int WHITE_LIST_API_DisconnectDevice(const char *ip) { return there(ip); }
int WHITE_LIST_API_BarrierRemoteCtrl(const char *ip, int enable) { return there(ip); }
int WHITE_LIST_API_GetWhiteListCount(const char *ip, void *count) { return none(ip, count); }
int WHITE_LIST_API_GetWhiteListCount_Ex(const char *ip, void *count) { return none(ip, count); }
int WHITE_LIST_API_GetOneWhiteList(const char *ip, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetOneWhiteList_Ex(const char *ip, void *record) { return S_FALSE; }
int WHITE_LIST_API_AddOneWhiteList(const char *ip, void *record) { return there(ip); }
int WHITE_LIST_API_AddOneWhiteList_Ex(const char *ip, int id, int plateType, int attribute, const char *plateNo, const char *plateColor, const char *cardNo, const char *start, const char *end, int money) { return there(ip); }
int WHITE_LIST_API_ModifyOneWhiteList(const char *ip, void *record) { return there(ip); }
int WHITE_LIST_API_DeleteWhiteList(const char *ip, int type, void *record) { return there(ip); }
int WHITE_LIST_API_DeleteWhiteList_Ex(const char *ip, int id, int type, int plateType, int attribute, const char *plateNo, const char *plateColor, const char *cardNo, const char *start, const char *end, int money) { return there(ip); }
int WHITE_LIST_API_ClearDeviceWhiteListArray(const char *ip, void *array) { return there(ip); }
int WHITE_LIST_API_GetOfflineMode(const char *ip, void *mode) { return S_FALSE; }
int WHITE_LIST_API_SetOfflineMode(const char *ip, void *mode) { return S_FALSE; }
int WHITE_LIST_API_GetIsSnapPictureSaved(const char *ip, void *saved) { return S_FALSE; }
int WHITE_LIST_API_SetIsSnapPictureSaved(const char *ip, void *saved) { return S_FALSE; }
int WHITE_LIST_API_GetChargeExtendParam(const char *ip, void *param) { return S_FALSE; }
int WHITE_LIST_API_SetChargeExtendParam(const char *ip, void *param) { return S_FALSE; }
int WHITE_LIST_API_GetChargeRule(const char *ip, int cardType, void *rule) { return S_FALSE; }
int WHITE_LIST_API_SetChargeRule(const char *ip, int cardType, void *rule) { return S_FALSE; }
int WHITE_LIST_API_GetPlateChargeType(const char *ip, void *type) { return S_FALSE; }
int WHITE_LIST_API_SetPlateChargeType(const char *ip, void *type) { return S_FALSE; }
int WHITE_LIST_API_GetParkingRecordNum(const char *ip, int type, const char *plateNo, int *num) { return none(ip, num); }
int WHITE_LIST_API_GetParkingRecordNum_Ex(const char *ip, const char *start, const char *end, int flag, int *num) { return none(ip, num); }
int WHITE_LIST_API_GetParkingRecord_ByIndex(const char *ip, int index, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetParkingRecord_ByIndex_Ex(const char *ip, int index, const char *start, const char *end, int flag, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetParkingRecord_ByPlateNo(const char *ip, int index, const char *plateNo, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetParkingRecordPicture(const char *ip, const char *time, const char *plateNo) { return S_FALSE; }
int WHITE_LIST_API_DeleteParkingRecordPicture(const char *ip, const char *time) { return there(ip); }
int WHITE_LIST_API_DeleteOneParkingRecord(const char *ip, const char *time) { return there(ip); }
int WHITE_LIST_API_DeleteAllParkingRecord(const char *ip) { return there(ip); }
int WHITE_LIST_API_GetChargeRecordNum(const char *ip, int type, const char *plateNo, int *num) { return none(ip, num); }
int WHITE_LIST_API_GetChargeRecordNum_Ex(const char *ip, const char *start, const char *end, int flag, int *num) { return none(ip, num); }
int WHITE_LIST_API_GetChargeRecord_ByIndex(const char *ip, int index, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetChargeRecord_ByIndex_Ex(const char *ip, int index, const char *start, const char *end, int flag, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetChargeRecord_ByPlateNo(const char *ip, int index, const char *plateNo, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetChargeRecordPicture(const char *ip, const char *time, const char *plateNo) { return S_FALSE; }
int WHITE_LIST_API_DeleteChargeRecordPicture(const char *ip, const char *time) { return there(ip); }
int WHITE_LIST_API_DeleteOneChargeRecord(const char *ip, const char *time) { return there(ip); }
int WHITE_LIST_API_DeleteAllChargeRecord(const char *ip) { return there(ip); }
