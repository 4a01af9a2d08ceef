// Stand-in for the PCAN-Basic API: the receive time Read gives with a frame.
namespace Peak.Can.Basic
{
    /// <summary>
    /// Time of reception: milliseconds (low 32 bits and the overflow above them) and microseconds.
    /// </summary>
    public struct TPCANTimestamp
    {
        public uint millis;
        public ushort millis_overflow;
        public ushort micros;
    }
}
