using System;

namespace BriveTor
{
    /// <summary>
    /// The bitrate an adapter connected at, or found on the bus.
    /// </summary>
    public class BitrateEventArgs : EventArgs
    {
        public BitrateType Bitrate { get; }

        public BitrateEventArgs(BitrateType bitrate)
        {
            Bitrate = bitrate;
        }
    }
}
