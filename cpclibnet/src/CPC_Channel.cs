using System;
using cpclibnet.messages;
namespace cpclibnet {
  /// <summary>
  /// Represents a channel according to the CPC API including its methods and properties.
  /// </summary>
  public class CPC_Channel : IDisposable {
#region Classwide constants

    public static readonly ushort CONTR_CAN_Message = (ushort)cpclibnet_cxx_swig.CONTR_CAN_Message;
    public static readonly ushort CONTR_CAN_State = (ushort)cpclibnet_cxx_swig.CONTR_CAN_State;
    public static readonly ushort CONTR_BusError = (ushort)cpclibnet_cxx_swig.CONTR_BusError;
    public static readonly ushort CONTR_CONT_ON = (ushort)cpclibnet_cxx_swig.CONTR_CONT_ON;
    public static readonly ushort CONTR_CONT_OFF = (ushort)cpclibnet_cxx_swig.CONTR_CONT_OFF;
    public static readonly ushort CONTR_SING_ON = (ushort)cpclibnet_cxx_swig.CONTR_SING_ON;
    public static readonly byte EVENT_READ = (byte)cpclibnet_cxx_swig.EVENT_READ;
    public static readonly byte EVENT_WRITE = (byte)cpclibnet_cxx_swig.EVENT_WRITE;
#endregion

#region Members

    /// <summary>
    /// A negative value marks the channel as not open; the constructor, a failed open and
    /// CloseChannel all set it back to -1, and every guarded method checks for it.
    /// </summary>
    private int m_Handle;
    private string m_Channel;
    
#endregion Members

#region Delegates
    public delegate void GeneralMessageHandler(CPC_Channel channel, CPC_Message message);
    public delegate void CANMessageHandler(CPC_Channel channel, CPC_CANMessage message);
    public delegate void CANStateHandler(CPC_Channel channel, CPC_CANState state);
    public delegate void OverrunHandler(CPC_Channel channel, CPC_Overrun overrun);
    public delegate void BusErrorHandler(CPC_Channel channel, CPC_CANError error);
#endregion Delegates


    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="channel">name of the channel. E.g. /dev/pcan0</param>
    public CPC_Channel(string channel) {
      m_Channel = channel;
      m_Handle = -1;
    }

    /// <summary>
    /// Meant to encapsulate CPC_OpenChannel() and CPC_CANInit() in one method.
    /// </summary>
    /// <param name="btr0"></param>
    /// <param name="btr1"></param>
    /// <returns></returns>
    public int OpenChannel(byte btr0, byte btr1) {
      // On failure the negative code is kept in m_Handle, so the channel stays marked as not open
      // and is returned to the caller unchanged.
      m_Handle = cpclibnet_cxx_swig.CPC_OpenChannel(m_Channel);
      if(m_Handle < 0) return m_Handle;
      // A timing the device refuses closes the channel again and returns the device's code.
      int retval = SetBaudrate(btr0, btr1);
      if(retval < 0) {
        CloseChannel();
        return retval;
      }
      return m_Handle;
    }

    /// <summary>
    /// Meant to encapsulate CPC_CloseChannel().
    /// </summary>
    /// <returns></returns>
    public int CloseChannel() {
      int retval = 0;
      // A second close, or a close before any open, returns this code instead of calling the
      // device.
      if(m_Handle < 0) return cpclibnet_cxx_swig.CPC_ERR_CHANNEL_NOT_ACTIVE;
      retval = cpclibnet_cxx_swig.CPC_CloseChannel(m_Handle);
      // The handle is reset even when the device reports an error, so the channel is never closed
      // twice.
      m_Handle = -1;
      return retval;
    }
    
    /// <summary>
    /// Meant to encapsulate CPC_CANInit().
    /// </summary>
    /// <param name="btr0">Timing register 0</param>
    /// <param name="btr1">Timing register 1</param>
    /// <returns></returns>
    public int SetBaudrate(byte btr0, byte btr1) {
      if(m_Handle < 0) return cpclibnet_cxx_swig.CPC_ERR_CHANNEL_NOT_ACTIVE;
      // Initialize adapter
      CPC_INIT_PARAMS_T InitParams = cpclibnet_cxx_swig.CPC_GetInitParamsPtr(m_Handle);
      // The parameters are written into the structure returned for this handle before CPC_CANInit
      // is called, so this order must be kept.
      InitParams.canparams.cc_params.sja1000.btr0 = btr0;
      InitParams.canparams.cc_params.sja1000.btr1 = btr1;
      InitParams.canparams.cc_params.sja1000.mode = 0;
      InitParams.canparams.cc_params.sja1000.outp_contr = 0xDA;
      return cpclibnet_cxx_swig.CPC_CANInit(m_Handle, 0);
    }

    /// <summary>
    /// Meant to encapsulate CPC_Control().
    /// </summary>
    /// <param name="control"></param>
    /// <returns></returns>
    public int Control(int control) {
      // No open-channel check here; with a closed channel the -1 handle goes to the device call as
      // it is.
      return cpclibnet_cxx_swig.CPC_Control(m_Handle, (ushort)control);
    }

  /// <summary>
  /// This event is fired if the class receives a CAN message.
  /// </summary>
  public event CANMessageHandler CANMessageReceived;
  /// <summary>
  /// This event is fired if the class receives a status message.
  /// </summary>
  public event CANStateHandler CANStateChanged;
  /// <summary>
  /// This event is fired if an overrun occured. Check the instance parameter (CPC_Overrun) for details (bitrate too high/event overrun).
  /// </summary>
  public event OverrunHandler OverrunOccured;
  /// <summary>
  /// This event is fired if a bus error occured.
  /// </summary>
  public event BusErrorHandler BusErrorDetected;
  /// <summary>
  /// This event is fired if any message was received. Use it instead of the other events if you need timing information. Note for overruns
  /// the timestamps do not reflect the time at which the overrun(s) occured but only the point in time at which it was detected. An internal
  /// queue is used, but only one OverrunOccured event is fired (CPC_Overrun.Count represents the number of overruns). You need to monitor
  /// the MessageReceived event in order to calculate timings correctly in this case!
  /// </summary>
  public event GeneralMessageHandler MessageReceived;
  public event GeneralMessageHandler DeviceDisconnected;

    /// <summary>
    /// Meant to encapsulate CPC_Handle() and multicast the received messages to the distinct event channels (EVENT_READ etc.).
    /// </summary>
    /// <returns></returns>
    public CPC_Message Handle() {
      // Returns null both when no channel is open and when nothing usable was received, so callers
      // cannot tell these apart from the result.
      if(m_Handle < 0) return null;
      CPC_MSG_T msg = cpclibnet_cxx_swig.CPC_Handle(m_Handle);
      if(msg == null) return null;
      
      CPC_Message received = MessageFactory.CreateFrom(msg);
      
      // Message types the factory does not map yield null and raise no event at all.
      if(received == null) return null;
      
      switch(received.Type) {
      case CPC_Message.message_type.CPC_MSG_T_CAN:
      // Multicast to all listeners
      if(CANMessageReceived != null) CANMessageReceived(this, (CPC_CANMessage)received);
      break;

      case CPC_Message.message_type.CPC_MSG_T_CANERROR:
      if(BusErrorDetected != null) BusErrorDetected(this, (CPC_CANError)received);
      break;

      case CPC_Message.message_type.CPC_MSG_T_CANSTATE:
      if(CANStateChanged != null) CANStateChanged(this, (CPC_CANState)received);
      break;

      case CPC_Message.message_type.CPC_MSG_T_OVERRUN:
      if(OverrunOccured != null) OverrunOccured(this, (CPC_Overrun)received);
      break;
      
      case CPC_Message.message_type.CPC_MSG_T_DISCONNECTED:
      if(DeviceDisconnected != null) DeviceDisconnected(this, received);
      break;
      }
      // MessageReceived fires after the typed event for every message, including disconnects, so a
      // handler on both sees each message twice.
      if(MessageReceived != null) MessageReceived(this, received);
      return received;
    }

    /// <summary>
    /// Meant to encapsulate CPC_WaitForEvent().
    /// </summary>
    /// <param name="timeout"></param>
    /// <param name="events"></param>
    /// <returns></returns>
    public int WaitForEvent(int timeout, byte events) {
      // Like Control, this passes the handle on without checking that the channel is open.
      return cpclibnet_cxx_swig.CPC_WaitForEvent(m_Handle, timeout, events);
    }

  /// <summary>
  /// Sends a message according to the CPC protocol.
  /// </summary>
  /// <param name="message">CPC_CANMessage instance to be send.</param>
  /// <returns>Zero on success, reply code from the device or internal error code on error</returns>
    public int SendMessage(CPC_CANMessage message) {
      CPC_CAN_MSG_T msg = new CPC_CAN_MSG_T();
      msg.id = message.Id;
      msg.length = message.Length;
      // Remote frames carry no data, so only the id and length are set for them.
      if(!message.IsRtr) {
	msg.msg = message.Data;
      }
      // The IsExt and IsRtr flags choose one of four send calls; none asks the device for a
      // confirmation.
      if(!message.IsExt) {
	if(message.IsRtr) return cpclibnet_cxx_swig.CPC_SendRTR(m_Handle, (byte)cpclibnet_cxx_swig.DO_NOT_CONFIRM, msg);
	else return cpclibnet_cxx_swig.CPC_SendMsg(m_Handle, (byte)cpclibnet_cxx_swig.DO_NOT_CONFIRM, msg);
      }
      else {
	if(message.IsRtr) return cpclibnet_cxx_swig.CPC_SendXRTR(m_Handle, (byte)cpclibnet_cxx_swig.DO_NOT_CONFIRM, msg);
	else return cpclibnet_cxx_swig.CPC_SendXMsg(m_Handle, (byte)cpclibnet_cxx_swig.DO_NOT_CONFIRM, msg);
      }
    }

    /// <summary>
    /// Automatically closes the channel, if it hasn't been closed previously.
    /// </summary>
    public virtual void Dispose() {
      // Skips closing when already closed, so Dispose can be called more than once.
      if(m_Handle >= 0) CloseChannel();
    }
  }
}
