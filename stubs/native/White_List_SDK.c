/*
 * Stand-in for White_List_SDK.dll, the white-list and offline-record SDK of the F-series plate
 * cameras, behind DallaVia.White_List_SDK (021) and Net_Videos.F_WhiteListSdk (018). It answers as
 * the SDK does with no camera on the network: init, clean-up and callback registrations succeed
 * (S_OK), and every call that talks to a camera fails (S_False), so no list entry, parking or
 * charge record is ever made up.
 */
#define S_OK 0
#define S_FALSE 1

/* Local to the SDK: no camera needed. */
int WHITE_LIST_API_Init(void) { return S_OK; }
int WHITE_LIST_API_Cleanup(void) { return S_OK; }
int WHITE_LIST_API_GetSDKVersion(void *version) { return S_OK; }
int WHITE_LIST_API_SetOfflineRecordMsgMemoryHandle(int h) { return S_OK; }
int WHITE_LIST_API_RegisterGetSaveJpegCallBack(void *cb, int byMsg, void *user) { return S_OK; }
int WHITE_LIST_API_UnregisterGetSaveJpegCallBack(void *cb) { return S_OK; }

/* Every call that needs a camera: none answers. */
int WHITE_LIST_API_ConnectDevice(const char *ip) { return S_FALSE; }
int WHITE_LIST_API_DisconnectDevice(const char *ip) { return S_FALSE; }
int WHITE_LIST_API_BarrierRemoteCtrl(const char *ip, int enable) { return S_FALSE; }
int WHITE_LIST_API_GetWhiteListCount(const char *ip, void *count) { return S_FALSE; }
int WHITE_LIST_API_GetWhiteListCount_Ex(const char *ip, void *count) { return S_FALSE; }
int WHITE_LIST_API_GetOneWhiteList(const char *ip, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetOneWhiteList_Ex(const char *ip, void *record) { return S_FALSE; }
int WHITE_LIST_API_AddOneWhiteList(const char *ip, void *record) { return S_FALSE; }
int WHITE_LIST_API_AddOneWhiteList_Ex(const char *ip, int id, int plateType, int attribute, const char *plateNo, const char *plateColor, const char *cardNo, const char *start, const char *end, int money) { return S_FALSE; }
int WHITE_LIST_API_ModifyOneWhiteList(const char *ip, void *record) { return S_FALSE; }
int WHITE_LIST_API_DeleteWhiteList(const char *ip, int type, void *record) { return S_FALSE; }
int WHITE_LIST_API_DeleteWhiteList_Ex(const char *ip, int id, int type, int plateType, int attribute, const char *plateNo, const char *plateColor, const char *cardNo, const char *start, const char *end, int money) { return S_FALSE; }
int WHITE_LIST_API_ClearDeviceWhiteListArray(const char *ip, void *array) { return S_FALSE; }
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
int WHITE_LIST_API_GetParkingRecordNum(const char *ip, int type, const char *plateNo, int *num) { return S_FALSE; }
int WHITE_LIST_API_GetParkingRecordNum_Ex(const char *ip, const char *start, const char *end, int flag, int *num) { return S_FALSE; }
int WHITE_LIST_API_GetParkingRecord_ByIndex(const char *ip, int index, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetParkingRecord_ByIndex_Ex(const char *ip, int index, const char *start, const char *end, int flag, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetParkingRecord_ByPlateNo(const char *ip, int index, const char *plateNo, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetParkingRecordPicture(const char *ip, const char *time, const char *plateNo) { return S_FALSE; }
int WHITE_LIST_API_DeleteParkingRecordPicture(const char *ip, const char *time) { return S_FALSE; }
int WHITE_LIST_API_DeleteOneParkingRecord(const char *ip, const char *time) { return S_FALSE; }
int WHITE_LIST_API_DeleteAllParkingRecord(const char *ip) { return S_FALSE; }
int WHITE_LIST_API_GetChargeRecordNum(const char *ip, int type, const char *plateNo, int *num) { return S_FALSE; }
int WHITE_LIST_API_GetChargeRecordNum_Ex(const char *ip, const char *start, const char *end, int flag, int *num) { return S_FALSE; }
int WHITE_LIST_API_GetChargeRecord_ByIndex(const char *ip, int index, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetChargeRecord_ByIndex_Ex(const char *ip, int index, const char *start, const char *end, int flag, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetChargeRecord_ByPlateNo(const char *ip, int index, const char *plateNo, void *record) { return S_FALSE; }
int WHITE_LIST_API_GetChargeRecordPicture(const char *ip, const char *time, const char *plateNo) { return S_FALSE; }
int WHITE_LIST_API_DeleteChargeRecordPicture(const char *ip, const char *time) { return S_FALSE; }
int WHITE_LIST_API_DeleteOneChargeRecord(const char *ip, const char *time) { return S_FALSE; }
int WHITE_LIST_API_DeleteAllChargeRecord(const char *ip) { return S_FALSE; }
