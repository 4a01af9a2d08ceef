using System;
namespace cpclibnet.messages {
  /// <summary>
  /// Represents a valid CAN message according to the CPC API including its methods and properties.
  /// </summary>
  public class CPC_CANMessage : CPC_Message {
    private uint m_Id;
    private byte m_Length;
    private bool m_IsRtr;
    private bool m_IsExt;
    /// <summary>
    /// A public field instead of a property; it is not checked against Length and may differ from
    /// it.
    /// </summary>
    public byte[] Data; // access performance
    

    /// <summary>
    /// The Id member.
    /// </summary>
    public uint Id {
      get {return m_Id;}
      set {m_Id = value;}
    }

    /// <summary>
    /// The Length member. Length is equal to the Data vector size, which is
    /// used to generate and restore the CAN message data.
    /// </summary>
    public byte Length {
      get {return m_Length;}
      set {m_Length = value;}
    }
    
    /// <summary>
    /// The Is Remote Transmission Request member.
    /// </summary>
    public bool IsRtr {
      get {return m_IsRtr;}
      set {m_IsRtr = value;}
    }

    /// <summary>
    /// The Is Extended member (29bit instead of 11bit Ids).
    /// </summary>
    public bool IsExt {
      get {return m_IsExt;}
      set {m_IsExt = value;}
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="len">length</param>
    /// <param name="data">message data</param>
    /// <param name="isRtr">is Rtr</param>
    /// <param name="isExt">is Extended</param>
    public CPC_CANMessage(uint id, byte len, byte[] data, bool isRtr, bool isExt) : base(message_type.CPC_MSG_T_CAN) {
      m_Id = id;
      m_Length = len;
      Data = data;
      m_IsRtr = isRtr;
      m_IsExt = isExt;
    }
    
    public override String ToString() {
      String sTyp;
      if(!m_IsExt) {
	if(m_IsRtr) sTyp = "RTR"; else sTyp = "CAN";
      }
      else {
	if(m_IsRtr) sTyp = "XRTR"; else sTyp = "XCAN";
      }
      // The output looks like "timestamp(type) XCAN Id 291 DLC 2 Data 1 2", with the id and bytes
      // in decimal.
      String retval = base.ToString()+" "+sTyp+" Id "+ m_Id+" DLC "+ m_Length+" Data";
      // Data is not checked for null here, so a message built with null data fails in ToString.
      foreach(byte b in Data) {
	retval += " "+b;
      }
      return retval;
    }
  }
}
