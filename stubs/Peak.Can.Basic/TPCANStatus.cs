// Stand-in for the PCAN-Basic API: the status codes its functions return.
namespace Peak.Can.Basic
{
    /// <summary>
    /// Results of the PCAN-Basic functions, values as PCAN-Basic documents them.
    /// </summary>
    public enum TPCANStatus : uint
    {
        PCAN_ERROR_OK = 0x00000,
        PCAN_ERROR_QRCVEMPTY = 0x00020,
        PCAN_ERROR_ILLHW = 0x01400,
        PCAN_ERROR_INITIALIZE = 0x4000000,
    }
}
