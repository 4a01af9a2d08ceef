/*
 * Converts one raw message from the native wrapper into the matching C# message type, copying the
 * fields that type needs and adding a timestamp in seconds. Each type check runs in turn on the
 * same raw type. A type that none of them matches leaves the result null, and the channel's Handle
 * method then returns null without raising any events.
 */
namespace cpclibnet.messages {
  /// <summary>
  /// Creates C# messages from swig-wrapped types CPC_MSG_T
  /// </summary>
  internal class MessageFactory {
    /// <summary>
    /// Route converted message received from swig-cpc to C# message
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public static CPC_Message CreateFrom(CPC_MSG_T msg)
    {
      CPC_Message received = null;
      if(msg.type == cpclibnet_cxx_swig.CPC_MSG_T_CAN
	 || msg.type == cpclibnet_cxx_swig.CPC_MSG_T_XCAN
	 || msg.type == cpclibnet_cxx_swig.CPC_MSG_T_RTR
	 || msg.type == cpclibnet_cxx_swig.CPC_MSG_T_XRTR) {
	bool isRtr = false;
	bool isExt = false;
	CPC_CAN_MSG_T m = msg.msg.canmsg;
	// The four CAN variants differ only in two flags: RTR and XRTR set isRtr, and XCAN and XRTR
	// set isExt.
	if(msg.type == cpclibnet_cxx_swig.CPC_MSG_T_RTR || msg.type == cpclibnet_cxx_swig.CPC_MSG_T_XRTR) isRtr = true;
	if(msg.type == cpclibnet_cxx_swig.CPC_MSG_T_XCAN || msg.type == cpclibnet_cxx_swig.CPC_MSG_T_XRTR) isExt = true;
	received = new CPC_CANMessage(m.id, m.length, m.msg, isRtr, isExt);
      }
      if(msg.type == cpclibnet_cxx_swig.CPC_MSG_T_CANSTATE) {
	received = new CPC_CANState(msg.msg.canstate);
      }
      if(msg.type == cpclibnet_cxx_swig.CPC_MSG_T_CANERROR) {
	received = new CPC_CANError(msg.msg.error.cc.regs.sja1000.ecc, msg.msg.error.cc.regs.sja1000.rxerr, msg.msg.error.cc.regs.sja1000.txerr);
      }
      if(msg.type == cpclibnet_cxx_swig.CPC_MSG_T_OVERRUN) {
	received = new CPC_Overrun(msg.msg.overrun.ovr_event, msg.msg.overrun.count);
      }
      if(msg.type == cpclibnet_cxx_swig.CPC_MSG_T_DISCONNECTED) {
	received = new CPC_Message(CPC_Message.message_type.CPC_MSG_T_DISCONNECTED);
      }
      if(received != null) {
	// Adds the nanoseconds as a fraction of a second, so 5 s and 250000000 ns give 5.25.
	received.Timestamp = msg.ts_sec + msg.ts_nsec/1000000000.0;
      }
      return received;
    }
  }
}
