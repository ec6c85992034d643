/* Stand-in for the Hikvision network SDK HCNetSDK.dll (a camera: a device), for Mono on Linux
   (mapped in Weighing.exe.config): only the NET_DVR_* functions that Main and the forms it opens
   call through CHCNetSDK/HCNetSDK64. A login succeeds for an address of this machine (see
   stubs/CameraUdp), e.g. the 127.0.0.1 of the NetPort rows; a capture writes a placeholder
   JPEG to the file asked for, a recording writes a placeholder file, real play draws nothing.
   Plate alarms: while a user of the camera "ip:port" is logged in, the stand-in listens on UDP
   ip:port; a datagram there is [lCommand: int32, little-endian][alarm buffer], as
   stubs/PlateSender builds it from the program's own struct types (NET_ITS_PLATE_RESULT). When
   that camera's alarm channel is set up, the message callback registered with
   NET_DVR_SetDVRMessageCallBack_V31 is called with the alarmer (user id, device IP) and the buffer.
   Errors are read with NET_DVR_GetLastError (the SDK's codes NET_DVR_*_ERROR below). */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "../CameraUdp/camera_udp.h"

#define NET_DVR_NOERROR 0
#define NET_DVR_NETWORK_FAIL_CONNECT 7
#define NET_DVR_PARAMETER_ERROR 17
#define NET_DVR_CREATEFILE_ERROR 34
#define NET_DVR_USERNOTEXIST 47
#define NET_DVR_MAX_NUM 64
#define MAX_USERS 64

/* NET_DVR_ALARMER of the SDK (the layout of CHCNetSDK.NET_DVR_ALARMER). */
typedef struct {
    uint8_t byUserIDValid, bySerialValid, byVersionValid, byDeviceNameValid;
    uint8_t byMacAddrValid, byLinkPortValid, byDeviceIPValid, bySocketIPValid;
    int32_t lUserID;
    uint8_t sSerialNumber[48];
    uint32_t dwDeviceVersion;
    char sDeviceName[32];
    uint8_t byMacAddr[6];
    uint16_t wLinkPort;
    char sDeviceIP[128];
    char sSocketIP[128];
    uint8_t byIpProtocol;
    uint8_t byRes2[11];
} NET_DVR_ALARMER;

typedef int (*MSGCallBack_V31)(int lCommand, NET_DVR_ALARMER *pAlarmer, char *pAlarmInfo, uint32_t dwBufLen, void *pUser);

/* A logged-in user; its camera's UDP listener is shared by the users of the same ip:port. */
typedef struct listener listener_t;
typedef struct { int used, armed, playing; char ip[128]; int port; listener_t *camera; } user_t;
struct listener { char ip[128]; int port, users; camera_socket_t socket; listener_t *next; };

static user_t users[MAX_USERS];
static int play_user[MAX_USERS]; /* real play handle -> user id + 1 */
static listener_t *listeners;
static MSGCallBack_V31 message_callback;
static void *message_user;
static volatile uint32_t last_error;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* A 16x16 grey JPEG: the picture a stand-in camera captures. */
static const unsigned char placeholder_jpeg[] = {
0xff,0xd8,0xff,0xe0,0x00,0x10,0x4a,0x46,0x49,0x46,0x00,0x01,0x01,0x00,0x00,0x01,
0x00,0x01,0x00,0x00,0xff,0xdb,0x00,0x43,0x00,0x08,0x06,0x06,0x07,0x06,0x05,0x08,
0x07,0x07,0x07,0x09,0x09,0x08,0x0a,0x0c,0x14,0x0d,0x0c,0x0b,0x0b,0x0c,0x19,0x12,
0x13,0x0f,0x14,0x1d,0x1a,0x1f,0x1e,0x1d,0x1a,0x1c,0x1c,0x20,0x24,0x2e,0x27,0x20,
0x22,0x2c,0x23,0x1c,0x1c,0x28,0x37,0x29,0x2c,0x30,0x31,0x34,0x34,0x34,0x1f,0x27,
0x39,0x3d,0x38,0x32,0x3c,0x2e,0x33,0x34,0x32,0xff,0xdb,0x00,0x43,0x01,0x09,0x09,
0x09,0x0c,0x0b,0x0c,0x18,0x0d,0x0d,0x18,0x32,0x21,0x1c,0x21,0x32,0x32,0x32,0x32,
0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,
0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,
0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0x32,0xff,0xc0,
0x00,0x11,0x08,0x00,0x10,0x00,0x10,0x03,0x01,0x22,0x00,0x02,0x11,0x01,0x03,0x11,
0x01,0xff,0xc4,0x00,0x1f,0x00,0x00,0x01,0x05,0x01,0x01,0x01,0x01,0x01,0x01,0x00,
0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x01,0x02,0x03,0x04,0x05,0x06,0x07,0x08,0x09,
0x0a,0x0b,0xff,0xc4,0x00,0xb5,0x10,0x00,0x02,0x01,0x03,0x03,0x02,0x04,0x03,0x05,
0x05,0x04,0x04,0x00,0x00,0x01,0x7d,0x01,0x02,0x03,0x00,0x04,0x11,0x05,0x12,0x21,
0x31,0x41,0x06,0x13,0x51,0x61,0x07,0x22,0x71,0x14,0x32,0x81,0x91,0xa1,0x08,0x23,
0x42,0xb1,0xc1,0x15,0x52,0xd1,0xf0,0x24,0x33,0x62,0x72,0x82,0x09,0x0a,0x16,0x17,
0x18,0x19,0x1a,0x25,0x26,0x27,0x28,0x29,0x2a,0x34,0x35,0x36,0x37,0x38,0x39,0x3a,
0x43,0x44,0x45,0x46,0x47,0x48,0x49,0x4a,0x53,0x54,0x55,0x56,0x57,0x58,0x59,0x5a,
0x63,0x64,0x65,0x66,0x67,0x68,0x69,0x6a,0x73,0x74,0x75,0x76,0x77,0x78,0x79,0x7a,
0x83,0x84,0x85,0x86,0x87,0x88,0x89,0x8a,0x92,0x93,0x94,0x95,0x96,0x97,0x98,0x99,
0x9a,0xa2,0xa3,0xa4,0xa5,0xa6,0xa7,0xa8,0xa9,0xaa,0xb2,0xb3,0xb4,0xb5,0xb6,0xb7,
0xb8,0xb9,0xba,0xc2,0xc3,0xc4,0xc5,0xc6,0xc7,0xc8,0xc9,0xca,0xd2,0xd3,0xd4,0xd5,
0xd6,0xd7,0xd8,0xd9,0xda,0xe1,0xe2,0xe3,0xe4,0xe5,0xe6,0xe7,0xe8,0xe9,0xea,0xf1,
0xf2,0xf3,0xf4,0xf5,0xf6,0xf7,0xf8,0xf9,0xfa,0xff,0xc4,0x00,0x1f,0x01,0x00,0x03,
0x01,0x01,0x01,0x01,0x01,0x01,0x01,0x01,0x01,0x00,0x00,0x00,0x00,0x00,0x00,0x01,
0x02,0x03,0x04,0x05,0x06,0x07,0x08,0x09,0x0a,0x0b,0xff,0xc4,0x00,0xb5,0x11,0x00,
0x02,0x01,0x02,0x04,0x04,0x03,0x04,0x07,0x05,0x04,0x04,0x00,0x01,0x02,0x77,0x00,
0x01,0x02,0x03,0x11,0x04,0x05,0x21,0x31,0x06,0x12,0x41,0x51,0x07,0x61,0x71,0x13,
0x22,0x32,0x81,0x08,0x14,0x42,0x91,0xa1,0xb1,0xc1,0x09,0x23,0x33,0x52,0xf0,0x15,
0x62,0x72,0xd1,0x0a,0x16,0x24,0x34,0xe1,0x25,0xf1,0x17,0x18,0x19,0x1a,0x26,0x27,
0x28,0x29,0x2a,0x35,0x36,0x37,0x38,0x39,0x3a,0x43,0x44,0x45,0x46,0x47,0x48,0x49,
0x4a,0x53,0x54,0x55,0x56,0x57,0x58,0x59,0x5a,0x63,0x64,0x65,0x66,0x67,0x68,0x69,
0x6a,0x73,0x74,0x75,0x76,0x77,0x78,0x79,0x7a,0x82,0x83,0x84,0x85,0x86,0x87,0x88,
0x89,0x8a,0x92,0x93,0x94,0x95,0x96,0x97,0x98,0x99,0x9a,0xa2,0xa3,0xa4,0xa5,0xa6,
0xa7,0xa8,0xa9,0xaa,0xb2,0xb3,0xb4,0xb5,0xb6,0xb7,0xb8,0xb9,0xba,0xc2,0xc3,0xc4,
0xc5,0xc6,0xc7,0xc8,0xc9,0xca,0xd2,0xd3,0xd4,0xd5,0xd6,0xd7,0xd8,0xd9,0xda,0xe2,
0xe3,0xe4,0xe5,0xe6,0xe7,0xe8,0xe9,0xea,0xf2,0xf3,0xf4,0xf5,0xf6,0xf7,0xf8,0xf9,
0xfa,0xff,0xda,0x00,0x0c,0x03,0x01,0x00,0x02,0x11,0x03,0x11,0x00,0x3f,0x00,0x28,
0xa2,0x8a,0x00,0xff,0xd9,
};

static int fail(uint32_t error)
{
    last_error = error;
    return 0;
}

static int valid_user(int id)
{
    return id >= 0 && id < MAX_USERS && users[id].used;
}

/* Windows paths as the program writes them ("...\\name.jpg"): '\\' separates as '/' does. */
static char *local_path(const char *path)
{
    char *p = strdup(path ? path : ""), *c;
    for (c = p; p && *c; c++) if (*c == '\\') *c = '/';
    return p;
}

static int write_file(const char *path, const void *data, size_t len)
{
    char *p = local_path(path);
    FILE *f = p && *p ? fopen(p, "wb") : NULL;
    int ok = f && fwrite(data, 1, len, f) == len;
    if (f && fclose(f) != 0) ok = 0;
    free(p);
    return ok;
}

/* The camera's thread: each datagram is an alarm for the armed user of this camera. */
static void *receive(void *arg)
{
    listener_t *camera = arg;
    char *buffer = malloc(65536);
    while (buffer && !camera->socket.stop) {
        ssize_t n = camera_receive(&camera->socket, buffer, 65536);
        int i, id = -1, command;
        MSGCallBack_V31 callback;
        void *user;
        NET_DVR_ALARMER alarmer;
        if (n < 4) continue;
        pthread_mutex_lock(&lock);
        for (i = 0; i < MAX_USERS && id < 0; i++)
            if (users[i].used && users[i].armed && users[i].camera == camera) id = i;
        callback = message_callback;
        user = message_user;
        pthread_mutex_unlock(&lock);
        if (id < 0 || !callback) continue;
        memcpy(&command, buffer, 4);
        memset(&alarmer, 0, sizeof alarmer);
        alarmer.byUserIDValid = alarmer.byDeviceIPValid = alarmer.byLinkPortValid = 1;
        alarmer.lUserID = id;
        alarmer.wLinkPort = (uint16_t)camera->port;
        memcpy(alarmer.sDeviceIP, camera->ip, sizeof alarmer.sDeviceIP);
        callback(command, &alarmer, buffer + 4, (uint32_t)(n - 4), user);
    }
    free(buffer);
    return NULL;
}

/* The listener of ip:port, opened on its first login; NULL when the address is not this machine's. */
static listener_t *open_camera(const char *ip, int port)
{
    listener_t *camera;
    char service[16];
    for (camera = listeners; camera; camera = camera->next)
        if (camera->port == port && strcmp(camera->ip, ip) == 0) { camera->users++; return camera; }
    snprintf(service, sizeof service, "%d", port);
    camera = calloc(1, sizeof *camera);
    if (!camera) return NULL;
    strncpy(camera->ip, ip, sizeof camera->ip - 1);
    camera->port = port;
    camera->users = 1;
    if (camera_listen(&camera->socket, ip, service, receive, camera) < 0) { free(camera); return NULL; }
    camera->next = listeners;
    listeners = camera;
    return camera;
}

/* Called with the lock held: the listener when its last user has left (to be stopped), else NULL. */
static listener_t *release_camera(listener_t *camera)
{
    listener_t **link;
    if (--camera->users > 0) return NULL;
    for (link = &listeners; *link; link = &(*link)->next)
        if (*link == camera) { *link = camera->next; break; }
    return camera;
}

int NET_DVR_Init(void)
{
    return 1;
}

uint32_t NET_DVR_GetLastError(void)
{
    return last_error;
}

int NET_DVR_SetDVRMessageCallBack_V31(MSGCallBack_V31 fMessageCallBack, void *pUser)
{
    pthread_mutex_lock(&lock);
    message_callback = fMessageCallBack;
    message_user = pUser;
    pthread_mutex_unlock(&lock);
    return 1;
}

/* lpDeviceInfo (NET_DVR_DEVICEINFO_V30) is left as the caller gave it. */
int NET_DVR_Login_V30(const char *sDVRIP, int wDVRPort, const char *sUserName, const char *sPassword, void *lpDeviceInfo)
{
    int id;
    listener_t *camera;
    (void)sUserName; (void)sPassword; (void)lpDeviceInfo;
    if (!sDVRIP || !*sDVRIP || strlen(sDVRIP) >= sizeof users[0].ip) { fail(NET_DVR_PARAMETER_ERROR); return -1; }
    pthread_mutex_lock(&lock);
    for (id = 0; id < MAX_USERS && users[id].used; id++) ;
    camera = id < MAX_USERS ? open_camera(sDVRIP, wDVRPort) : NULL;
    if (camera) {
        memset(&users[id], 0, sizeof users[id]);
        users[id].used = 1;
        users[id].camera = camera;
        users[id].port = wDVRPort;
        strcpy(users[id].ip, sDVRIP);
    }
    pthread_mutex_unlock(&lock);
    if (!camera) { fail(id < MAX_USERS ? NET_DVR_NETWORK_FAIL_CONNECT : NET_DVR_MAX_NUM); return -1; }
    last_error = NET_DVR_NOERROR;
    return id;
}

int NET_DVR_Logout(int iUserID)
{
    int ok, i;
    listener_t *camera = NULL;
    pthread_mutex_lock(&lock);
    ok = valid_user(iUserID);
    if (ok) {
        for (i = 0; i < MAX_USERS; i++) if (play_user[i] == iUserID + 1) play_user[i] = 0;
        users[iUserID].used = 0;
        camera = release_camera(users[iUserID].camera);
    }
    pthread_mutex_unlock(&lock);
    if (camera && camera_close(&camera->socket)) free(camera);
    return ok || fail(NET_DVR_USERNOTEXIST);
}

/* The alarm channel's handle is the user id. */
int NET_DVR_SetupAlarmChan_V41(int lUserID, void *lpSetupParam)
{
    int ok;
    (void)lpSetupParam;
    pthread_mutex_lock(&lock);
    ok = valid_user(lUserID);
    if (ok) users[lUserID].armed = 1;
    pthread_mutex_unlock(&lock);
    if (!ok) { fail(NET_DVR_USERNOTEXIST); return -1; }
    return lUserID;
}

int NET_DVR_CloseAlarmChan_V30(int lAlarmHandle)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = valid_user(lAlarmHandle) && users[lAlarmHandle].armed;
    if (ok) users[lAlarmHandle].armed = 0;
    pthread_mutex_unlock(&lock);
    return ok || fail(NET_DVR_PARAMETER_ERROR);
}

/* lpJpegPara (NET_DVR_JPEGPARA: quality, size) does not change the placeholder picture. */
int NET_DVR_CaptureJPEGPicture(int lUserID, int lChannel, void *lpJpegPara, const char *sPicFileName)
{
    (void)lChannel; (void)lpJpegPara;
    if (!valid_user(lUserID)) return fail(NET_DVR_USERNOTEXIST);
    if (!write_file(sPicFileName, placeholder_jpeg, sizeof placeholder_jpeg)) return fail(NET_DVR_CREATEFILE_ERROR);
    return 1;
}

/* Real play draws nothing in the window and sends no stream to the callback; the handle is kept
   for the recording functions. */
int NET_DVR_RealPlay_V40(int iUserID, void *lpPreviewInfo, void *fRealDataCallBack_V30, void *pUser)
{
    int handle = -1, i;
    (void)lpPreviewInfo; (void)fRealDataCallBack_V30; (void)pUser;
    pthread_mutex_lock(&lock);
    if (valid_user(iUserID))
        for (i = 0; i < MAX_USERS && handle < 0; i++)
            if (!play_user[i]) { play_user[i] = iUserID + 1; handle = i; }
    pthread_mutex_unlock(&lock);
    if (handle < 0) fail(valid_user(iUserID) ? NET_DVR_MAX_NUM : NET_DVR_USERNOTEXIST);
    return handle;
}

int NET_DVR_StopRealPlay(int iRealHandle)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = iRealHandle >= 0 && iRealHandle < MAX_USERS && play_user[iRealHandle];
    if (ok) play_user[iRealHandle] = 0;
    pthread_mutex_unlock(&lock);
    return ok || fail(NET_DVR_PARAMETER_ERROR);
}

int NET_DVR_MakeKeyFrame(int lUserID, int lChannel)
{
    (void)lChannel;
    return valid_user(lUserID) || fail(NET_DVR_USERNOTEXIST);
}

/* The recording is a placeholder file written when it starts. */
int NET_DVR_SaveRealData(int lRealHandle, const char *sFileName)
{
    static const char recording[] = "stand-in camera recording\n";
    if (lRealHandle < 0 || lRealHandle >= MAX_USERS || !play_user[lRealHandle]) return fail(NET_DVR_PARAMETER_ERROR);
    if (!write_file(sFileName, recording, sizeof recording - 1)) return fail(NET_DVR_CREATEFILE_ERROR);
    return 1;
}

int NET_DVR_StopSaveRealData(int lRealHandle)
{
    if (lRealHandle < 0 || lRealHandle >= MAX_USERS || !play_user[lRealHandle]) return fail(NET_DVR_PARAMETER_ERROR);
    return 1;
}
