/*
 * Holds an overrun report as a message. Its Event byte is a bit set that three flag properties
 * test against the wrapper's mask constants, and its Count is compared with a hardware threshold.
 */
namespace cpclibnet.messages {
  /// <summary>
  /// Represents a CPC overrun error.
  /// </summary>
  public class CPC_Overrun : CPC_Message {
    private byte m_Event;
    private byte m_Count;

    public byte Event {
      get {return m_Event;}
      set {m_Event = value;}
    }

    /// <summary>
    /// True only when every bit of the CAN overrun mask is set in Event, so other set bits don't
    /// change the result.
    /// </summary>
    public bool IsCANEvent {
      get {return (Event & cpclibnet_cxx_swig.CPC_OVR_EVENT_CAN) == cpclibnet_cxx_swig.CPC_OVR_EVENT_CAN;}
    }

    public bool IsCANStateEvent {
      get {return (Event & cpclibnet_cxx_swig.CPC_OVR_EVENT_CANSTATE) == cpclibnet_cxx_swig.CPC_OVR_EVENT_CANSTATE;}
    }

    public bool IsBusErrorEvent {
      get {return (Event & cpclibnet_cxx_swig.CPC_OVR_EVENT_BUSERROR) == cpclibnet_cxx_swig.CPC_OVR_EVENT_BUSERROR;}
    }

    /// <summary>
    /// Tests Count, not Event: any count at or above the wrapper's hardware constant counts as a
    /// hardware overrun.
    /// </summary>
    public bool IsHardwareOverrun {
      get {return Count >= cpclibnet_cxx_swig.CPC_OVR_HW;}
    }

    public byte Count {
      get {return m_Count;}
      set {m_Count = value;}
    }
    
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="source">the overrun event source</param>
    /// <param name="count">the overrun count</param>
    public CPC_Overrun(byte source, byte count) : base(message_type.CPC_MSG_T_OVERRUN) {
      Count = count;
      Event = source;
    }
  }
}
