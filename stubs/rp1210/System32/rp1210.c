/* Stand-in for an RP1210 vendor driver, System32\STUB1210.dll of the stand-in Windows folder
   (stubs/rp1210, described by STUB1210.ini): the RP1210 API functions that RP1210Adapter calls, on
   one device (DeviceID 1) whose two CAN channels share one bus. Error codes and command numbers
   follow the RP1210 document; the API's C long parameters are 32-bit. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define ERRORS X(ERR_INVALID_CLIENT_ID, 129) X(ERR_CLIENT_AREA_FULL, 131) X(ERR_INVALID_DEVICE, 134) \
    X(ERR_INVALID_PROTOCOL, 136) X(ERR_MESSAGE_TOO_LONG, 141) X(ERR_COMMAND_NOT_SUPPORTED, 143) \
    X(ERR_CLIENT_DISCONNECTED, 148) X(ERR_INVALID_PORT_PARAM, 208)
#define X(name, code) name = code,
enum { ERRORS ERR_CODE_NOT_FOUND = 154 };
#undef X
enum { SET_FILTER_STATES_TO_PASS_CMD = 3, SET_ECHO_TRANSMITTED_CMD = 16 };
enum { CAN, J1939, ISO15765, PROTOCOLS };
#define DEVICE_ID 1
#define TIME_STAMP_WEIGHT 1000 /* microseconds per tick, as TimeStampWeight in STUB1210.ini */
#define MAX_CLIENTS 16

typedef struct msg { struct msg *next; int len; unsigned char d[]; } msg;
/* gen counts disconnects, so a read blocked on a slot knows its client is gone */
static struct client { int used, gen, protocol, rate, echo, pass; msg *head, *tail; } clients[MAX_CLIENTS];
static const char *protocols[PROTOCOLS] = { "CAN", "J1939", "ISO15765" };
static pthread_mutex_t mutex = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t arrived = PTHREAD_COND_INITIALIZER;
static struct timespec start;

static struct client *find(short id)
{
    return id >= 0 && id < MAX_CLIENTS && clients[id].used ? &clients[id] : NULL;
}

/* protocol: "<protocol>:Baud=<125|250|500|Auto>[,Channel=<1|2>]"; Auto takes the rate of the bus */
short RP1210_ClientConnect(void *hwnd, short device, const char *protocol, int txBufferSize, int rcvBufferSize, short isAppPacketizing)
{
    const char *p = strchr(protocol, ':');
    size_t length = p ? (size_t)(p - protocol) : strlen(protocol);
    int kind, rate = 0, channel, n = 0, id, i;
    if (device != DEVICE_ID)
        return ERR_INVALID_DEVICE;
    for (kind = 0; kind < PROTOCOLS && (strlen(protocols[kind]) != length || strncmp(protocols[kind], protocol, length)); kind++);
    if (kind == PROTOCOLS)
        return ERR_INVALID_PROTOCOL;
    if (p && !strncmp(p, ":Baud=Auto", 10))
        p += 10;
    else if (p && sscanf(p, ":Baud=%d%n", &rate, &n) == 1 && (rate == 125 || rate == 250 || rate == 500))
        p += n;
    else
        return ERR_INVALID_PORT_PARAM;
    if (*p && (sscanf(p, ",Channel=%d%n", &channel, &n) != 1 || p[n] || channel < 1 || channel > 2))
        return ERR_INVALID_PORT_PARAM;
    pthread_mutex_lock(&mutex);
    if (!start.tv_sec)
        clock_gettime(CLOCK_MONOTONIC, &start);
    for (i = 0; i < MAX_CLIENTS && !rate; i++)
        if (clients[i].used)
            rate = clients[i].rate;
    for (id = 0; id < MAX_CLIENTS && clients[id].used; id++);
    if (id < MAX_CLIENTS)
    {
        struct client *c = &clients[id];
        c->used = 1, c->protocol = kind, c->rate = rate ? rate : 500, c->echo = c->pass = 0;
        c->head = NULL;
    }
    pthread_mutex_unlock(&mutex);
    return id < MAX_CLIENTS ? id : ERR_CLIENT_AREA_FULL;
}

/* Queues the message, behind a 4-byte big-endian timestamp, for the other clients of the same
   protocol and rate whose filters pass; for CAN and J1939 an echo byte follows the timestamp where
   echo is on (1 for the sender's own message, which comes back to it then), for ISO15765 the
   indication byte 0. */
short RP1210_SendMessage(short id, const unsigned char *message, short size, short notifyStatusOnTx, short blockOnSend)
{
    struct client *c;
    struct timespec now;
    uint32_t ticks;
    int i;
    pthread_mutex_lock(&mutex);
    if (!(c = find(id)))
    {
        pthread_mutex_unlock(&mutex);
        return ERR_INVALID_CLIENT_ID;
    }
    clock_gettime(CLOCK_MONOTONIC, &now);
    ticks = (uint32_t)(((now.tv_sec - start.tv_sec) * 1000000LL + (now.tv_nsec - start.tv_nsec) / 1000) / TIME_STAMP_WEIGHT);
    for (i = 0; i < MAX_CLIENTS; i++)
    {
        struct client *r = &clients[i];
        int own = r == c, extra = r->protocol == ISO15765 || r->echo;
        msg *m;
        if (!r->used || !r->pass || r->protocol != c->protocol || r->rate != c->rate || (own && (c->protocol == ISO15765 || !c->echo)))
            continue;
        m = malloc(sizeof(msg) + 5 + size);
        m->next = NULL, m->len = 4 + extra + size;
        m->d[0] = ticks >> 24, m->d[1] = ticks >> 16, m->d[2] = ticks >> 8, m->d[3] = ticks, m->d[4] = own;
        memcpy(m->d + 4 + extra, message, size);
        if (r->head)
            r->tail->next = m;
        else
            r->head = m;
        r->tail = m;
    }
    pthread_cond_broadcast(&arrived);
    pthread_mutex_unlock(&mutex);
    return 0;
}

/* Answers the length of the next message, 0 when none is there and blockOnRead is 0, or a
   negative error code; blocking, it waits for a message or the client's disconnect. */
short RP1210_ReadMessage(short id, unsigned char *buffer, short size, short blockOnRead)
{
    struct client *c;
    msg *m;
    int gen, n = 0;
    pthread_mutex_lock(&mutex);
    if (!(c = find(id)))
    {
        pthread_mutex_unlock(&mutex);
        return -ERR_INVALID_CLIENT_ID;
    }
    for (gen = c->gen; blockOnRead && c->gen == gen && !c->head;)
        pthread_cond_wait(&arrived, &mutex);
    if (c->gen != gen)
        n = -ERR_CLIENT_DISCONNECTED;
    else if ((m = c->head))
    {
        c->head = m->next;
        n = m->len <= size ? m->len : -ERR_MESSAGE_TOO_LONG;
        if (n > 0)
            memcpy(buffer, m->d, n);
        free(m);
    }
    pthread_mutex_unlock(&mutex);
    return n;
}

short RP1210_SendCommand(short command, short id, const unsigned char *data, short size)
{
    struct client *c;
    short ret = 0;
    pthread_mutex_lock(&mutex);
    if (!(c = find(id)))
        ret = ERR_INVALID_CLIENT_ID;
    else if (command == SET_FILTER_STATES_TO_PASS_CMD)
        c->pass = 1;
    else if (command == SET_ECHO_TRANSMITTED_CMD)
        c->echo = size > 0 && data[0] == 1;
    else
        ret = ERR_COMMAND_NOT_SUPPORTED;
    pthread_mutex_unlock(&mutex);
    return ret;
}

/* Frees the client, drops its queue and wakes its blocked read. */
short RP1210_ClientDisconnect(short id)
{
    struct client *c;
    msg *m;
    pthread_mutex_lock(&mutex);
    if (!(c = find(id)))
    {
        pthread_mutex_unlock(&mutex);
        return ERR_INVALID_CLIENT_ID;
    }
    while ((m = c->head))
        c->head = m->next, free(m);
    c->used = 0, c->gen++;
    pthread_cond_broadcast(&arrived);
    pthread_mutex_unlock(&mutex);
    return 0;
}

/* Writes the name of a code this driver answers with into the 80-character buffer. */
short RP1210_GetErrorMessage(short code, char *description)
{
#define X(name, code) { code, #name },
    static const struct { short code; const char *name; } names[] = { ERRORS };
#undef X
    size_t i;
    for (i = 0; i < sizeof names / sizeof names[0]; i++)
        if (names[i].code == code)
            return strcpy(description, names[i].name), 0;
    return ERR_CODE_NOT_FOUND;
}
