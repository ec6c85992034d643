/* Shared by the camera SDK stand-ins stubs/HCNetSDK and stubs/ipcsdk (included by both, no library
   of its own): the UDP socket on which a stand-in camera receives what stubs/PlateSender sends,
   and the thread that reads it. */
#include <errno.h>
#include <poll.h>
#include <pthread.h>
#include <string.h>
#include <unistd.h>
#include <netdb.h>
#include <sys/socket.h>

typedef struct { int fd, stop; pthread_t thread; } camera_socket_t;

/* Binds the socket to host:port of this machine and starts reader(arg) on it. Returns 1 when it
   listens; 0 when another program holds the port (the camera is there, what is sent to it does
   not reach this one: fd is -1, no thread); -1 when the address is not this machine's. */
static int camera_listen(camera_socket_t *s, const char *host, const char *port, void *(*reader)(void *), void *arg)
{
    struct addrinfo hints, *ai = NULL;
    int ret = 1;
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_INET;
    hints.ai_socktype = SOCK_DGRAM;
    s->stop = 0;
    if (getaddrinfo(host, port, &hints, &ai) != 0) return -1;
    s->fd = socket(AF_INET, SOCK_DGRAM, 0);
    if (s->fd >= 0 && bind(s->fd, ai->ai_addr, ai->ai_addrlen) != 0) {
        ret = errno == EADDRINUSE ? 0 : -1;
        close(s->fd);
        s->fd = -1;
    } else if (s->fd < 0 || pthread_create(&s->thread, NULL, reader, arg) != 0) {
        if (s->fd >= 0) close(s->fd);
        s->fd = -1;
        ret = -1;
    }
    freeaddrinfo(ai);
    return ret;
}

/* In the reader: waits up to 200 ms for a datagram; its length, or -1 when none came. */
static ssize_t camera_receive(camera_socket_t *s, char *buffer, size_t size)
{
    struct pollfd pfd = {s->fd, POLLIN, 0};
    if (poll(&pfd, 1, 200) <= 0) return -1;
    return recv(s->fd, buffer, size, 0);
}

/* Ends the reader (at its next wait) and the socket. Returns 1 when the caller may free the
   camera, 0 when the caller is the reader itself (the camera then stays allocated). */
static int camera_close(camera_socket_t *s)
{
    s->stop = 1;
    if (s->fd < 0) return 1;
    if (pthread_equal(s->thread, pthread_self())) {
        pthread_detach(s->thread);
        close(s->fd);
        return 0;
    }
    pthread_join(s->thread, NULL);
    close(s->fd);
    return 1;
}
