using System;

namespace BriveTor
{
    /// <summary>
    /// A received frame: ReceivedData holds the identifier, then the data bytes; DataLength tells
    /// how many data bytes are valid.
    /// </summary>
    public class ReceivedEventArgs : EventArgs
    {
        public long[] ReceivedData { get; }
        public int DataLength { get; }

        public ReceivedEventArgs(long[] receivedData, int dataLength)
        {
            ReceivedData = receivedData;
            DataLength = dataLength;
        }
    }
}
