// Stand-in for the PCAN-Basic API: the bitrates a channel is initialized with.
namespace Peak.Can.Basic
{
    /// <summary>
    /// BTR0/BTR1 register values of the CAN bitrates, as PCAN-Basic documents them.
    /// </summary>
    public enum TPCANBaudrate : ushort
    {
        PCAN_BAUD_500K = 0x001C,
        PCAN_BAUD_250K = 0x011C,
        PCAN_BAUD_125K = 0x031C,
    }
}
