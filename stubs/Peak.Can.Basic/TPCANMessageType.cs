// Stand-in for the PCAN-Basic API: the kinds of CAN frame.
namespace Peak.Can.Basic
{
    /// <summary>
    /// Frame kinds of TPCANMsg.MSGTYPE, values as PCAN-Basic documents them.
    /// </summary>
    public enum TPCANMessageType : byte
    {
        PCAN_MESSAGE_STANDARD = 0x00,
        PCAN_MESSAGE_EXTENDED = 0x02,
    }
}
