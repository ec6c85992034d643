/* Stand-in for the ICE plate-recognition camera SDK ice_ipcsdk.dll (华夏智信; a camera: a device),
   for Mono on Linux (mapped in Weighing.exe.config): only the ICE_IPCSDK_* functions that Main and
   the forms it opens call. A device opens for an address of this machine: the IP of the NetPort
   row, "host" or "host:port" (port 8117 when none is given), which the stand-in listens on over
   UDP. A datagram there is a plate, "number\tcolor" in UTF-8, as stubs/PlateSender sends it: the
   plate callback of the first device open at that address that has one (SetPlateCallback, or
   OpenPreview's) is called with it, without pictures. IO and serial callbacks are never called;
   alarm outputs and serial pass-through are accepted; a preview draws nothing. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "../CameraUdp/camera_udp.h"

#define ICE_DEFAULT_PORT "8117"

typedef void (*ICE_IPCSDK_OnPlate)(void *pvParam, const char *pcIP, const char *pcNumber, const char *pcColor,
                                   char *pcPicData, uint32_t u32PicLen, char *pcCloseUpPicData, uint32_t u32CloseUpPicLen,
                                   int16_t nSpeed, int16_t nVehicleType, int16_t nReserved1, int16_t nReserved2,
                                   float fPlateConfidence, uint32_t u32VehicleColor, uint32_t u32PlateType,
                                   uint32_t u32VehicleDir, uint32_t u32AlarmType, uint32_t u32SerialNum,
                                   uint32_t uCapTime, uint32_t u32ResultHigh, uint32_t u32ResultLow);

/* A camera address with its UDP socket and thread, shared by the devices open at it. */
typedef struct camera { char address[128]; int devices; uint32_t serial; camera_socket_t socket; struct camera *next; } camera_t;
typedef struct device { camera_t *camera; ICE_IPCSDK_OnPlate on_plate; void *plate_param; struct device *next; } device_t;

static camera_t *cameras;
static device_t *devices;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static void *receive(void *arg)
{
    camera_t *camera = arg;
    char buffer[1024], *color;
    while (!camera->socket.stop) {
        ssize_t n = camera_receive(&camera->socket, buffer, sizeof buffer - 1);
        device_t *device;
        ICE_IPCSDK_OnPlate on_plate = NULL;
        void *param = NULL;
        if (n <= 0) continue;
        buffer[n] = 0;
        color = strchr(buffer, '\t');
        if (color) *color++ = 0;
        pthread_mutex_lock(&lock);
        for (device = devices; device && !on_plate; device = device->next)
            if (device->camera == camera && device->on_plate) { on_plate = device->on_plate; param = device->plate_param; }
        pthread_mutex_unlock(&lock);
        if (on_plate)
            on_plate(param, camera->address, buffer, color ? color : "", NULL, 0, NULL, 0, 0, 0, 0, 0, 1.0f,
                     0, 0, 0, 0, ++camera->serial, 0, 0, 0);
    }
    return NULL;
}

/* Called with the lock held: the camera at address, opened on first use; NULL if not this machine's. */
static camera_t *open_camera(const char *address)
{
    camera_t *camera;
    char host[128], *port;
    for (camera = cameras; camera; camera = camera->next)
        if (strcmp(camera->address, address) == 0) { camera->devices++; return camera; }
    if (strlen(address) >= sizeof host) return NULL;
    strcpy(host, address);
    port = strchr(host, ':');
    if (port) *port++ = 0;
    camera = calloc(1, sizeof *camera);
    if (!camera) return NULL;
    strcpy(camera->address, address);
    camera->devices = 1;
    if (camera_listen(&camera->socket, host, port ? port : ICE_DEFAULT_PORT, receive, camera) < 0) { free(camera); return NULL; }
    camera->next = cameras;
    cameras = camera;
    return camera;
}

static void *open_device(const char *pcIP, ICE_IPCSDK_OnPlate on_plate, void *plate_param)
{
    device_t *device = calloc(1, sizeof *device);
    if (!device || !pcIP) { free(device); return NULL; }
    pthread_mutex_lock(&lock);
    device->camera = open_camera(pcIP);
    if (device->camera) {
        device->on_plate = on_plate;
        device->plate_param = plate_param;
        device->next = devices;
        devices = device;
    }
    pthread_mutex_unlock(&lock);
    if (!device->camera) { free(device); return NULL; }
    return device;
}

void *ICE_IPCSDK_OpenDevice(const char *pcIP)
{
    return open_device(pcIP, NULL, NULL);
}

void *ICE_IPCSDK_OpenPreview(const char *pcIP, uint8_t u8OverTCP, uint8_t u8MainStream, uint32_t hWnd,
                             ICE_IPCSDK_OnPlate pfOnPlate, void *pvPlateParam)
{
    (void)u8OverTCP; (void)u8MainStream; (void)hWnd;
    return open_device(pcIP, pfOnPlate, pvPlateParam);
}

void ICE_IPCSDK_Close(void *hSDK)
{
    device_t **link;
    camera_t *camera = NULL, **clink;
    pthread_mutex_lock(&lock);
    for (link = &devices; *link; link = &(*link)->next)
        if (*link == hSDK) {
            device_t *device = *link;
            *link = device->next;
            if (--device->camera->devices == 0) {
                camera = device->camera;
                for (clink = &cameras; *clink; clink = &(*clink)->next)
                    if (*clink == camera) { *clink = camera->next; break; }
            }
            free(device);
            break;
        }
    pthread_mutex_unlock(&lock);
    if (camera && camera_close(&camera->socket)) free(camera);
}

void ICE_IPCSDK_SetPlateCallback(void *hSDK, ICE_IPCSDK_OnPlate pfOnPlate, void *pvParam)
{
    device_t *device;
    pthread_mutex_lock(&lock);
    for (device = devices; device; device = device->next)
        if (device == hSDK) { device->on_plate = pfOnPlate; device->plate_param = pvParam; }
    pthread_mutex_unlock(&lock);
}

/* The camera's IO and serial lines send nothing: their callbacks are never called. */
void ICE_IPCSDK_SetIOEventCallBack(void *hSDK, void *pfOnIOEvent, void *pvParam)
{
    (void)hSDK; (void)pfOnIOEvent; (void)pvParam;
}

void ICE_IPCSDK_SetSerialPortCallBack(void *hSDK, void *pfOnSerialPort, void *pvParam)
{
    (void)hSDK; (void)pfOnSerialPort; (void)pvParam;
}

void ICE_IPCSDK_SetSerialPortCallBack_RS232(void *hSDK, void *pfOnSerialPort, void *pvParam)
{
    (void)hSDK; (void)pfOnSerialPort; (void)pvParam;
}

/* 1 on success, as the SDK's uint results. */
uint32_t ICE_IPCSDK_ControlAlarmOut(void *hSDK, uint32_t u32Index)
{
    (void)u32Index;
    return hSDK != NULL;
}

uint32_t ICE_IPCSDK_TransSerialPort(void *hSDK, const uint8_t *pcData, uint32_t u32Len)
{
    (void)pcData; (void)u32Len;
    return hSDK != NULL;
}

uint32_t ICE_IPCSDK_TransSerialPort_RS232(void *hSDK, const uint8_t *pcData, uint32_t u32Len)
{
    (void)pcData; (void)u32Len;
    return hSDK != NULL;
}
