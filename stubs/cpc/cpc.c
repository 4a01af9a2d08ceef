/* Stand-in for the CPC device library of EMS CPC-USB adapters with its SWIG wrapper layer, the
   native libcpclibnet-cxx-swig.so behind cpclibnet's P/Invoke class: the constants that
   cpclibnet_cxx_swig reads, and the calls and struct fields that CPC_Channel and MessageFactory use.
   The channels CHAN00 to CHAN03 share one CAN bus; a channel is plugged while the device table
   devices.txt beside this library has its line "EMS CHANnn". Error codes are minus their index in
   BriveTor's CPCErrorHelper table; other constants take the CPC API header's values where known,
   else distinct ones. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define CONSTS \
  X(CPC_MSG_LEN, 11) X(CONTR_CAN_Message, 0x04) X(CONTR_Busload, 0x08) X(CONTR_CAN_State, 0x0C) \
  X(CONTR_SendAck, 0x10) X(CONTR_Filter, 0x14) X(CONTR_CmdQueue, 0x18) X(CONTR_BusError, 0x1C) \
  X(CONTR_CONT_OFF, 0) X(CONTR_CONT_ON, 1) X(CONTR_SING_ON, 2) X(DO_NOT_CONFIRM, 0) \
  X(DO_CONFIRM, 1) X(EVENT_READ, 1) X(EVENT_WRITE, 2) X(CPC_MSG_T_RESYNC, 0) X(CPC_MSG_T_CAN, 1) \
  X(CPC_MSG_T_BUSLOAD, 2) X(CPC_MSG_T_STRING, 3) X(CPC_MSG_T_CONTI, 4) X(CPC_MSG_T_MEM, 7) \
  X(CPC_MSG_T_RTR, 8) X(CPC_MSG_T_TXACK, 9) X(CPC_MSG_T_POWERUP, 10) X(CPC_MSG_T_CMD_NO, 11) \
  X(CPC_MSG_T_CAN_PRMS, 12) X(CPC_MSG_T_ABORTED, 13) X(CPC_MSG_T_CANSTATE, 14) \
  X(CPC_MSG_T_RESET, 15) X(CPC_MSG_T_XCAN, 16) X(CPC_MSG_T_XRTR, 17) X(CPC_MSG_T_INFO, 18) \
  X(CPC_MSG_T_CONTROL, 19) X(CPC_MSG_T_CONFIRM, 20) X(CPC_MSG_T_OVERRUN, 21) \
  X(CPC_MSG_T_KEEPALIVE, 22) X(CPC_MSG_T_CANERROR, 23) X(CPC_MSG_T_DISCONNECTED, 24) \
  X(CPC_MSG_T_ERR_COUNTER, 25) X(CPC_MSG_T_FIRMWARE, 100) X(CPC_CMD_T_CAN, 1) \
  X(CPC_CMD_T_CONTROL, 3) X(CPC_CMD_T_CAN_PRMS, 6) X(CPC_CMD_T_CLEARBUF, 8) \
  X(CPC_CMD_T_INQ_CAN_PARMS, 11) X(CPC_CMD_T_FILTER_PRMS, 12) X(CPC_CMD_T_RTR, 13) \
  X(CPC_CMD_T_CANSTATE, 14) X(CPC_CMD_T_XCAN, 15) X(CPC_CMD_T_XRTR, 16) X(CPC_CMD_T_RESET, 17) \
  X(CPC_CMD_T_INQ_INFO, 18) X(CPC_CMD_T_OPEN_CHAN, 19) X(CPC_CMD_T_CLOSE_CHAN, 20) \
  X(CPC_CMD_T_CNTBUF, 21) X(CPC_CMD_T_CAN_EXIT, 200) X(CPC_CMD_T_INQ_MSG_QUEUE_CNT, 201) \
  X(CPC_CMD_T_INQ_ERR_COUNTER, 25) X(CPC_CMD_T_CLEAR_MSG_QUEUE, 22) \
  X(CPC_CMD_T_CLEAR_CMD_QUEUE, 23) X(CPC_CMD_T_FIRMWARE, 100) X(CPC_CMD_T_USB_RESET, 101) \
  X(CPC_CMD_T_WAIT, 102) X(CPC_CMD_T_ABORT, 255) X(CPC_INFOMSG_T_UNKNOWN_SOURCE, 0) \
  X(CPC_INFOMSG_T_INTERFACE, 1) X(CPC_INFOMSG_T_DRIVER, 2) X(CPC_INFOMSG_T_LIBRARY, 3) \
  X(CPC_INFOMSG_T_UNKNOWN_TYPE, 0) X(CPC_INFOMSG_T_VERSION, 1) X(CPC_INFOMSG_T_SERIAL, 2) \
  X(PCA82C200, 1) X(SJA1000, 2) X(AN82527, 3) X(M16C_BASIC, 4) X(CPC_ERR_NO_FREE_CHANNEL, -1) \
  X(CPC_ERR_CHANNEL_ALREADY_OPEN, -2) X(CPC_ERR_CHANNEL_NOT_ACTIVE, -3) \
  X(CPC_ERR_NO_DRIVER_PRESENT, -4) X(CPC_ERR_NO_INIFILE_PRESENT, -5) \
  X(CPC_ERR_WRONG_PARAMETERS, -6) X(CPC_ERR_NO_INTERFACE_PRESENT, -7) \
  X(CPC_ERR_NO_MATCHING_CHANNEL, -8) X(CPC_ERR_NO_BUFFER_AVAILABLE, -9) \
  X(CPC_ERR_NO_INTERRUPT, -10) X(CPC_ERR_NO_MATCHING_INTERFACE, -11) X(CPC_ERR_NO_RESOURCES, -12) \
  X(CPC_ERR_SOCKET, -13) X(CPC_ERR_WRONG_CONTROLLER_TYPE, -14) X(CPC_ERR_NO_RESET_MODE, -15) \
  X(CPC_ERR_NO_CAN_ACCESS, -16) X(CPC_ERR_CAN_WRONG_ID, -20) X(CPC_ERR_CAN_WRONG_LENGTH, -21) \
  X(CPC_ERR_CAN_NO_TRANSMIT_BUF, -22) X(CPC_ERR_CAN_TRANSMIT_TIMEOUT, -23) \
  X(CPC_ERR_SERVICE_NOT_SUPPORTED, -30) X(CPC_ERR_IO_TRANSFER, -31) \
  X(CPC_ERR_TRANSMISSION_FAILED, -32) X(CPC_ERR_TRANSMISSION_TIMEOUT, -33) \
  X(CPC_ERR_OP_SYS_NOT_SUPPORTED, -35) X(CPC_ERR_UNKNOWN, -40) X(CPC_ERR_LOADING_DLL, -51) \
  X(CPC_ERR_ASSIGNING_FUNCTION, -52) X(CPC_ERR_DLL_INITIALIZATION, -53) \
  X(CPC_ERR_MISSING_LICFILE, -56) X(CPC_ERR_MISSING_LICENSE, -57) X(CPC_CAN_STATE_BUSOFF, 0x80) \
  X(CPC_CAN_STATE_ERROR, 0x40) X(CPC_CAN_STATE_MASK, 0xC0) X(CPC_OVR_GAP, 10) \
  X(CPC_OVR_EVENT_CAN, 1) X(CPC_OVR_EVENT_CANSTATE, 2) X(CPC_OVR_EVENT_BUSERROR, 4) \
  X(CPC_OVR_HW, 0x80) X(CPC_CAN_ECODE_ERRFRAME, 1) X(CPC_SECURE_TO_CPC, 1) X(CPC_SECURE_TO_PC, 2) \
  X(CPC_SECURE_SEND, 4) X(CPC_SECURE_TRANSMIT, 8)
#define X(name, value) name = value,
enum { CONSTS };
#undef X
#define X(name, value) int name##_get(void) { return name; }
CONSTS
#undef X

typedef struct { unsigned char btr0, btr1, mode, outp_contr; } CPC_SJA1000_PARAMS_T;
typedef union { CPC_SJA1000_PARAMS_T sja1000; } CPC_CAN_PARAMS_T_cc_params;
typedef struct { CPC_CAN_PARAMS_T_cc_params cc_params; } CPC_CAN_PARAMS_T;
typedef struct { CPC_CAN_PARAMS_T canparams; } CPC_INIT_PARAMS_T;
typedef struct { unsigned int id; unsigned char length, msg[8]; } CPC_CAN_MSG_T;
typedef struct { unsigned char ecc, rxerr, txerr; } CPC_SJA1000_CAN_ERROR_T;
typedef union { CPC_SJA1000_CAN_ERROR_T sja1000; } CPC_CAN_ERROR_T_cc_regs;
typedef struct { CPC_CAN_ERROR_T_cc_regs regs; } CPC_CAN_ERROR_T_cc;
typedef struct { CPC_CAN_ERROR_T_cc cc; } CPC_CAN_ERROR_T;
typedef struct { unsigned char ovr_event, count; } CPC_OVERRUN_T;
typedef union { CPC_CAN_MSG_T canmsg; unsigned char canstate; CPC_CAN_ERROR_T error; CPC_OVERRUN_T overrun; } CPC_MSG_T_msg;
typedef struct { unsigned char type; unsigned int ts_sec, ts_nsec; CPC_MSG_T_msg msg; } CPC_MSG_T;

/* the struct fields, through the wrappers' accessors: VIEW gives a pointer into the struct */
#define VIEW(T, f) void *T##_##f##_get(T *p) { return &p->f; }
#define GET(T, f, R) R T##_##f##_get(T *p) { return p->f; }
#define SET(T, f, R) void T##_##f##_set(T *p, R v) { p->f = v; }
VIEW(CPC_INIT_PARAMS_T, canparams) VIEW(CPC_CAN_PARAMS_T, cc_params) VIEW(CPC_CAN_PARAMS_T_cc_params, sja1000)
SET(CPC_SJA1000_PARAMS_T, btr0, unsigned char) SET(CPC_SJA1000_PARAMS_T, btr1, unsigned char)
SET(CPC_SJA1000_PARAMS_T, mode, unsigned char) SET(CPC_SJA1000_PARAMS_T, outp_contr, unsigned char)
SET(CPC_CAN_MSG_T, id, unsigned int) SET(CPC_CAN_MSG_T, length, unsigned char)
GET(CPC_CAN_MSG_T, id, unsigned int) GET(CPC_CAN_MSG_T, length, unsigned char) VIEW(CPC_CAN_MSG_T, msg)
GET(CPC_MSG_T, type, unsigned char) GET(CPC_MSG_T, ts_sec, unsigned int) GET(CPC_MSG_T, ts_nsec, unsigned int)
VIEW(CPC_MSG_T, msg) VIEW(CPC_MSG_T_msg, canmsg) GET(CPC_MSG_T_msg, canstate, unsigned char)
VIEW(CPC_MSG_T_msg, error) VIEW(CPC_CAN_ERROR_T, cc) VIEW(CPC_CAN_ERROR_T_cc, regs)
VIEW(CPC_CAN_ERROR_T_cc_regs, sja1000) GET(CPC_SJA1000_CAN_ERROR_T, ecc, unsigned char)
GET(CPC_SJA1000_CAN_ERROR_T, rxerr, unsigned char) GET(CPC_SJA1000_CAN_ERROR_T, txerr, unsigned char)
VIEW(CPC_MSG_T_msg, overrun) GET(CPC_OVERRUN_T, ovr_event, unsigned char) GET(CPC_OVERRUN_T, count, unsigned char)
CPC_CAN_MSG_T *new_CPC_CAN_MSG_T(void) { return calloc(1, sizeof(CPC_CAN_MSG_T)); }
void delete_CPC_CAN_MSG_T(CPC_CAN_MSG_T *p) { free(p); }
void CPC_CAN_MSG_T_msg_set(CPC_CAN_MSG_T *p, const unsigned char *v) { memcpy(p->msg, v, p->length < 8 ? p->length : 8); }

#define CHANS 4
#define QLEN 128 /* frames a receive queue holds; two more slots keep an overrun and a disconnect */
#define RING (QLEN + 2)
#define ACK_ECC 0xD9 /* SJA1000 error code capture: other error, on transmit, in the acknowledge slot */
enum { MESSAGES, STATES, BUSERRORS }; /* the reports Control switches */
typedef struct {
  int open, gone, rate, on[3], tec, state, head, n, ovr; /* ovr: slot of the unread overrun report, or -1 */
  CPC_INIT_PARAMS_T init;
  CPC_MSG_T q[RING], cur; /* cur: the message Handle handed out last */
} chan;
static chan ch[CHANS];
static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t queued = PTHREAD_COND_INITIALIZER;

static long long now_ms(void) {
  struct timespec t;
  clock_gettime(CLOCK_REALTIME, &t);
  return t.tv_sec * 1000LL + t.tv_nsec / 1000000;
}

static CPC_MSG_T make(int type) {
  CPC_MSG_T m = { .type = type };
  struct timespec t;
  clock_gettime(CLOCK_REALTIME, &t);
  m.ts_sec = t.tv_sec;
  m.ts_nsec = t.tv_nsec;
  return m;
}

/* queues m; when the queue is full it drops m and counts it, of source ovr, in one overrun report */
static void push(chan *c, CPC_MSG_T m, int ovr) {
  if (ovr && c->n >= QLEN) {
    if (c->ovr < 0) {
      c->ovr = (c->head + c->n++) % RING;
      m.type = CPC_MSG_T_OVERRUN;
      m.msg.overrun = (CPC_OVERRUN_T){ 0, 0 };
      c->q[c->ovr] = m;
    }
    CPC_OVERRUN_T *o = &c->q[c->ovr].msg.overrun;
    o->ovr_event |= ovr;
    if (o->count < CPC_OVR_HW - 1) o->count++;
  } else if (c->n < RING) c->q[(c->head + c->n++) % RING] = m;
  pthread_cond_broadcast(&queued);
}

static void report_state(chan *c) {
  CPC_MSG_T m = make(CPC_MSG_T_CANSTATE);
  m.msg.canstate = c->state;
  push(c, m, CPC_OVR_EVENT_CANSTATE);
}

static int index_of(const char *name) {
  char n[8];
  for (int i = 0; i < CHANS; i++) {
    snprintf(n, sizeof n, "CHAN%02d", i);
    if (!strcmp(name, n)) return i;
  }
  return -1;
}

/* reads the device table; an open channel found unplugged gets its disconnect; returns the plugged ones as bits */
static int read_table(void) {
  static char path[4096];
  char line[256], maker[64], name[64];
  int plugged = 0, i;
  if (!*path) {
    Dl_info d;
    dladdr((void *)read_table, &d);
    snprintf(path, sizeof path - 12, "%s", d.dli_fname);
    char *slash = strrchr(path, '/');
    strcpy(slash ? slash + 1 : path, "devices.txt");
  }
  FILE *f = fopen(path, "r");
  while (f && fgets(line, sizeof line, f)) {
    line[strcspn(line, "#")] = 0;
    if (sscanf(line, "%63s %63s", maker, name) == 2 && !strcmp(maker, "EMS") && (i = index_of(name)) >= 0) plugged |= 1 << i;
  }
  if (f) fclose(f);
  for (i = 0; i < CHANS; i++)
    if (ch[i].open && !ch[i].gone && !(plugged >> i & 1)) {
      ch[i].gone = 1;
      push(&ch[i], make(CPC_MSG_T_DISCONNECTED), 0);
    }
  return plugged;
}

static chan *get(int h) { return h >= 0 && h < CHANS && ch[h].open ? &ch[h] : NULL; }

int CPC_OpenChannel(const char *name) {
  int i = index_of(name), r = i;
  pthread_mutex_lock(&mu);
  int plugged = read_table();
  if (i < 0) r = CPC_ERR_NO_MATCHING_CHANNEL;
  else if (!(plugged >> i & 1)) r = CPC_ERR_NO_INTERFACE_PRESENT;
  else if (ch[i].open) r = CPC_ERR_CHANNEL_ALREADY_OPEN;
  else {
    memset(&ch[i], 0, offsetof(chan, cur));
    ch[i].open = 1;
    ch[i].rate = ch[i].ovr = -1;
  }
  pthread_mutex_unlock(&mu);
  return r;
}

int CPC_CloseChannel(int h) {
  pthread_mutex_lock(&mu);
  chan *c = get(h);
  if (c) c->open = 0;
  pthread_cond_broadcast(&queued);
  pthread_mutex_unlock(&mu);
  return c ? 0 : CPC_ERR_CHANNEL_NOT_ACTIVE;
}

CPC_INIT_PARAMS_T *CPC_GetInitParamsPtr(int h) {
  pthread_mutex_lock(&mu);
  chan *c = get(h);
  pthread_mutex_unlock(&mu);
  return c ? &c->init : NULL;
}

/* the btr0/btr1 written through CPC_GetInitParamsPtr become the channel's bitrate; a bit of fewer
   than the 8 time quanta CAN asks for (sync, TSEG1 + 1 and TSEG2 + 1 of btr1) is refused */
int CPC_CANInit(int h, unsigned char confirm) {
  pthread_mutex_lock(&mu);
  chan *c = get(h);
  unsigned char btr1 = c ? c->init.canparams.cc_params.sja1000.btr1 : 0;
  int r = !c ? CPC_ERR_CHANNEL_NOT_ACTIVE : 3 + (btr1 & 15) + (btr1 >> 4 & 7) < 8 ? CPC_ERR_WRONG_PARAMETERS : 0;
  if (!r) c->rate = c->init.canparams.cc_params.sja1000.btr0 << 8 | btr1;
  pthread_mutex_unlock(&mu);
  return r;
}

int CPC_Control(int h, unsigned short value) {
  int what = value & ~3, r = 0;
  int k = what == CONTR_CAN_Message ? MESSAGES : what == CONTR_CAN_State ? STATES : what == CONTR_BusError ? BUSERRORS : -1;
  pthread_mutex_lock(&mu);
  chan *c = get(h);
  if (!c) r = CPC_ERR_CHANNEL_NOT_ACTIVE;
  else if (k < 0) r = CPC_ERR_SERVICE_NOT_SUPPORTED;
  else if ((c->on[k] = (value & 3) == CONTR_CONT_ON) && k == STATES) report_state(c);
  pthread_mutex_unlock(&mu);
  return r;
}

/* waits up to timeout ms for a queued message: EVENT_READ when there is one, else 0 */
int CPC_WaitForEvent(int h, int timeout, unsigned char events) {
  long long end = now_ms() + timeout, now;
  int r;
  chan *c;
  pthread_mutex_lock(&mu);
  for (;;) {
    read_table();
    if (!(c = get(h))) r = CPC_ERR_CHANNEL_NOT_ACTIVE;
    else if (c->n) r = EVENT_READ;
    else if ((now = now_ms()) >= end) r = 0;
    else {
      long long until = now + 50 < end ? now + 50 : end; /* the table is read again at least every 50 ms */
      struct timespec t = { until / 1000, until % 1000 * 1000000 };
      pthread_cond_timedwait(&queued, &mu, &t);
      continue;
    }
    break;
  }
  pthread_mutex_unlock(&mu);
  return r;
}

/* the next queued message, valid until the next CPC_Handle on this channel, or NULL */
CPC_MSG_T *CPC_Handle(int h) {
  CPC_MSG_T *m = NULL;
  pthread_mutex_lock(&mu);
  chan *c = get(h);
  if (c && c->n) {
    c->cur = c->q[c->head];
    if (c->head == c->ovr) c->ovr = -1;
    c->head = (c->head + 1) % RING;
    c->n--;
    m = &c->cur;
  }
  pthread_mutex_unlock(&mu);
  return m;
}

/* puts a frame on the bus: every other open, plugged channel at the sender's bitrate with frame
   delivery on takes it; when none does, the sender gets an acknowledge error */
static int send_frame(int h, CPC_CAN_MSG_T *frame, int type, unsigned int max_id) {
  int r = 0, taken = 0;
  pthread_mutex_lock(&mu);
  read_table();
  chan *c = get(h);
  if (!c) r = CPC_ERR_CHANNEL_NOT_ACTIVE;
  else if (c->gone) r = CPC_ERR_NO_INTERFACE_PRESENT;
  else if (frame->id > max_id) r = CPC_ERR_CAN_WRONG_ID;
  else if (frame->length > 8) r = CPC_ERR_CAN_WRONG_LENGTH;
  else {
    CPC_MSG_T m = make(type);
    m.msg.canmsg = *frame;
    for (int i = 0; i < CHANS; i++)
      if (&ch[i] != c && ch[i].open && !ch[i].gone && ch[i].on[MESSAGES] && c->rate >= 0 && ch[i].rate == c->rate) {
        push(&ch[i], m, CPC_OVR_EVENT_CAN);
        taken = 1;
      }
    if (!taken) {
      int old = c->state;
      if (c->tec < 256) c->tec += 8;
      c->state = c->tec >= 256 ? CPC_CAN_STATE_BUSOFF | CPC_CAN_STATE_ERROR : c->tec >= 96 ? CPC_CAN_STATE_ERROR : 0;
      if (c->on[BUSERRORS]) {
        CPC_MSG_T e = make(CPC_MSG_T_CANERROR);
        e.msg.error.cc.regs.sja1000 = (CPC_SJA1000_CAN_ERROR_T){ ACK_ECC, 0, c->tec > 255 ? 255 : c->tec };
        push(c, e, CPC_OVR_EVENT_BUSERROR);
      }
      if (c->state != old && c->on[STATES]) report_state(c);
    }
  }
  pthread_mutex_unlock(&mu);
  return r;
}

int CPC_SendMsg(int h, unsigned char confirm, CPC_CAN_MSG_T *m) { return send_frame(h, m, CPC_MSG_T_CAN, 0x7FF); }
int CPC_SendXMsg(int h, unsigned char confirm, CPC_CAN_MSG_T *m) { return send_frame(h, m, CPC_MSG_T_XCAN, 0x1FFFFFFF); }
int CPC_SendRTR(int h, unsigned char confirm, CPC_CAN_MSG_T *m) { return send_frame(h, m, CPC_MSG_T_RTR, 0x7FF); }
int CPC_SendXRTR(int h, unsigned char confirm, CPC_CAN_MSG_T *m) { return send_frame(h, m, CPC_MSG_T_XRTR, 0x1FFFFFFF); }
