// Stand-in for the PCAN-Basic API: the parameters PCANBasic.GetValue reads.
namespace Peak.Can.Basic
{
    /// <summary>
    /// Parameter codes of GetValue, values as PCAN-Basic documents them.
    /// </summary>
    public enum TPCANParameter : byte
    {
        PCAN_CHANNEL_CONDITION = 0x0D,
    }
}
