using System;
namespace cpclibnet.messages {
  /// <summary>
  /// Represents a CAN error message according to the CPC API including its methods and properties.
  /// </summary>
  public class CPC_CANError : CPC_Message {

    private byte m_ErrorCheckCode;
    private byte m_RxErrorCounter;
    private byte m_TxErrorCounter;

    /// <summary>
    /// Direction of occured error (incoming or outgoing)
    /// </summary>
    public enum direction : int {
      DIR_IN = 0,
      DIR_OUT = 1,
    }

    /// <summary>
    /// Type of CAN standard error
    /// </summary>
    public enum error_type : int {
      STUFF_ERROR = 0,
      BIT_ERROR = 1,
      FORM_ERROR = 2,
      OTHER_ERROR = 3,
    }

    /// <summary>
    /// The Error Check Code member
    /// </summary>
    public byte ErrorCheckCode {
      get {return m_ErrorCheckCode;}
      set {m_ErrorCheckCode = value;}
    }

    /// <summary>
    /// Receiption error counter
    /// </summary>
    public byte RxErrorCounter {
      get {return m_RxErrorCounter;}
      set {m_RxErrorCounter = value;}
    }

    /// <summary>
    /// Transmittion error counter
    /// </summary>
    public byte TxErrorCounter {
      get {return m_TxErrorCounter;}
      set {m_TxErrorCounter = value;}
    }
    
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="ecc">error check code according to spec</param>
    /// <param name="rx_err">receiption error counter</param>
    /// <param name="tx_err">transmittion error counter</param>
    public CPC_CANError(byte ecc, byte rx_err, byte tx_err) : base(message_type.CPC_MSG_T_CANERROR) {
      m_ErrorCheckCode = ecc;
      m_RxErrorCounter = rx_err;
      m_TxErrorCounter = tx_err;
    }

    /// <summary>
    /// Error direction
    /// </summary>
    public direction Direction {
      get {
	// Bit 5 of the error check code (value 32) set means an incoming error; clear means outgoing.
	// For example, 0x20 gives DIR_IN.
	if((m_ErrorCheckCode & 32) != 32) return direction.DIR_OUT;
	else return direction.DIR_IN;
      }
    }

    /// <summary>
    /// Error type
    /// </summary>
    public error_type ErrorType {
      get {
	// The top two bits (mask 192) select the type: 0 is bit, 64 form, 128 stuff, and 192 any
	// other. For example, 0x85 gives STUFF_ERROR.
	if((m_ErrorCheckCode & 192) == 0x0) {
	  return error_type.BIT_ERROR;
	}
	else if((m_ErrorCheckCode & 192) == 64) {
	  return error_type.FORM_ERROR;
	}
	else if((m_ErrorCheckCode & 192) == 128) {
	  return error_type.STUFF_ERROR;
	}
	else return error_type.OTHER_ERROR;
      }
    }
  }
}
