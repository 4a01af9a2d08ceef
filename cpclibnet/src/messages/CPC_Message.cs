using System;
namespace cpclibnet.messages {
  /// <summary>
  /// Represents a CPC message according to the protocol including its methods and properties.
  /// </summary>
  public class CPC_Message {

    /// <summary>
    /// Message types
    /// </summary>
    public enum message_type : int {
      /// <summary>
      /// These values are this library's own numbering and are not the device's type codes;
      /// MessageFactory maps between the two.
      /// </summary>
      CPC_MSG_T_CAN, // CAN data frame
      CPC_MSG_T_CANSTATE, // CAN state change
      CPC_MSG_T_CANERROR, // CAN error
      CPC_MSG_T_OVERRUN, // Overrun
      CPC_MSG_T_DISCONNECTED, // Device got disconnected
    }

    /// <summary>
    /// Seconds as a double, set by MessageFactory from the device's seconds and nanoseconds.
    /// </summary>
    private double m_Timestamp;
    /// <summary>
    /// The timestamp member
    /// </summary>
    public double Timestamp {
      get {return m_Timestamp;}
      set {m_Timestamp = value;}
    }
    
    private message_type type;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="type">type</param>
    public CPC_Message(message_type type) {
      Type = type;
    }

    /// <summary>
    /// The Type member.
    /// </summary>
    public message_type Type {
      get {return type;}
      set {type = value;}
    }

    public override String ToString() {
      String sTyp;
      switch(Type) {
      case message_type.CPC_MSG_T_CAN:
      sTyp = "CPC_MSG_T_CAN";
      break;

      case message_type.CPC_MSG_T_CANERROR:
      sTyp = "CPC_MSG_T_CANERROR";
      break;
      
      case message_type.CPC_MSG_T_CANSTATE:
      sTyp = "CPC_MSG_T_CANSTATE";
      break;
      
      case message_type.CPC_MSG_T_OVERRUN:
      sTyp = "CPC_MSG_T_OVERRUN";
      break;
      
      case message_type.CPC_MSG_T_DISCONNECTED:
      sTyp = "CPC_MSG_T_DISCONNECTED";
      break;

      default:
      sTyp = "UNKNOWN";
      break;
      }
      // Unmapped enum values are shown as UNKNOWN instead of failing.
      return Timestamp+"("+sTyp+")";
    }
  }
}
