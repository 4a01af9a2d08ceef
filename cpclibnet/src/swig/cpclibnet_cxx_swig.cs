/*
 * Exposes the native CPC CAN library to .NET as a single static class, in which every method
 * passes its arguments to the matching entry point on cpclibnet_cxx_swigPINVOKE. Integer results
 * come back unchanged, so callers must check them, for example against the CPC_ERR_* fields.
 * CPC_GetInfo copies a returned native string and then frees it, and three methods wrap a returned
 * native pointer in a managed object or give null. Every method except CPC_OpenChannel takes an
 * int handle as its first argument. The named values at the end are read from the native library
 * when the class is initialised, not fixed when this code is compiled.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// No instance state is kept here, so a maintainer changing a method changes only how one native
/// call is marshalled; ordering and channel state live entirely on the native side.
/// </summary>
public class cpclibnet_cxx_swig {
  /// <summary>
  /// The channel name goes to the native call as given and the int it returns is passed through
  /// untouched, so telling a handle from an error code is left to the caller.
  /// </summary>
  public static int CPC_OpenChannel(string channel) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_OpenChannel(channel);
    return ret;
  }

  public static int CPC_CloseChannel(int handle) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_CloseChannel(handle);
    return ret;
  }

  /// <summary>
  /// The confirm parameter is a byte, but DO_CONFIRM and DO_NOT_CONFIRM below are declared int.
  /// Callers must therefore write an explicit (byte) cast, and the same holds for CPC_CANExit,
  /// CPC_ClearCMDQueue, the send methods and the request methods.
  /// </summary>
  public static int CPC_CANInit(int handle, byte confirm) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_CANInit(handle, confirm);
    return ret;
  }

  public static int CPC_CANExit(int handle, byte confirm) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_CANExit(handle, confirm);
    return ret;
  }

  /// <summary>
  /// The raw native result is returned. Splitting it into state bits, for instance with
  /// CPC_CAN_STATE_MASK, is up to the caller.
  /// </summary>
  public static int CPC_GetCANState(int handle) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_GetCANState(handle);
    return ret;
  }

  /// <summary>
  /// This wrapper takes ownership of the native buffer. The caller receives only a managed copy and
  /// must not try to release anything itself.
  /// </summary>
  public static string CPC_GetInfo(int handle, byte source, byte type) {
    IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_GetInfo(handle, source, type);
    try {
      // PtrToStringAnsi copies the bytes up to the first zero byte into a new managed string. The
      // copy is made before the finally block releases the native memory, so the returned string
      // stays valid afterwards.
      return Marshal.PtrToStringAnsi(cPtr);
    } finally {
      // The finally block runs even if the conversion throws, so the buffer from the native call
      // is freed on every path out of this method. Removing it would leak one allocation per call.
      Marshal.FreeHGlobal(cPtr);
    }
  }

  /// <summary>
  /// Returns null when the native call gives a zero pointer, so callers must test for null before
  /// touching the parameters. Otherwise the object wraps native memory directly rather than holding
  /// a managed copy of its contents.
  /// </summary>
  public static CPC_INIT_PARAMS_T CPC_GetInitParamsPtr(int handle) {
    IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_GetInitParamsPtr(handle);
    // The false argument is passed identically here, in CPC_WaitForMType and in CPC_Handle, so all
    // three wrappers are built the same way around the native pointer.
    CPC_INIT_PARAMS_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_INIT_PARAMS_T(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The message-queue and command-queue clears differ in shape: only the command-queue version
  /// takes a confirm byte, so the two calls are not interchangeable.
  /// </summary>
  public static int CPC_ClearMSGQueue(int handle) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_ClearMSGQueue(handle);
    return ret;
  }

  public static int CPC_ClearCMDQueue(int handle, byte confirm) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_ClearCMDQueue(handle, confirm);
    return ret;
  }

  /// <summary>
  /// The count is the native return value as is; a negative result cannot be told apart from an
  /// error code without the CPC_ERR_* fields.
  /// </summary>
  public static int CPC_GetMSGQueueCnt(int handle) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_GetMSGQueueCnt(handle);
    return ret;
  }

  /// <summary>
  /// getCPtr turns the managed message wrapper into the native pointer the library expects. The
  /// message itself is not copied or checked here, so its identifier and length rules are enforced
  /// only by the native side.
  /// </summary>
  public static int CPC_SendMsg(int handle, byte confirm, CPC_CAN_MSG_T pCANMsg) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_SendMsg(handle, confirm, CPC_CAN_MSG_T.getCPtr(pCANMsg));
    return ret;
  }

  /// <summary>
  /// Identical marshalling to CPC_SendMsg. Only the native entry point differs, so the same
  /// CPC_CAN_MSG_T object can be passed to either call.
  /// </summary>
  public static int CPC_SendXMsg(int handle, byte confirm, CPC_CAN_MSG_T pCANMsg) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_SendXMsg(handle, confirm, CPC_CAN_MSG_T.getCPtr(pCANMsg));
    return ret;
  }

  /// <summary>
  /// Same argument handling as the other send methods: confirm is a byte and the message travels as
  /// a native pointer.
  /// </summary>
  public static int CPC_SendRTR(int handle, byte confirm, CPC_CAN_MSG_T pCANMsg) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_SendRTR(handle, confirm, CPC_CAN_MSG_T.getCPtr(pCANMsg));
    return ret;
  }

  /// <summary>
  /// Same argument handling as CPC_SendRTR; only the native entry point called is different.
  /// </summary>
  public static int CPC_SendXRTR(int handle, byte confirm, CPC_CAN_MSG_T pCANMsg) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_SendXRTR(handle, confirm, CPC_CAN_MSG_T.getCPtr(pCANMsg));
    return ret;
  }

  /// <summary>
  /// The value is a ushort while the CONTR_* fields are int, so each one must be cast, and any
  /// value above 65535 would not fit without an unchecked cast.
  /// </summary>
  public static int CPC_Control(int handle, ushort value) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_Control(handle, value);
    return ret;
  }

  /// <summary>
  /// The mtype parameter is an int, so the CPC_MSG_T_* fields can be passed without a cast. A zero
  /// pointer from the native call becomes null, which callers must handle.
  /// </summary>
  public static CPC_MSG_T CPC_WaitForMType(int handle, int mtype) {
    IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_WaitForMType(handle, mtype);
    CPC_MSG_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_MSG_T(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Both timeout and arg2 reach the native call untouched; no default, range check or unit
  /// conversion is applied here.
  /// </summary>
  public static int CPC_WaitForEvent(int handle, int timeout, byte arg2) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_WaitForEvent(handle, timeout, arg2);
    return ret;
  }

  /// <summary>
  /// Uses the same null-or-wrapper rule as CPC_WaitForMType. A null result means the native call
  /// returned no message pointer.
  /// </summary>
  public static CPC_MSG_T CPC_Handle(int handle) {
    IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_Handle(handle);
    CPC_MSG_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_MSG_T(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Like CPC_RequestCANState and CPC_RequestInfo, this returns only the native status code; any
  /// data that comes back has to be picked up through the message calls above.
  /// </summary>
  public static int CPC_RequestCANParams(int handle, byte confirm) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_RequestCANParams(handle, confirm);
    return ret;
  }

  public static int CPC_RequestCANState(int handle, byte confirm) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_RequestCANState(handle, confirm);
    return ret;
  }

  /// <summary>
  /// The source and type parameters are bytes, while the CPC_INFOMSG_T_* fields are ints, so both
  /// need casts; the same applies to CPC_GetInfo.
  /// </summary>
  public static int CPC_RequestInfo(int handle, byte confirm, byte source, byte type) {
    int ret = cpclibnet_cxx_swigPINVOKE.CPC_RequestInfo(handle, confirm, source, type);
    return ret;
  }

  /// <summary>
  /// These are static readonly fields, not const, so they cannot be used as plain switch case
  /// labels or attribute arguments; compare with if statements or pattern guards instead. Each
  /// initializer calls a native getter before the fields are first read. If any getter throws, the
  /// exception surfaces as a TypeInitializationException and every member of this class becomes
  /// unusable for the rest of the process.
  /// </summary>
  public readonly static int CPC_MSG_LEN = cpclibnet_cxx_swigPINVOKE.CPC_MSG_LEN_get();
  /// <summary>
  /// CONTR_* values are meant for CPC_Control and need a cast to ushort before they are passed.
  /// </summary>
  public readonly static int CONTR_CAN_Message = cpclibnet_cxx_swigPINVOKE.CONTR_CAN_Message_get();
  public readonly static int CONTR_Busload = cpclibnet_cxx_swigPINVOKE.CONTR_Busload_get();
  public readonly static int CONTR_CAN_State = cpclibnet_cxx_swigPINVOKE.CONTR_CAN_State_get();
  public readonly static int CONTR_SendAck = cpclibnet_cxx_swigPINVOKE.CONTR_SendAck_get();
  public readonly static int CONTR_Filter = cpclibnet_cxx_swigPINVOKE.CONTR_Filter_get();
  public readonly static int CONTR_CmdQueue = cpclibnet_cxx_swigPINVOKE.CONTR_CmdQueue_get();
  public readonly static int CONTR_BusError = cpclibnet_cxx_swigPINVOKE.CONTR_BusError_get();
  public readonly static int CONTR_CONT_OFF = cpclibnet_cxx_swigPINVOKE.CONTR_CONT_OFF_get();
  public readonly static int CONTR_CONT_ON = cpclibnet_cxx_swigPINVOKE.CONTR_CONT_ON_get();
  public readonly static int CONTR_SING_ON = cpclibnet_cxx_swigPINVOKE.CONTR_SING_ON_get();
  /// <summary>
  /// These two values are ints but feed byte confirm parameters, so they need a (byte) cast at
  /// every call site.
  /// </summary>
  public readonly static int DO_NOT_CONFIRM = cpclibnet_cxx_swigPINVOKE.DO_NOT_CONFIRM_get();
  public readonly static int DO_CONFIRM = cpclibnet_cxx_swigPINVOKE.DO_CONFIRM_get();
  public readonly static int EVENT_READ = cpclibnet_cxx_swigPINVOKE.EVENT_READ_get();
  public readonly static int EVENT_WRITE = cpclibnet_cxx_swigPINVOKE.EVENT_WRITE_get();
  /// <summary>
  /// CPC_MSG_T_* values match the int mtype parameter of CPC_WaitForMType and can be passed
  /// directly.
  /// </summary>
  public readonly static int CPC_MSG_T_RESYNC = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_RESYNC_get();
  public readonly static int CPC_MSG_T_CAN = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_CAN_get();
  public readonly static int CPC_MSG_T_BUSLOAD = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_BUSLOAD_get();
  public readonly static int CPC_MSG_T_STRING = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_STRING_get();
  public readonly static int CPC_MSG_T_CONTI = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_CONTI_get();
  public readonly static int CPC_MSG_T_MEM = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_MEM_get();
  public readonly static int CPC_MSG_T_RTR = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_RTR_get();
  public readonly static int CPC_MSG_T_TXACK = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_TXACK_get();
  public readonly static int CPC_MSG_T_POWERUP = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_POWERUP_get();
  public readonly static int CPC_MSG_T_CMD_NO = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_CMD_NO_get();
  public readonly static int CPC_MSG_T_CAN_PRMS = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_CAN_PRMS_get();
  public readonly static int CPC_MSG_T_ABORTED = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_ABORTED_get();
  public readonly static int CPC_MSG_T_CANSTATE = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_CANSTATE_get();
  public readonly static int CPC_MSG_T_RESET = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_RESET_get();
  public readonly static int CPC_MSG_T_XCAN = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_XCAN_get();
  public readonly static int CPC_MSG_T_XRTR = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_XRTR_get();
  public readonly static int CPC_MSG_T_INFO = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_INFO_get();
  public readonly static int CPC_MSG_T_CONTROL = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_CONTROL_get();
  public readonly static int CPC_MSG_T_CONFIRM = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_CONFIRM_get();
  public readonly static int CPC_MSG_T_OVERRUN = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_OVERRUN_get();
  public readonly static int CPC_MSG_T_KEEPALIVE = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_KEEPALIVE_get();
  public readonly static int CPC_MSG_T_CANERROR = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_CANERROR_get();
  public readonly static int CPC_MSG_T_DISCONNECTED = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_DISCONNECTED_get();
  public readonly static int CPC_MSG_T_ERR_COUNTER = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_ERR_COUNTER_get();
  public readonly static int CPC_MSG_T_FIRMWARE = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_FIRMWARE_get();
  /// <summary>
  /// CPC_CMD_T_* values are read from the native library in the same way as the message kinds
  /// above; no method in this class takes them as a parameter.
  /// </summary>
  public readonly static int CPC_CMD_T_CAN = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_CAN_get();
  public readonly static int CPC_CMD_T_CONTROL = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_CONTROL_get();
  public readonly static int CPC_CMD_T_CAN_PRMS = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_CAN_PRMS_get();
  public readonly static int CPC_CMD_T_CLEARBUF = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_CLEARBUF_get();
  public readonly static int CPC_CMD_T_INQ_CAN_PARMS = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_INQ_CAN_PARMS_get();
  public readonly static int CPC_CMD_T_FILTER_PRMS = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_FILTER_PRMS_get();
  public readonly static int CPC_CMD_T_RTR = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_RTR_get();
  public readonly static int CPC_CMD_T_CANSTATE = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_CANSTATE_get();
  public readonly static int CPC_CMD_T_XCAN = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_XCAN_get();
  public readonly static int CPC_CMD_T_XRTR = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_XRTR_get();
  public readonly static int CPC_CMD_T_RESET = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_RESET_get();
  public readonly static int CPC_CMD_T_INQ_INFO = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_INQ_INFO_get();
  public readonly static int CPC_CMD_T_OPEN_CHAN = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_OPEN_CHAN_get();
  public readonly static int CPC_CMD_T_CLOSE_CHAN = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_CLOSE_CHAN_get();
  public readonly static int CPC_CMD_T_CNTBUF = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_CNTBUF_get();
  public readonly static int CPC_CMD_T_CAN_EXIT = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_CAN_EXIT_get();
  public readonly static int CPC_CMD_T_INQ_MSG_QUEUE_CNT = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_INQ_MSG_QUEUE_CNT_get();
  public readonly static int CPC_CMD_T_INQ_ERR_COUNTER = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_INQ_ERR_COUNTER_get();
  public readonly static int CPC_CMD_T_CLEAR_MSG_QUEUE = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_CLEAR_MSG_QUEUE_get();
  public readonly static int CPC_CMD_T_CLEAR_CMD_QUEUE = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_CLEAR_CMD_QUEUE_get();
  public readonly static int CPC_CMD_T_FIRMWARE = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_FIRMWARE_get();
  public readonly static int CPC_CMD_T_USB_RESET = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_USB_RESET_get();
  public readonly static int CPC_CMD_T_WAIT = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_WAIT_get();
  public readonly static int CPC_CMD_T_ABORT = cpclibnet_cxx_swigPINVOKE.CPC_CMD_T_ABORT_get();
  /// <summary>
  /// CPC_INFOMSG_T_* values fit the byte source and type parameters of CPC_GetInfo and
  /// CPC_RequestInfo only after an explicit cast.
  /// </summary>
  public readonly static int CPC_INFOMSG_T_UNKNOWN_SOURCE = cpclibnet_cxx_swigPINVOKE.CPC_INFOMSG_T_UNKNOWN_SOURCE_get();
  public readonly static int CPC_INFOMSG_T_INTERFACE = cpclibnet_cxx_swigPINVOKE.CPC_INFOMSG_T_INTERFACE_get();
  public readonly static int CPC_INFOMSG_T_DRIVER = cpclibnet_cxx_swigPINVOKE.CPC_INFOMSG_T_DRIVER_get();
  public readonly static int CPC_INFOMSG_T_LIBRARY = cpclibnet_cxx_swigPINVOKE.CPC_INFOMSG_T_LIBRARY_get();
  public readonly static int CPC_INFOMSG_T_UNKNOWN_TYPE = cpclibnet_cxx_swigPINVOKE.CPC_INFOMSG_T_UNKNOWN_TYPE_get();
  public readonly static int CPC_INFOMSG_T_VERSION = cpclibnet_cxx_swigPINVOKE.CPC_INFOMSG_T_VERSION_get();
  public readonly static int CPC_INFOMSG_T_SERIAL = cpclibnet_cxx_swigPINVOKE.CPC_INFOMSG_T_SERIAL_get();
  public readonly static int PCA82C200 = cpclibnet_cxx_swigPINVOKE.PCA82C200_get();
  public readonly static int SJA1000 = cpclibnet_cxx_swigPINVOKE.SJA1000_get();
  public readonly static int AN82527 = cpclibnet_cxx_swigPINVOKE.AN82527_get();
  public readonly static int M16C_BASIC = cpclibnet_cxx_swigPINVOKE.M16C_BASIC_get();
  /// <summary>
  /// CPC_ERR_* values are only for comparison with the int results the methods above pass back,
  /// since none of those methods turns a result into an exception.
  /// </summary>
  public readonly static int CPC_ERR_NO_FREE_CHANNEL = cpclibnet_cxx_swigPINVOKE.CPC_ERR_NO_FREE_CHANNEL_get();
  public readonly static int CPC_ERR_CHANNEL_ALREADY_OPEN = cpclibnet_cxx_swigPINVOKE.CPC_ERR_CHANNEL_ALREADY_OPEN_get();
  public readonly static int CPC_ERR_CHANNEL_NOT_ACTIVE = cpclibnet_cxx_swigPINVOKE.CPC_ERR_CHANNEL_NOT_ACTIVE_get();
  public readonly static int CPC_ERR_NO_DRIVER_PRESENT = cpclibnet_cxx_swigPINVOKE.CPC_ERR_NO_DRIVER_PRESENT_get();
  public readonly static int CPC_ERR_NO_INIFILE_PRESENT = cpclibnet_cxx_swigPINVOKE.CPC_ERR_NO_INIFILE_PRESENT_get();
  public readonly static int CPC_ERR_WRONG_PARAMETERS = cpclibnet_cxx_swigPINVOKE.CPC_ERR_WRONG_PARAMETERS_get();
  public readonly static int CPC_ERR_NO_INTERFACE_PRESENT = cpclibnet_cxx_swigPINVOKE.CPC_ERR_NO_INTERFACE_PRESENT_get();
  public readonly static int CPC_ERR_NO_MATCHING_CHANNEL = cpclibnet_cxx_swigPINVOKE.CPC_ERR_NO_MATCHING_CHANNEL_get();
  public readonly static int CPC_ERR_NO_BUFFER_AVAILABLE = cpclibnet_cxx_swigPINVOKE.CPC_ERR_NO_BUFFER_AVAILABLE_get();
  public readonly static int CPC_ERR_NO_INTERRUPT = cpclibnet_cxx_swigPINVOKE.CPC_ERR_NO_INTERRUPT_get();
  public readonly static int CPC_ERR_NO_MATCHING_INTERFACE = cpclibnet_cxx_swigPINVOKE.CPC_ERR_NO_MATCHING_INTERFACE_get();
  public readonly static int CPC_ERR_NO_RESOURCES = cpclibnet_cxx_swigPINVOKE.CPC_ERR_NO_RESOURCES_get();
  public readonly static int CPC_ERR_SOCKET = cpclibnet_cxx_swigPINVOKE.CPC_ERR_SOCKET_get();
  public readonly static int CPC_ERR_WRONG_CONTROLLER_TYPE = cpclibnet_cxx_swigPINVOKE.CPC_ERR_WRONG_CONTROLLER_TYPE_get();
  public readonly static int CPC_ERR_NO_RESET_MODE = cpclibnet_cxx_swigPINVOKE.CPC_ERR_NO_RESET_MODE_get();
  public readonly static int CPC_ERR_NO_CAN_ACCESS = cpclibnet_cxx_swigPINVOKE.CPC_ERR_NO_CAN_ACCESS_get();
  public readonly static int CPC_ERR_CAN_WRONG_ID = cpclibnet_cxx_swigPINVOKE.CPC_ERR_CAN_WRONG_ID_get();
  public readonly static int CPC_ERR_CAN_WRONG_LENGTH = cpclibnet_cxx_swigPINVOKE.CPC_ERR_CAN_WRONG_LENGTH_get();
  public readonly static int CPC_ERR_CAN_NO_TRANSMIT_BUF = cpclibnet_cxx_swigPINVOKE.CPC_ERR_CAN_NO_TRANSMIT_BUF_get();
  public readonly static int CPC_ERR_CAN_TRANSMIT_TIMEOUT = cpclibnet_cxx_swigPINVOKE.CPC_ERR_CAN_TRANSMIT_TIMEOUT_get();
  public readonly static int CPC_ERR_SERVICE_NOT_SUPPORTED = cpclibnet_cxx_swigPINVOKE.CPC_ERR_SERVICE_NOT_SUPPORTED_get();
  public readonly static int CPC_ERR_IO_TRANSFER = cpclibnet_cxx_swigPINVOKE.CPC_ERR_IO_TRANSFER_get();
  public readonly static int CPC_ERR_TRANSMISSION_FAILED = cpclibnet_cxx_swigPINVOKE.CPC_ERR_TRANSMISSION_FAILED_get();
  public readonly static int CPC_ERR_TRANSMISSION_TIMEOUT = cpclibnet_cxx_swigPINVOKE.CPC_ERR_TRANSMISSION_TIMEOUT_get();
  public readonly static int CPC_ERR_OP_SYS_NOT_SUPPORTED = cpclibnet_cxx_swigPINVOKE.CPC_ERR_OP_SYS_NOT_SUPPORTED_get();
  public readonly static int CPC_ERR_UNKNOWN = cpclibnet_cxx_swigPINVOKE.CPC_ERR_UNKNOWN_get();
  public readonly static int CPC_ERR_LOADING_DLL = cpclibnet_cxx_swigPINVOKE.CPC_ERR_LOADING_DLL_get();
  public readonly static int CPC_ERR_ASSIGNING_FUNCTION = cpclibnet_cxx_swigPINVOKE.CPC_ERR_ASSIGNING_FUNCTION_get();
  public readonly static int CPC_ERR_DLL_INITIALIZATION = cpclibnet_cxx_swigPINVOKE.CPC_ERR_DLL_INITIALIZATION_get();
  public readonly static int CPC_ERR_MISSING_LICFILE = cpclibnet_cxx_swigPINVOKE.CPC_ERR_MISSING_LICFILE_get();
  public readonly static int CPC_ERR_MISSING_LICENSE = cpclibnet_cxx_swigPINVOKE.CPC_ERR_MISSING_LICENSE_get();
  /// <summary>
  /// Like every field here, these state values are fixed for the life of the process once
  /// initialised. Reading them again does not call into the native library.
  /// </summary>
  public readonly static int CPC_CAN_STATE_BUSOFF = cpclibnet_cxx_swigPINVOKE.CPC_CAN_STATE_BUSOFF_get();
  public readonly static int CPC_CAN_STATE_ERROR = cpclibnet_cxx_swigPINVOKE.CPC_CAN_STATE_ERROR_get();
  public readonly static int CPC_CAN_STATE_MASK = cpclibnet_cxx_swigPINVOKE.CPC_CAN_STATE_MASK_get();
  public readonly static int CPC_OVR_GAP = cpclibnet_cxx_swigPINVOKE.CPC_OVR_GAP_get();
  public readonly static int CPC_OVR_EVENT_CAN = cpclibnet_cxx_swigPINVOKE.CPC_OVR_EVENT_CAN_get();
  public readonly static int CPC_OVR_EVENT_CANSTATE = cpclibnet_cxx_swigPINVOKE.CPC_OVR_EVENT_CANSTATE_get();
  public readonly static int CPC_OVR_EVENT_BUSERROR = cpclibnet_cxx_swigPINVOKE.CPC_OVR_EVENT_BUSERROR_get();
  public readonly static int CPC_OVR_HW = cpclibnet_cxx_swigPINVOKE.CPC_OVR_HW_get();
  public readonly static int CPC_CAN_ECODE_ERRFRAME = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ECODE_ERRFRAME_get();
  public readonly static int CPC_SECURE_TO_CPC = cpclibnet_cxx_swigPINVOKE.CPC_SECURE_TO_CPC_get();
  public readonly static int CPC_SECURE_TO_PC = cpclibnet_cxx_swigPINVOKE.CPC_SECURE_TO_PC_get();
  public readonly static int CPC_SECURE_SEND = cpclibnet_cxx_swigPINVOKE.CPC_SECURE_SEND_get();
  public readonly static int CPC_SECURE_TRANSMIT = cpclibnet_cxx_swigPINVOKE.CPC_SECURE_TRANSMIT_get();
}
