/* Stand-in for the ListenVision LED control-card library lv_led.dll (a device), for Mono on Linux
   (mapped in Weighing.exe.config): only the LV_* functions that LedDll declares. A program keeps
   what the caller builds (screen size, areas, texts, clock) as lines of text; LV_Send connects over
   TCP to the card's address (IpStr, "host" or "host:port", port 5005 when none is given), writes
   the lines and reads the screen's answer. The screen stand-in is DeviceServer.LedScreen.
   Wire format, one UTF-8 line each, fields separated by tabs, texts with \\, \n, \r, \t escaped:
     SCREEN w h color | PROGRAM no time loops | AREA prog area left top width height
     TEXT prog area fontsize color text | CLOCK prog area left top width height fontsize flags | END
   and the screen answers "OK" (anything else, or nothing, is an error).
   Return codes (read by LedDll.LS_GetError): 0 success, otherwise the LV_ERR_* values below. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <unistd.h>
#include <netdb.h>
#include <sys/socket.h>
#include <sys/time.h>

#define LV_ERR_HANDLE -1   /* no program with this handle */
#define LV_ERR_MEMORY -2   /* out of memory */
#define LV_ERR_ADDRESS -3  /* the card's address does not resolve */
#define LV_ERR_CONNECT -4  /* the card does not accept the connection */
#define LV_ERR_SEND -5     /* the program could not be written */
#define LV_ERR_ANSWER -6   /* the card did not answer OK */
#define LV_DEFAULT_PORT "5005"
#define MAX_PROGRAMS 64

typedef struct { int LEDType, SendType; uint16_t IpStr[16]; int Commport, Baud, LedNumber; uint16_t OutputDir[260]; } COMMUNICATIONINFO;
typedef struct { int left, top, width, height; } AREARECT;
typedef struct { uint16_t FontName[32]; int FontSize, FontColor, FontBold; } FONTPROP;
typedef struct { int InStyle, DelayTime, Speed; } PLAYPROP;
typedef struct {
    uint16_t ShowStr[128]; FONTPROP ShowStrFont;
    int TimeLagType, HourNum, MiniteNum, DateFormat, DateColor, WeekFormat, WeekColor, TimeFormat, TimeColor;
    int IsShowYear, IsShowWeek, IsShowMonth, IsShowDay, IsShowHour, IsShowMinute, IsShowSecond, IsMutleLineShow;
} DIGITALCLOCKAREAINFO;

typedef struct { char *text; size_t len, cap; } program_t;

static program_t *programs[MAX_PROGRAMS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static const uint16_t empty[1] = {0};

static int append(program_t *p, const char *s)
{
    size_t n = strlen(s);
    if (p->len + n + 1 > p->cap) {
        size_t cap = (p->len + n + 1) * 2;
        char *t = realloc(p->text, cap);
        if (!t) return LV_ERR_MEMORY;
        p->text = t;
        p->cap = cap;
    }
    memcpy(p->text + p->len, s, n + 1);
    p->len += n;
    return 0;
}

/* UTF-16 (as Mono marshals CharSet.Unicode) to UTF-8, at most max UTF-16 units; escaped for a line. */
static char *utf8(const uint16_t *w, size_t max, int escape)
{
    size_t n = 0, i, o = 0;
    char *s;
    while (n < max && w[n]) n++;
    s = malloc(n * 6 + 1);
    if (!s) return NULL;
    for (i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (escape && (c == '\\' || c == '\n' || c == '\r' || c == '\t')) {
            s[o++] = '\\';
            s[o++] = c == '\\' ? '\\' : c == '\n' ? 'n' : c == '\r' ? 'r' : 't';
        } else if (c < 0x80) s[o++] = (char)c;
        else if (c < 0x800) { s[o++] = 0xC0 | (c >> 6); s[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { s[o++] = 0xE0 | (c >> 12); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
        else { s[o++] = 0xF0 | (c >> 18); s[o++] = 0x80 | ((c >> 12) & 0x3F); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
    }
    s[o] = 0;
    return s;
}

/* Appends a formatted line to the program of handle h. */
static int add_line(int64_t h, const char *line)
{
    int ret;
    pthread_mutex_lock(&lock);
    if (h < 1 || h > MAX_PROGRAMS || !programs[h - 1]) ret = LV_ERR_HANDLE;
    else ret = append(programs[h - 1], line);
    pthread_mutex_unlock(&lock);
    return ret;
}

int LV_CreateProgram(int LedWidth, int LedHeight, int ColorType)
{
    char line[96];
    int i;
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_PROGRAMS && programs[i]; i++) ;
    if (i == MAX_PROGRAMS || !(programs[i] = calloc(1, sizeof(program_t)))) i = -1;
    pthread_mutex_unlock(&lock);
    if (i < 0) return 0;
    snprintf(line, sizeof line, "SCREEN\t%d\t%d\t%d\n", LedWidth, LedHeight, ColorType);
    add_line(i + 1, line);
    return i + 1;
}

int LV_AddProgram(int64_t hProgram, int ProgramNo, int ProgramTime, int LoopCount)
{
    char line[96];
    snprintf(line, sizeof line, "PROGRAM\t%d\t%d\t%d\n", ProgramNo, ProgramTime, LoopCount);
    return add_line(hProgram, line);
}

int LV_AddImageTextArea(int64_t hProgram, int ProgramNo, int AreaNo, AREARECT *pAreaRect, int nLayout)
{
    char line[128];
    (void)nLayout;
    snprintf(line, sizeof line, "AREA\t%d\t%d\t%d\t%d\t%d\t%d\n", ProgramNo, AreaNo,
             pAreaRect->left, pAreaRect->top, pAreaRect->width, pAreaRect->height);
    return add_line(hProgram, line);
}

int LV_AddMultiLineTextToImageTextArea(int64_t hProgram, int ProgramNo, int AreaNo, int AddType, const uint16_t *AddStr,
                                       FONTPROP *pFontProp, PLAYPROP *pPlayProp, int nAlignment, int IsVCenter)
{
    char *text = utf8(AddStr ? AddStr : empty, (size_t)-1, 1), *line;
    int ret;
    (void)AddType; (void)pPlayProp; (void)nAlignment; (void)IsVCenter;
    if (!text) return LV_ERR_MEMORY;
    line = malloc(strlen(text) + 96);
    if (!line) { free(text); return LV_ERR_MEMORY; }
    sprintf(line, "TEXT\t%d\t%d\t%d\t%d\t%s\n", ProgramNo, AreaNo, pFontProp->FontSize, pFontProp->FontColor, text);
    ret = add_line(hProgram, line);
    free(line);
    free(text);
    return ret;
}

int LV_AddDigitalClockArea(int64_t hProgram, int ProgramNo, int AreaNo, AREARECT *pAreaRect, DIGITALCLOCKAREAINFO *c)
{
    char line[160];
    /* Flags: year, month, day, multi-line, hour, minute, second, as 0/1 digits in that order. */
    snprintf(line, sizeof line, "CLOCK\t%d\t%d\t%d\t%d\t%d\t%d\t%d\t%d%d%d%d%d%d%d\n", ProgramNo, AreaNo,
             pAreaRect->left, pAreaRect->top, pAreaRect->width, pAreaRect->height, c->ShowStrFont.FontSize,
             c->IsShowYear, c->IsShowMonth, c->IsShowDay, c->IsMutleLineShow, c->IsShowHour, c->IsShowMinute, c->IsShowSecond);
    return add_line(hProgram, line);
}

int LV_Send(COMMUNICATIONINFO *pCommunicationInfo, int64_t hProgram)
{
    char *address = utf8(pCommunicationInfo->IpStr, 16, 0), *port, *text = NULL, answer[8] = {0};
    struct addrinfo hints, *ai = NULL;
    struct timeval timeout = {5, 0};
    int fd = -1, ret = 0;
    size_t len = 0, off = 0;
    ssize_t n;

    if (!address) return LV_ERR_MEMORY;
    pthread_mutex_lock(&lock);
    if (hProgram < 1 || hProgram > MAX_PROGRAMS || !programs[hProgram - 1]) ret = LV_ERR_HANDLE;
    else if (!(text = malloc(programs[hProgram - 1]->len + 5))) ret = LV_ERR_MEMORY;
    else {
        memcpy(text, programs[hProgram - 1]->text, programs[hProgram - 1]->len);
        strcpy(text + programs[hProgram - 1]->len, "END\n");
        len = programs[hProgram - 1]->len + 4;
    }
    pthread_mutex_unlock(&lock);

    port = strchr(address, ':');
    if (port) *port++ = 0;
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_INET;
    hints.ai_socktype = SOCK_STREAM;
    if (!ret && getaddrinfo(address, port ? port : LV_DEFAULT_PORT, &hints, &ai) != 0) ret = LV_ERR_ADDRESS;
    if (!ret && ((fd = socket(AF_INET, SOCK_STREAM, 0)) < 0 || connect(fd, ai->ai_addr, ai->ai_addrlen) != 0)) ret = LV_ERR_CONNECT;
    if (!ret) {
        setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &timeout, sizeof timeout);
        while (off < len && (n = send(fd, text + off, len - off, MSG_NOSIGNAL)) > 0) off += (size_t)n;
        if (off < len) ret = LV_ERR_SEND;
    }
    if (!ret && (recv(fd, answer, 2, MSG_WAITALL) != 2 || strncmp(answer, "OK", 2) != 0)) ret = LV_ERR_ANSWER;
    if (fd >= 0) close(fd);
    if (ai) freeaddrinfo(ai);
    free(text);
    free(address);
    return ret;
}

void LV_DeleteProgram(int64_t hProgram)
{
    pthread_mutex_lock(&lock);
    if (hProgram >= 1 && hProgram <= MAX_PROGRAMS && programs[hProgram - 1]) {
        free(programs[hProgram - 1]->text);
        free(programs[hProgram - 1]);
        programs[hProgram - 1] = NULL;
    }
    pthread_mutex_unlock(&lock);
}
