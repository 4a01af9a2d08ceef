// Stand-in for the PCAN-Basic API: a CAN frame as Read and Write pass it.
namespace Peak.Can.Basic
{
    /// <summary>
    /// One CAN frame: identifier, kind, length and up to eight data bytes.
    /// </summary>
    public struct TPCANMsg
    {
        public uint ID;
        public TPCANMessageType MSGTYPE;
        public byte LEN;
        public byte[] DATA;
    }
}
