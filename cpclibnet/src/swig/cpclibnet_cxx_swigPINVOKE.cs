/*
 * Declares the native functions of the cpclibnet-cxx-swig library in three kinds. Channel
 * operations take an int handle, and parameterless getters return the library's constants as int.
 * Per-structure entries allocate with new_, free with delete_, and read or write one field with
 * _get and _set. Structure entries receive the structure as a HandleRef, so the owning wrapper
 * stays reachable for the length of each call. A pointer from a new_ entry must be freed exactly
 * once by the matching delete_, and field accessors are only meaningful between those two calls.
 * The class is internal, so only code in this assembly can call it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The P/Invoke entry points of the native library cpclibnet-cxx-swig that the wrapper classes
/// call; each entry point has the name of its member.
/// </summary>
internal class cpclibnet_cxx_swigPINVOKE {
  /// <summary>
  /// No CharSet or CallingConvention is given on any entry, so the defaults apply: CharSet.Ansi for
  /// strings and the platform's default calling convention. The channel string is copied into a
  /// temporary native buffer that lasts only for the call. The library is loaded on the first call
  /// to any entry. If the library or a named entry point cannot be found, that call throws
  /// DllNotFoundException or EntryPointNotFoundException rather than failing at startup.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_OpenChannel")]
  public static extern int CPC_OpenChannel(string channel);

  /// <summary>
  /// The int result comes back unchanged. Nothing in this class turns a result into an exception,
  /// so every caller must check it against the values it expects.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CloseChannel")]
  public static extern int CPC_CloseChannel(int handle);

  /// <summary>
  /// confirm is a byte, but DO_CONFIRM_get and DO_NOT_CONFIRM_get return int, so a caller narrows
  /// those values with a cast before passing them here or to any other confirm parameter.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CANInit")]
  public static extern int CPC_CANInit(int handle, byte confirm);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CANExit")]
  public static extern int CPC_CANExit(int handle, byte confirm);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_GetCANState")]
  public static extern int CPC_GetCANState(int handle);

  /// <summary>
  /// source and type are bytes, while the CPC_INFOMSG_T_ getters return int, so passing one of
  /// those values needs a cast. The result is a bare IntPtr with no wrapper and no record of who
  /// owns the memory it points to.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_GetInfo")]
  public static extern IntPtr CPC_GetInfo(int handle, byte source, byte type);

  /// <summary>
  /// Also returns a bare pointer. Unlike the new_ entries further down, nothing here marks it as
  /// owned by the caller, so wrapping it with ownership true would hand its freeing to a wrapper.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_GetInitParamsPtr")]
  public static extern IntPtr CPC_GetInitParamsPtr(int handle);

  /// <summary>
  /// Unlike CPC_ClearCMDQueue just below, this entry takes no confirm byte, only the handle.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ClearMSGQueue")]
  public static extern int CPC_ClearMSGQueue(int handle);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ClearCMDQueue")]
  public static extern int CPC_ClearCMDQueue(int handle, byte confirm);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_GetMSGQueueCnt")]
  public static extern int CPC_GetMSGQueueCnt(int handle);

  /// <summary>
  /// The message crosses as its wrapper's HandleRef, so only the native pointer is passed, and the
  /// wrapper cannot be finalized before the call returns. A null wrapper passed through getCPtr
  /// arrives as a zero pointer.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SendMsg")]
  public static extern int CPC_SendMsg(int handle, byte confirm, HandleRef pCANMsg);

  /// <summary>
  /// The four send entries share one signature and differ only in entry point name, so the kind of
  /// frame is chosen by which entry is called, not by an argument.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SendXMsg")]
  public static extern int CPC_SendXMsg(int handle, byte confirm, HandleRef pCANMsg);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SendRTR")]
  public static extern int CPC_SendRTR(int handle, byte confirm, HandleRef pCANMsg);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SendXRTR")]
  public static extern int CPC_SendXRTR(int handle, byte confirm, HandleRef pCANMsg);

  /// <summary>
  /// value is a ushort, while the CONTR_ getters return int, so an unchecked cast keeps only the
  /// low 16 bits; for example (ushort)0x10005 becomes 0x0005.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_Control")]
  public static extern int CPC_Control(int handle, ushort value);

  /// <summary>
  /// mtype is an int, the same type the CPC_MSG_T_ getters return, so those values pass without a
  /// cast. The result is a bare IntPtr, not a wrapper.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_WaitForMType")]
  public static extern IntPtr CPC_WaitForMType(int handle, int mtype);

  /// <summary>
  /// timeout crosses as an int unchanged, with no unit conversion on this side. The third parameter
  /// is a byte, so any int constant passed there needs a cast.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_WaitForEvent")]
  public static extern int CPC_WaitForEvent(int handle, int timeout, byte arg2);

  /// <summary>
  /// Maps an int handle to a bare IntPtr. It is not wrapped in a HandleRef, so nothing ties the
  /// pointer's lifetime to a managed object.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_Handle")]
  public static extern IntPtr CPC_Handle(int handle);

  /// <summary>
  /// The Request entries return only an int. None has an output parameter, so no requested data
  /// comes back through these signatures.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_RequestCANParams")]
  public static extern int CPC_RequestCANParams(int handle, byte confirm);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_RequestCANState")]
  public static extern int CPC_RequestCANState(int handle, byte confirm);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_RequestInfo")]
  public static extern int CPC_RequestInfo(int handle, byte confirm, byte source, byte type);

  /// <summary>
  /// From here on, each parameterless _get entry returns one library constant as int. The value is
  /// read at run time from whichever build of the library is loaded, not compiled into this
  /// assembly. Every read is a separate native call.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_LEN_get")]
  public static extern int CPC_MSG_LEN_get();

  /// <summary>
  /// The CONTR_ values arrive as int. If several are combined with bitwise OR before being passed
  /// to CPC_Control, the combination is done in int and must fit in 16 bits to survive the cast to
  /// ushort.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CONTR_CAN_Message_get")]
  public static extern int CONTR_CAN_Message_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CONTR_Busload_get")]
  public static extern int CONTR_Busload_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CONTR_CAN_State_get")]
  public static extern int CONTR_CAN_State_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CONTR_SendAck_get")]
  public static extern int CONTR_SendAck_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CONTR_Filter_get")]
  public static extern int CONTR_Filter_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CONTR_CmdQueue_get")]
  public static extern int CONTR_CmdQueue_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CONTR_BusError_get")]
  public static extern int CONTR_BusError_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CONTR_CONT_OFF_get")]
  public static extern int CONTR_CONT_OFF_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CONTR_CONT_ON_get")]
  public static extern int CONTR_CONT_ON_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CONTR_SING_ON_get")]
  public static extern int CONTR_SING_ON_get();

  /// <summary>
  /// The confirm parameters above are bytes, so these int values pass through a cast, and an
  /// unchecked cast keeps only the low 8 bits; for example 256 would become 0.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="DO_NOT_CONFIRM_get")]
  public static extern int DO_NOT_CONFIRM_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="DO_CONFIRM_get")]
  public static extern int DO_CONFIRM_get();

  /// <summary>
  /// The EVENT_ values are ints like the rest, so they also need a cast wherever a byte parameter
  /// receives them.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="EVENT_READ_get")]
  public static extern int EVENT_READ_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="EVENT_WRITE_get")]
  public static extern int EVENT_WRITE_get();

  /// <summary>
  /// CPC_MSG_T_ values come back as int, while the type field of a CPC_MSG_T structure, read by
  /// CPC_MSG_T_type_get, is a byte. Comparing the two needs no cast, because C# widens the byte to
  /// int.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_RESYNC_get")]
  public static extern int CPC_MSG_T_RESYNC_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_CAN_get")]
  public static extern int CPC_MSG_T_CAN_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_BUSLOAD_get")]
  public static extern int CPC_MSG_T_BUSLOAD_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_STRING_get")]
  public static extern int CPC_MSG_T_STRING_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_CONTI_get")]
  public static extern int CPC_MSG_T_CONTI_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_MEM_get")]
  public static extern int CPC_MSG_T_MEM_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_RTR_get")]
  public static extern int CPC_MSG_T_RTR_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_TXACK_get")]
  public static extern int CPC_MSG_T_TXACK_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_POWERUP_get")]
  public static extern int CPC_MSG_T_POWERUP_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_CMD_NO_get")]
  public static extern int CPC_MSG_T_CMD_NO_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_CAN_PRMS_get")]
  public static extern int CPC_MSG_T_CAN_PRMS_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_ABORTED_get")]
  public static extern int CPC_MSG_T_ABORTED_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_CANSTATE_get")]
  public static extern int CPC_MSG_T_CANSTATE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_RESET_get")]
  public static extern int CPC_MSG_T_RESET_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_XCAN_get")]
  public static extern int CPC_MSG_T_XCAN_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_XRTR_get")]
  public static extern int CPC_MSG_T_XRTR_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_INFO_get")]
  public static extern int CPC_MSG_T_INFO_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_CONTROL_get")]
  public static extern int CPC_MSG_T_CONTROL_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_CONFIRM_get")]
  public static extern int CPC_MSG_T_CONFIRM_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_OVERRUN_get")]
  public static extern int CPC_MSG_T_OVERRUN_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_KEEPALIVE_get")]
  public static extern int CPC_MSG_T_KEEPALIVE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_CANERROR_get")]
  public static extern int CPC_MSG_T_CANERROR_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_DISCONNECTED_get")]
  public static extern int CPC_MSG_T_DISCONNECTED_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_ERR_COUNTER_get")]
  public static extern int CPC_MSG_T_ERR_COUNTER_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_FIRMWARE_get")]
  public static extern int CPC_MSG_T_FIRMWARE_get();

  /// <summary>
  /// The CPC_CMD_T_ constants come from separate entry points from the CPC_MSG_T_ ones, even where
  /// the names repeat, such as CAN, CAN_PRMS, RTR, XCAN and XRTR. Nothing here shows that
  /// like-named values are equal.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_CAN_get")]
  public static extern int CPC_CMD_T_CAN_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_CONTROL_get")]
  public static extern int CPC_CMD_T_CONTROL_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_CAN_PRMS_get")]
  public static extern int CPC_CMD_T_CAN_PRMS_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_CLEARBUF_get")]
  public static extern int CPC_CMD_T_CLEARBUF_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_INQ_CAN_PARMS_get")]
  public static extern int CPC_CMD_T_INQ_CAN_PARMS_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_FILTER_PRMS_get")]
  public static extern int CPC_CMD_T_FILTER_PRMS_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_RTR_get")]
  public static extern int CPC_CMD_T_RTR_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_CANSTATE_get")]
  public static extern int CPC_CMD_T_CANSTATE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_XCAN_get")]
  public static extern int CPC_CMD_T_XCAN_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_XRTR_get")]
  public static extern int CPC_CMD_T_XRTR_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_RESET_get")]
  public static extern int CPC_CMD_T_RESET_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_INQ_INFO_get")]
  public static extern int CPC_CMD_T_INQ_INFO_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_OPEN_CHAN_get")]
  public static extern int CPC_CMD_T_OPEN_CHAN_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_CLOSE_CHAN_get")]
  public static extern int CPC_CMD_T_CLOSE_CHAN_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_CNTBUF_get")]
  public static extern int CPC_CMD_T_CNTBUF_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_CAN_EXIT_get")]
  public static extern int CPC_CMD_T_CAN_EXIT_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_INQ_MSG_QUEUE_CNT_get")]
  public static extern int CPC_CMD_T_INQ_MSG_QUEUE_CNT_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_INQ_ERR_COUNTER_get")]
  public static extern int CPC_CMD_T_INQ_ERR_COUNTER_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_CLEAR_MSG_QUEUE_get")]
  public static extern int CPC_CMD_T_CLEAR_MSG_QUEUE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_CLEAR_CMD_QUEUE_get")]
  public static extern int CPC_CMD_T_CLEAR_CMD_QUEUE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_FIRMWARE_get")]
  public static extern int CPC_CMD_T_FIRMWARE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_USB_RESET_get")]
  public static extern int CPC_CMD_T_USB_RESET_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_WAIT_get")]
  public static extern int CPC_CMD_T_WAIT_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CMD_T_ABORT_get")]
  public static extern int CPC_CMD_T_ABORT_get();

  /// <summary>
  /// These are read as int. Passing one to the source or type byte of CPC_GetInfo or
  /// CPC_RequestInfo needs a cast.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFOMSG_T_UNKNOWN_SOURCE_get")]
  public static extern int CPC_INFOMSG_T_UNKNOWN_SOURCE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFOMSG_T_INTERFACE_get")]
  public static extern int CPC_INFOMSG_T_INTERFACE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFOMSG_T_DRIVER_get")]
  public static extern int CPC_INFOMSG_T_DRIVER_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFOMSG_T_LIBRARY_get")]
  public static extern int CPC_INFOMSG_T_LIBRARY_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFOMSG_T_UNKNOWN_TYPE_get")]
  public static extern int CPC_INFOMSG_T_UNKNOWN_TYPE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFOMSG_T_VERSION_get")]
  public static extern int CPC_INFOMSG_T_VERSION_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFOMSG_T_SERIAL_get")]
  public static extern int CPC_INFOMSG_T_SERIAL_get();

  /// <summary>
  /// The four chip names below are read as int. The cc_type fields of CPC_CAN_PARAMS_T and
  /// CPC_CAN_ERROR_T_cc are bytes, so a comparison widens the byte to int first.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="PCA82C200_get")]
  public static extern int PCA82C200_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="SJA1000_get")]
  public static extern int SJA1000_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="AN82527_get")]
  public static extern int AN82527_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="M16C_BASIC_get")]
  public static extern int M16C_BASIC_get();

  /// <summary>
  /// The CPC_ERR_ getters are the only error names this class exposes. Since no entry throws on an
  /// error result, matching an int result against these values is left entirely to callers.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_NO_FREE_CHANNEL_get")]
  public static extern int CPC_ERR_NO_FREE_CHANNEL_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_CHANNEL_ALREADY_OPEN_get")]
  public static extern int CPC_ERR_CHANNEL_ALREADY_OPEN_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_CHANNEL_NOT_ACTIVE_get")]
  public static extern int CPC_ERR_CHANNEL_NOT_ACTIVE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_NO_DRIVER_PRESENT_get")]
  public static extern int CPC_ERR_NO_DRIVER_PRESENT_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_NO_INIFILE_PRESENT_get")]
  public static extern int CPC_ERR_NO_INIFILE_PRESENT_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_WRONG_PARAMETERS_get")]
  public static extern int CPC_ERR_WRONG_PARAMETERS_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_NO_INTERFACE_PRESENT_get")]
  public static extern int CPC_ERR_NO_INTERFACE_PRESENT_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_NO_MATCHING_CHANNEL_get")]
  public static extern int CPC_ERR_NO_MATCHING_CHANNEL_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_NO_BUFFER_AVAILABLE_get")]
  public static extern int CPC_ERR_NO_BUFFER_AVAILABLE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_NO_INTERRUPT_get")]
  public static extern int CPC_ERR_NO_INTERRUPT_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_NO_MATCHING_INTERFACE_get")]
  public static extern int CPC_ERR_NO_MATCHING_INTERFACE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_NO_RESOURCES_get")]
  public static extern int CPC_ERR_NO_RESOURCES_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_SOCKET_get")]
  public static extern int CPC_ERR_SOCKET_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_WRONG_CONTROLLER_TYPE_get")]
  public static extern int CPC_ERR_WRONG_CONTROLLER_TYPE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_NO_RESET_MODE_get")]
  public static extern int CPC_ERR_NO_RESET_MODE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_NO_CAN_ACCESS_get")]
  public static extern int CPC_ERR_NO_CAN_ACCESS_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_CAN_WRONG_ID_get")]
  public static extern int CPC_ERR_CAN_WRONG_ID_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_CAN_WRONG_LENGTH_get")]
  public static extern int CPC_ERR_CAN_WRONG_LENGTH_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_CAN_NO_TRANSMIT_BUF_get")]
  public static extern int CPC_ERR_CAN_NO_TRANSMIT_BUF_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_CAN_TRANSMIT_TIMEOUT_get")]
  public static extern int CPC_ERR_CAN_TRANSMIT_TIMEOUT_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_SERVICE_NOT_SUPPORTED_get")]
  public static extern int CPC_ERR_SERVICE_NOT_SUPPORTED_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_IO_TRANSFER_get")]
  public static extern int CPC_ERR_IO_TRANSFER_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_TRANSMISSION_FAILED_get")]
  public static extern int CPC_ERR_TRANSMISSION_FAILED_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_TRANSMISSION_TIMEOUT_get")]
  public static extern int CPC_ERR_TRANSMISSION_TIMEOUT_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_OP_SYS_NOT_SUPPORTED_get")]
  public static extern int CPC_ERR_OP_SYS_NOT_SUPPORTED_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_UNKNOWN_get")]
  public static extern int CPC_ERR_UNKNOWN_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_LOADING_DLL_get")]
  public static extern int CPC_ERR_LOADING_DLL_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_ASSIGNING_FUNCTION_get")]
  public static extern int CPC_ERR_ASSIGNING_FUNCTION_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_DLL_INITIALIZATION_get")]
  public static extern int CPC_ERR_DLL_INITIALIZATION_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_MISSING_LICFILE_get")]
  public static extern int CPC_ERR_MISSING_LICFILE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_ERR_MISSING_LICENSE_get")]
  public static extern int CPC_ERR_MISSING_LICENSE_get();

  /// <summary>
  /// The state values come back as int, while the canstate member of the message union further down
  /// is a byte, so comparisons widen the byte. CPC_CAN_STATE_MASK is read the same way as the
  /// states.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_STATE_BUSOFF_get")]
  public static extern int CPC_CAN_STATE_BUSOFF_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_STATE_ERROR_get")]
  public static extern int CPC_CAN_STATE_ERROR_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_STATE_MASK_get")]
  public static extern int CPC_CAN_STATE_MASK_get();

  /// <summary>
  /// The CPC_OVR_ values are int, while the ovr_event field of CPC_OVERRUN_T, at the end of this
  /// class, is a byte.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_OVR_GAP_get")]
  public static extern int CPC_OVR_GAP_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_OVR_EVENT_CAN_get")]
  public static extern int CPC_OVR_EVENT_CAN_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_OVR_EVENT_CANSTATE_get")]
  public static extern int CPC_OVR_EVENT_CANSTATE_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_OVR_EVENT_BUSERROR_get")]
  public static extern int CPC_OVR_EVENT_BUSERROR_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_OVR_HW_get")]
  public static extern int CPC_OVR_HW_get();

  /// <summary>
  /// The ecode field of CPC_CAN_ERROR_T is a byte, so comparing it with this int value widens the
  /// byte to int.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ECODE_ERRFRAME_get")]
  public static extern int CPC_CAN_ECODE_ERRFRAME_get();

  /// <summary>
  /// The CPC_SECURE_ values are plain int getters like the rest. No entry in this class takes them
  /// as a parameter type of its own.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SECURE_TO_CPC_get")]
  public static extern int CPC_SECURE_TO_CPC_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SECURE_TO_PC_get")]
  public static extern int CPC_SECURE_TO_PC_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SECURE_SEND_get")]
  public static extern int CPC_SECURE_SEND_get();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SECURE_TRANSMIT_get")]
  public static extern int CPC_SECURE_TRANSMIT_get();

  /// <summary>
  /// Structure entries start here. For each structure, new_ returns a fresh pointer, and delete_
  /// frees one. CPC_SJA1000_PARAMS_T and CPC_SJA1000_CAN_ERROR_T pass ownership true only for
  /// pointers from their own new_ entry, so delete_ runs once per allocation.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_PCA82C200_PARAMS_T")]
  public static extern void delete_CPC_PCA82C200_PARAMS_T(HandleRef self);

  /// <summary>
  /// Each _set writes one field in native memory, and each _get reads it back. As a byte, the value
  /// is 0 to 255, and nothing is checked on this side.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_PCA82C200_PARAMS_T_acc_code_set")]
  public static extern void CPC_PCA82C200_PARAMS_T_acc_code_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_PCA82C200_PARAMS_T_acc_code_get")]
  public static extern byte CPC_PCA82C200_PARAMS_T_acc_code_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_PCA82C200_PARAMS_T_acc_mask_set")]
  public static extern void CPC_PCA82C200_PARAMS_T_acc_mask_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_PCA82C200_PARAMS_T_acc_mask_get")]
  public static extern byte CPC_PCA82C200_PARAMS_T_acc_mask_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_PCA82C200_PARAMS_T_btr0_set")]
  public static extern void CPC_PCA82C200_PARAMS_T_btr0_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_PCA82C200_PARAMS_T_btr0_get")]
  public static extern byte CPC_PCA82C200_PARAMS_T_btr0_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_PCA82C200_PARAMS_T_btr1_set")]
  public static extern void CPC_PCA82C200_PARAMS_T_btr1_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_PCA82C200_PARAMS_T_btr1_get")]
  public static extern byte CPC_PCA82C200_PARAMS_T_btr1_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_PCA82C200_PARAMS_T_outp_contr_set")]
  public static extern void CPC_PCA82C200_PARAMS_T_outp_contr_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_PCA82C200_PARAMS_T_outp_contr_get")]
  public static extern byte CPC_PCA82C200_PARAMS_T_outp_contr_get(HandleRef self);

  /// <summary>
  /// The result is an IntPtr rather than a HandleRef, because no managed object exists yet to tie
  /// it to. The wrapper builds its HandleRef afterwards in its constructor.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_PCA82C200_PARAMS_T")]
  public static extern IntPtr new_CPC_PCA82C200_PARAMS_T();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_M16C_CAN_ERROR_T")]
  public static extern void delete_CPC_M16C_CAN_ERROR_T(HandleRef self);

  /// <summary>
  /// This structure has a single byte field, reached through this get and set pair.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_CAN_ERROR_T_tbd_set")]
  public static extern void CPC_M16C_CAN_ERROR_T_tbd_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_CAN_ERROR_T_tbd_get")]
  public static extern byte CPC_M16C_CAN_ERROR_T_tbd_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_M16C_CAN_ERROR_T")]
  public static extern IntPtr new_CPC_M16C_CAN_ERROR_T();

  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_CAN_MSG_T")]
  public static extern void delete_CPC_CAN_MSG_T(HandleRef self);

  /// <summary>
  /// id is a uint, the one 32-bit field of this structure. Setting it leaves length and msg
  /// unchanged, so each field needs its own call.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_MSG_T_id_set")]
  public static extern void CPC_CAN_MSG_T_id_set(HandleRef self, uint value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_MSG_T_id_get")]
  public static extern uint CPC_CAN_MSG_T_id_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_MSG_T_length_set")]
  public static extern void CPC_CAN_MSG_T_length_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_MSG_T_length_get")]
  public static extern byte CPC_CAN_MSG_T_length_get(HandleRef self);

  /// <summary>
  /// The byte[] is passed as a pointer to its data for the duration of the call. No length crosses
  /// with it, so the array size and the length field are kept consistent only by the caller.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_MSG_T_msg_set")]
  public static extern void CPC_CAN_MSG_T_msg_set(HandleRef self, byte[] value);

  /// <summary>
  /// The getter returns an IntPtr, not a byte[], so reading is not symmetric with the setter:
  /// copying bytes out, for example with Marshal.Copy, and choosing the count is left to the
  /// caller.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_MSG_T_msg_get")]
  public static extern IntPtr CPC_CAN_MSG_T_msg_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_CAN_MSG_T")]
  public static extern IntPtr new_CPC_CAN_MSG_T();

  /// <summary>
  /// The cc_params entries handle nested structures by pointer. set passes the HandleRef of a
  /// PCA82C200, SJA1000 or M16C wrapper, and get returns a bare IntPtr that carries no ownership.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_CAN_PARAMS_T_cc_params")]
  public static extern void delete_CPC_CAN_PARAMS_T_cc_params(HandleRef self);

  /// <summary>
  /// As with the send entries, a null wrapper passed through getCPtr arrives here as a zero
  /// pointer.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_PARAMS_T_cc_params_m16c_basic_set")]
  public static extern void CPC_CAN_PARAMS_T_cc_params_m16c_basic_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_PARAMS_T_cc_params_m16c_basic_get")]
  public static extern IntPtr CPC_CAN_PARAMS_T_cc_params_m16c_basic_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_PARAMS_T_cc_params_sja1000_set")]
  public static extern void CPC_CAN_PARAMS_T_cc_params_sja1000_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_PARAMS_T_cc_params_sja1000_get")]
  public static extern IntPtr CPC_CAN_PARAMS_T_cc_params_sja1000_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_PARAMS_T_cc_params_pca82c200_set")]
  public static extern void CPC_CAN_PARAMS_T_cc_params_pca82c200_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_PARAMS_T_cc_params_pca82c200_get")]
  public static extern IntPtr CPC_CAN_PARAMS_T_cc_params_pca82c200_get(HandleRef self);

  /// <summary>
  /// Allocates the nested cc_params part as a structure of its own, with its own delete_ entry
  /// above.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_CAN_PARAMS_T_cc_params")]
  public static extern IntPtr new_CPC_CAN_PARAMS_T_cc_params();

  /// <summary>
  /// CPC_MSG_T entries: type, length and msgid are bytes, and the two ts_ fields are uint.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_MSG_T")]
  public static extern void delete_CPC_MSG_T(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_type_set")]
  public static extern void CPC_MSG_T_type_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_type_get")]
  public static extern byte CPC_MSG_T_type_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_length_set")]
  public static extern void CPC_MSG_T_length_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_length_get")]
  public static extern byte CPC_MSG_T_length_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msgid_set")]
  public static extern void CPC_MSG_T_msgid_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msgid_get")]
  public static extern byte CPC_MSG_T_msgid_get(HandleRef self);

  /// <summary>
  /// The time stamp is split across two uint fields, each 0 to 4294967295, and nothing here joins
  /// them into one value.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_ts_sec_set")]
  public static extern void CPC_MSG_T_ts_sec_set(HandleRef self, uint value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_ts_sec_get")]
  public static extern uint CPC_MSG_T_ts_sec_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_ts_nsec_set")]
  public static extern void CPC_MSG_T_ts_nsec_set(HandleRef self, uint value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_ts_nsec_get")]
  public static extern uint CPC_MSG_T_ts_nsec_get(HandleRef self);

  /// <summary>
  /// CPC_MSG_T has a getter for msg but no setter. Its members can be changed through the
  /// CPC_MSG_T_msg_ entries below on the returned pointer.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_get")]
  public static extern IntPtr CPC_MSG_T_msg_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_MSG_T")]
  public static extern IntPtr new_CPC_MSG_T();

  /// <summary>
  /// Each member of the msg part has its own get and set. Structure members cross as HandleRef on
  /// the way in and as IntPtr on the way out, while busload and canstate are plain bytes.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_MSG_T_msg")]
  public static extern void delete_CPC_MSG_T_msg(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_generic_access_set")]
  public static extern void CPC_MSG_T_msg_generic_access_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_generic_access_get")]
  public static extern IntPtr CPC_MSG_T_msg_generic_access_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_canmsg_set")]
  public static extern void CPC_MSG_T_msg_canmsg_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_canmsg_get")]
  public static extern IntPtr CPC_MSG_T_msg_canmsg_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_canparams_set")]
  public static extern void CPC_MSG_T_msg_canparams_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_canparams_get")]
  public static extern IntPtr CPC_MSG_T_msg_canparams_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_confirmation_set")]
  public static extern void CPC_MSG_T_msg_confirmation_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_confirmation_get")]
  public static extern IntPtr CPC_MSG_T_msg_confirmation_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_info_set")]
  public static extern void CPC_MSG_T_msg_info_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_info_get")]
  public static extern IntPtr CPC_MSG_T_msg_info_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_overrun_set")]
  public static extern void CPC_MSG_T_msg_overrun_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_overrun_get")]
  public static extern IntPtr CPC_MSG_T_msg_overrun_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_error_set")]
  public static extern void CPC_MSG_T_msg_error_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_error_get")]
  public static extern IntPtr CPC_MSG_T_msg_error_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_err_counter_set")]
  public static extern void CPC_MSG_T_msg_err_counter_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_err_counter_get")]
  public static extern IntPtr CPC_MSG_T_msg_err_counter_get(HandleRef self);

  /// <summary>
  /// busload is a single byte, 0 to 255, read and written directly without a nested structure.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_busload_set")]
  public static extern void CPC_MSG_T_msg_busload_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_busload_get")]
  public static extern byte CPC_MSG_T_msg_busload_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_canstate_set")]
  public static extern void CPC_MSG_T_msg_canstate_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_MSG_T_msg_canstate_get")]
  public static extern byte CPC_MSG_T_msg_canstate_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_MSG_T_msg")]
  public static extern IntPtr new_CPC_MSG_T_msg();

  /// <summary>
  /// CPC_CONFIRM_T has one byte field, result, plus its own allocate and free entries.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_CONFIRM_T")]
  public static extern void delete_CPC_CONFIRM_T(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CONFIRM_T_result_set")]
  public static extern void CPC_CONFIRM_T_result_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CONFIRM_T_result_get")]
  public static extern byte CPC_CONFIRM_T_result_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_CONFIRM_T")]
  public static extern IntPtr new_CPC_CONFIRM_T();

  /// <summary>
  /// CPC_INIT_PARAMS_T holds one nested member, canparams, set by HandleRef and read back as a bare
  /// IntPtr.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_INIT_PARAMS_T")]
  public static extern void delete_CPC_INIT_PARAMS_T(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INIT_PARAMS_T_canparams_set")]
  public static extern void CPC_INIT_PARAMS_T_canparams_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INIT_PARAMS_T_canparams_get")]
  public static extern IntPtr CPC_INIT_PARAMS_T_canparams_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_INIT_PARAMS_T")]
  public static extern IntPtr new_CPC_INIT_PARAMS_T();

  /// <summary>
  /// CPC_CAN_PARAMS_T pairs a byte cc_type with the nested cc_params part.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_CAN_PARAMS_T")]
  public static extern void delete_CPC_CAN_PARAMS_T(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_PARAMS_T_cc_type_set")]
  public static extern void CPC_CAN_PARAMS_T_cc_type_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_PARAMS_T_cc_type_get")]
  public static extern byte CPC_CAN_PARAMS_T_cc_type_get(HandleRef self);

  /// <summary>
  /// cc_params has a getter but no setter in this structure. Its nested fields are written through
  /// the CPC_CAN_PARAMS_T_cc_params_ entries above, using the returned pointer.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_PARAMS_T_cc_params_get")]
  public static extern IntPtr CPC_CAN_PARAMS_T_cc_params_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_CAN_PARAMS_T")]
  public static extern IntPtr new_CPC_CAN_PARAMS_T();

  /// <summary>
  /// The two counters, rx and tx, are separate byte fields, each 0 to 255, with no entry that reads
  /// both at once.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_CAN_ERR_COUNTER_T")]
  public static extern void delete_CPC_CAN_ERR_COUNTER_T(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERR_COUNTER_T_rx_set")]
  public static extern void CPC_CAN_ERR_COUNTER_T_rx_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERR_COUNTER_T_rx_get")]
  public static extern byte CPC_CAN_ERR_COUNTER_T_rx_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERR_COUNTER_T_tx_set")]
  public static extern void CPC_CAN_ERR_COUNTER_T_tx_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERR_COUNTER_T_tx_get")]
  public static extern byte CPC_CAN_ERR_COUNTER_T_tx_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_CAN_ERR_COUNTER_T")]
  public static extern IntPtr new_CPC_CAN_ERR_COUNTER_T();

  /// <summary>
  /// CPC_CAN_ERROR_T_cc has a byte cc_type and a regs member that can only be read, as a bare
  /// IntPtr.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_CAN_ERROR_T_cc")]
  public static extern void delete_CPC_CAN_ERROR_T_cc(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERROR_T_cc_cc_type_set")]
  public static extern void CPC_CAN_ERROR_T_cc_cc_type_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERROR_T_cc_cc_type_get")]
  public static extern byte CPC_CAN_ERROR_T_cc_cc_type_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERROR_T_cc_regs_get")]
  public static extern IntPtr CPC_CAN_ERROR_T_cc_regs_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_CAN_ERROR_T_cc")]
  public static extern IntPtr new_CPC_CAN_ERROR_T_cc();

  /// <summary>
  /// CPC_SJA1000_CAN_ERROR_T calls this delete only while it owns the pointer. Its three properties
  /// map one to one onto the six accessors that follow.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_SJA1000_CAN_ERROR_T")]
  public static extern void delete_CPC_SJA1000_CAN_ERROR_T(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_CAN_ERROR_T_ecc_set")]
  public static extern void CPC_SJA1000_CAN_ERROR_T_ecc_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_CAN_ERROR_T_ecc_get")]
  public static extern byte CPC_SJA1000_CAN_ERROR_T_ecc_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_CAN_ERROR_T_rxerr_set")]
  public static extern void CPC_SJA1000_CAN_ERROR_T_rxerr_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_CAN_ERROR_T_rxerr_get")]
  public static extern byte CPC_SJA1000_CAN_ERROR_T_rxerr_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_CAN_ERROR_T_txerr_set")]
  public static extern void CPC_SJA1000_CAN_ERROR_T_txerr_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_CAN_ERROR_T_txerr_get")]
  public static extern byte CPC_SJA1000_CAN_ERROR_T_txerr_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_SJA1000_CAN_ERROR_T")]
  public static extern IntPtr new_CPC_SJA1000_CAN_ERROR_T();

  /// <summary>
  /// CPC_INFO_T entries: source and type are bytes, and msg is text.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_INFO_T")]
  public static extern void delete_CPC_INFO_T(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFO_T_source_set")]
  public static extern void CPC_INFO_T_source_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFO_T_source_get")]
  public static extern byte CPC_INFO_T_source_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFO_T_type_set")]
  public static extern void CPC_INFO_T_type_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFO_T_type_get")]
  public static extern byte CPC_INFO_T_type_get(HandleRef self);

  /// <summary>
  /// The managed string is copied into a temporary native buffer with CharSet.Ansi for this call.
  /// The getter returns an IntPtr, so reading the text back is left to the caller.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFO_T_msg_set")]
  public static extern void CPC_INFO_T_msg_set(HandleRef self, string value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_INFO_T_msg_get")]
  public static extern IntPtr CPC_INFO_T_msg_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_INFO_T")]
  public static extern IntPtr new_CPC_INFO_T();

  /// <summary>
  /// The cc_regs part holds an SJA1000 and an M16C member, each set by HandleRef and read as a bare
  /// IntPtr.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_CAN_ERROR_T_cc_regs")]
  public static extern void delete_CPC_CAN_ERROR_T_cc_regs(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERROR_T_cc_regs_sja1000_set")]
  public static extern void CPC_CAN_ERROR_T_cc_regs_sja1000_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERROR_T_cc_regs_sja1000_get")]
  public static extern IntPtr CPC_CAN_ERROR_T_cc_regs_sja1000_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERROR_T_cc_regs_m16c_set")]
  public static extern void CPC_CAN_ERROR_T_cc_regs_m16c_set(HandleRef self, HandleRef value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERROR_T_cc_regs_m16c_get")]
  public static extern IntPtr CPC_CAN_ERROR_T_cc_regs_m16c_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_CAN_ERROR_T_cc_regs")]
  public static extern IntPtr new_CPC_CAN_ERROR_T_cc_regs();

  /// <summary>
  /// CPC_SJA1000_PARAMS_T is built on the entries from here to new_CPC_SJA1000_PARAMS_T. Each of
  /// its properties uses one set and get pair, and its Dispose calls this delete only when it owns
  /// the pointer.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_SJA1000_PARAMS_T")]
  public static extern void delete_CPC_SJA1000_PARAMS_T(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_mode_set")]
  public static extern void CPC_SJA1000_PARAMS_T_mode_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_mode_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_mode_get(HandleRef self);

  /// <summary>
  /// The four codes and four masks are separate byte fields. Setting all of them takes eight calls,
  /// and no entry writes them together.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_code0_set")]
  public static extern void CPC_SJA1000_PARAMS_T_acc_code0_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_code0_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_acc_code0_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_code1_set")]
  public static extern void CPC_SJA1000_PARAMS_T_acc_code1_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_code1_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_acc_code1_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_code2_set")]
  public static extern void CPC_SJA1000_PARAMS_T_acc_code2_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_code2_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_acc_code2_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_code3_set")]
  public static extern void CPC_SJA1000_PARAMS_T_acc_code3_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_code3_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_acc_code3_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_mask0_set")]
  public static extern void CPC_SJA1000_PARAMS_T_acc_mask0_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_mask0_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_acc_mask0_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_mask1_set")]
  public static extern void CPC_SJA1000_PARAMS_T_acc_mask1_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_mask1_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_acc_mask1_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_mask2_set")]
  public static extern void CPC_SJA1000_PARAMS_T_acc_mask2_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_mask2_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_acc_mask2_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_mask3_set")]
  public static extern void CPC_SJA1000_PARAMS_T_acc_mask3_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_acc_mask3_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_acc_mask3_get(HandleRef self);

  /// <summary>
  /// btr0 and btr1 are two separate byte fields, each written and read by its own call.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_btr0_set")]
  public static extern void CPC_SJA1000_PARAMS_T_btr0_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_btr0_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_btr0_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_btr1_set")]
  public static extern void CPC_SJA1000_PARAMS_T_btr1_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_btr1_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_btr1_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_outp_contr_set")]
  public static extern void CPC_SJA1000_PARAMS_T_outp_contr_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_SJA1000_PARAMS_T_outp_contr_get")]
  public static extern byte CPC_SJA1000_PARAMS_T_outp_contr_get(HandleRef self);

  /// <summary>
  /// Returns a fresh pointer that the public CPC_SJA1000_PARAMS_T constructor wraps with ownership
  /// true.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_SJA1000_PARAMS_T")]
  public static extern IntPtr new_CPC_SJA1000_PARAMS_T();

  /// <summary>
  /// The M16C_BASIC structure has 17 byte fields, each with its own set and get pair: con0, con1,
  /// ctlr0, ctlr1, clk, and the acc_ groups.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_M16C_BASIC_PARAMS_T")]
  public static extern void delete_CPC_M16C_BASIC_PARAMS_T(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_con0_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_con0_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_con0_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_con0_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_con1_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_con1_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_con1_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_con1_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_ctlr0_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_ctlr0_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_ctlr0_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_ctlr0_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_ctlr1_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_ctlr1_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_ctlr1_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_ctlr1_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_clk_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_clk_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_clk_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_clk_get(HandleRef self);

  /// <summary>
  /// The acc_std_ fields come in pairs numbered 0 and 1, while the acc_ext_ fields come in fours
  /// numbered 0 to 3, for codes and masks alike.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_std_code0_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_std_code0_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_std_code0_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_std_code0_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_std_code1_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_std_code1_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_std_code1_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_std_code1_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_code0_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_ext_code0_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_code0_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_ext_code0_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_code1_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_ext_code1_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_code1_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_ext_code1_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_code2_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_ext_code2_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_code2_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_ext_code2_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_code3_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_ext_code3_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_code3_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_ext_code3_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_std_mask0_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_std_mask0_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_std_mask0_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_std_mask0_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_std_mask1_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_std_mask1_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_std_mask1_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_std_mask1_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_mask0_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_ext_mask0_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_mask0_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_ext_mask0_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_mask1_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_ext_mask1_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_mask1_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_ext_mask1_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_mask2_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_ext_mask2_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_mask2_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_ext_mask2_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_mask3_set")]
  public static extern void CPC_M16C_BASIC_PARAMS_T_acc_ext_mask3_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_M16C_BASIC_PARAMS_T_acc_ext_mask3_get")]
  public static extern byte CPC_M16C_BASIC_PARAMS_T_acc_ext_mask3_get(HandleRef self);

  /// <summary>
  /// Allocates the M16C_BASIC structure. The pointer must be freed once with
  /// delete_CPC_M16C_BASIC_PARAMS_T.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_M16C_BASIC_PARAMS_T")]
  public static extern IntPtr new_CPC_M16C_BASIC_PARAMS_T();

  /// <summary>
  /// CPC_CAN_ERROR_T has a byte ecode that can be set and read, and a nested cc part that can only
  /// be read.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_CAN_ERROR_T")]
  public static extern void delete_CPC_CAN_ERROR_T(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERROR_T_ecode_set")]
  public static extern void CPC_CAN_ERROR_T_ecode_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERROR_T_ecode_get")]
  public static extern byte CPC_CAN_ERROR_T_ecode_get(HandleRef self);

  /// <summary>
  /// cc has no setter here. Its contents are reached through the returned pointer with the
  /// CPC_CAN_ERROR_T_cc_ entries above.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_CAN_ERROR_T_cc_get")]
  public static extern IntPtr CPC_CAN_ERROR_T_cc_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_CAN_ERROR_T")]
  public static extern IntPtr new_CPC_CAN_ERROR_T();

  /// <summary>
  /// CPC_OVERRUN_T has two byte fields, ovr_event and count.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="delete_CPC_OVERRUN_T")]
  public static extern void delete_CPC_OVERRUN_T(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_OVERRUN_T_ovr_event_set")]
  public static extern void CPC_OVERRUN_T_ovr_event_set(HandleRef self, byte value);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_OVERRUN_T_ovr_event_get")]
  public static extern byte CPC_OVERRUN_T_ovr_event_get(HandleRef self);

  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_OVERRUN_T_count_set")]
  public static extern void CPC_OVERRUN_T_count_set(HandleRef self, byte value);

  /// <summary>
  /// count is a byte, so it can hold only 0 to 255, and no wider count is exposed through this
  /// entry.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="CPC_OVERRUN_T_count_get")]
  public static extern byte CPC_OVERRUN_T_count_get(HandleRef self);

  /// <summary>
  /// As with every new_ entry here, the returned pointer must be freed exactly once with
  /// delete_CPC_OVERRUN_T, or handed to a wrapper that owns it.
  /// </summary>
  [DllImport("cpclibnet-cxx-swig", EntryPoint="new_CPC_OVERRUN_T")]
  public static extern IntPtr new_CPC_OVERRUN_T();
}
