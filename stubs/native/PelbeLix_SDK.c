/*
 * Stand-in for the native SDK of the PelbeLix plate cameras (lane model "11"), behind
 * DallaVia.SDK_PelbeLix.PelbeLix_SDK. Net_Init succeeds and cameras can be added to and removed
 * from its table. A camera whose address is on this machine (127.0.0.0/8) is there: it connects
 * and, while connected, takes the video, gate, RS-485, clock, trigger and list calls, doing
 * nothing with them; its list is empty (a list read writes no list file). A camera at any
 * other address never connects, and every call that needs a connected camera reports
 * NOT_CONNECTED. No camera saves a picture; callbacks are kept but never called, so no plate or
 * picture is ever made up. Net_BlackWhiteListSetup needs no camera: it appends the plate to the
 * list file in the line form the program reads back (n&plate@begin$end).
 */
#include <stdio.h>
#include <string.h>
#include <pthread.h>
#include <arpa/inet.h>

#define OK 0
#define NOT_INITIALISED 1
#define NOT_CONNECTED 2
#define BAD_HANDLE 3
#define BAD_ARGUMENT 4
#define MAX_CAMERAS 64

typedef struct { unsigned char LprResult[16], StartTime[16], EndTime[16]; } T_LprResult;
typedef struct { unsigned int uiCount; char aucLplPath[256]; } T_BlackWhiteListCount;

static int initialised;
static char cameras[MAX_CAMERAS][64];   /* IP of each added camera; empty = free slot */
static int connected[MAX_CAMERAS];
static void *imageCallback;
static pthread_mutex_t table = PTHREAD_MUTEX_INITIALIZER;   /* lane panels add cameras from their own threads */

static int camera(int h) { return initialised && h >= 0 && h < MAX_CAMERAS && cameras[h][0]; }
/* A connected camera takes the call; a known one that is not, or an unknown handle, does not. */
static int device_call(int h) { return !camera(h) ? BAD_HANDLE : connected[h] ? OK : NOT_CONNECTED; }

int Net_Init(void) { initialised = 1; return OK; }

int Net_UNinit(void)
{
    pthread_mutex_lock(&table);
    memset(cameras, 0, sizeof cameras);
    memset(connected, 0, sizeof connected);
    pthread_mutex_unlock(&table);
    imageCallback = NULL;
    initialised = 0;
    return OK;
}

int Net_AddCamera(const char *ip)
{
    int handle = -1;
    if (!initialised || ip == NULL || ip[0] == 0 || strlen(ip) >= sizeof cameras[0]) return -1;
    pthread_mutex_lock(&table);
    for (int h = 0; h < MAX_CAMERAS && handle < 0; h++)
        if (!cameras[h][0]) { strcpy(cameras[h], ip); handle = h; }
    pthread_mutex_unlock(&table);
    return handle;
}

int Net_DelCamera(int h)
{
    int result = BAD_HANDLE;
    pthread_mutex_lock(&table);
    if (camera(h)) { cameras[h][0] = 0; connected[h] = 0; result = OK; }
    pthread_mutex_unlock(&table);
    return result;
}

/* Only a camera at an address on this machine answers. */
int Net_ConnCamera(int h, unsigned short timeout, unsigned short mode)
{
    struct in_addr a;
    if (!camera(h)) return BAD_HANDLE;
    connected[h] = inet_pton(AF_INET, cameras[h], &a) == 1 && (ntohl(a.s_addr) >> 24) == 127;
    return connected[h] ? OK : NOT_CONNECTED;
}

int Net_DisConnCamera(int h)
{
    if (!camera(h)) return BAD_HANDLE;
    connected[h] = 0;
    return OK;
}

int Net_QueryConnState(int h) { return device_call(h); }
int Net_StartVideo(int h, int stream, void *hwnd) { return device_call(h); }
int Net_StopVideo(int h) { return device_call(h); }
int Net_SaveImageToJpeg(int h, const char *dir) { return camera(h) ? OK : BAD_HANDLE; }
int Net_SaveJpgFile(int h, const char *file) { return camera(h) ? NOT_CONNECTED : BAD_HANDLE; }   /* no picture */
int Net_ImageSnap(int h, void *frame) { return device_call(h); }
int Net_GateSetup(int h, void *gate) { return device_call(h); }
int Net_RS485Setup(int h, void *setup) { return device_call(h); }
int Net_SendRS485Data(int h, void *data) { return device_call(h); }
int Net_TimeSetup(int h, void *time) { return device_call(h); }
int Net_RegOffLineClient(int h) { return device_call(h); }
int Net_BlackWhiteListSend(int h, void *list) { return device_call(h); }
int Net_GetBlackWhiteList(int h, void *list) { return device_call(h); }   /* an empty list: no file */
int Net_DeleteAllBlackWhiteList(int h) { return device_call(h); }

int Net_RegImageRecv2(void *callback)
{
    if (!initialised) return NOT_INITIALISED;
    imageCallback = callback;
    return OK;
}

int Net_RegOffLineImageRecvEx(int h, void *callback, void *user) { return camera(h) ? OK : BAD_HANDLE; }
int Net_RegOffLinePayRecord(int h, void *callback, void *user) { return camera(h) ? OK : BAD_HANDLE; }

/* Copies a fixed, possibly unterminated field into a C string. */
static void field(char *out, const unsigned char *in, size_t n)
{
    memcpy(out, in, n);
    out[n] = 0;
}

int Net_BlackWhiteListSetup(T_LprResult *plate, T_BlackWhiteListCount *list)
{
    char path[257], no[17], begin[17], end[17];
    if (plate == NULL || list == NULL) return BAD_ARGUMENT;
    field(path, (const unsigned char *)list->aucLplPath, 256);
    field(no, plate->LprResult, 16);
    field(begin, plate->StartTime, 16);
    field(end, plate->EndTime, 16);
    if (path[0] == 0 || no[0] == 0) return BAD_ARGUMENT;
    for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
    long n = 0;   /* entries already in the file, so each line gets the next number */
    FILE *f = fopen(path, "rb");
    for (int c; f != NULL && (c = fgetc(f)) != EOF; ) if (c == '\n') n++;
    if (f != NULL) fclose(f);
    f = fopen(path, "ab");
    if (f == NULL) return BAD_ARGUMENT;
    fprintf(f, "%ld&%s@%s$%s\r\n", n + 1, no, begin, end);
    fclose(f);
    return OK;
}
