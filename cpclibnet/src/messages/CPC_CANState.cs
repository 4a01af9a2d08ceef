namespace cpclibnet.messages {
  /// <summary>
  /// Represents a CAN state change message according to the CPC API including its methods and properties.
  /// </summary>
  public class CPC_CANState : CPC_Message {
    private byte m_State;
    
    /// <summary>
    /// The State member.
    /// </summary>
    public byte State {
      get {return m_State;}
      set {m_State = value;}
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="state">state</param>
    public CPC_CANState(byte state) : base(message_type.CPC_MSG_T_CANSTATE) {
      State = state;
    }

    /// <summary>
    /// Returns true, if the channel state is BUS_OFF.
    /// </summary>
    /// <returns></returns>
    public bool IsBusOff() {
      // Bit 7 (value 128) of the state byte marks bus off; it can be set together with the warning
      // bit.
      return (State & cpclibnet_cxx_swig.CPC_CAN_STATE_BUSOFF) == cpclibnet_cxx_swig.CPC_CAN_STATE_BUSOFF;
    }
    /// <summary>
    /// Returns true, if the channel state is warning limit reached.
    /// </summary>
    /// <returns></returns>
    public bool IsWarningLimitReached() {
      // Bit 6 (value 64) marks that the warning limit was reached.
      return (State & cpclibnet_cxx_swig.CPC_CAN_STATE_ERROR) == cpclibnet_cxx_swig.CPC_CAN_STATE_ERROR;
    }
  }
}
