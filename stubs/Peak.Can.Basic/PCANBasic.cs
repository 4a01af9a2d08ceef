// Stand-in for the PCAN-Basic API (PCANBasic.dll) and the PEAK PCAN-USB devices: the
// PEAK lines of the device table are the plugged channels, all on one CAN bus (shared/STANDINS.md).
using System.Collections.Generic;
using System.Diagnostics;
using Stubs;
using TPCANHandle = System.UInt16;

namespace Peak.Can.Basic
{
    /// <summary>
    /// The PCAN-Basic functions: a channel initialized at a bitrate takes the frames that the other
    /// initialized and plugged channels of that bitrate write, in order, until it is uninitialized.
    /// </summary>
    public static class PCANBasic
    {
        public const TPCANHandle PCAN_USBBUS1 = 0x51;
        public const TPCANHandle PCAN_USBBUS2 = 0x52;
        public const TPCANHandle PCAN_USBBUS3 = 0x53;
        public const TPCANHandle PCAN_USBBUS4 = 0x54;
        public const TPCANHandle PCAN_USBBUS5 = 0x55;
        public const TPCANHandle PCAN_USBBUS6 = 0x56;
        public const TPCANHandle PCAN_USBBUS7 = 0x57;
        public const TPCANHandle PCAN_USBBUS8 = 0x58;

        public const uint PCAN_CHANNEL_UNAVAILABLE = 0x00;
        public const uint PCAN_CHANNEL_AVAILABLE = 0x01;
        public const uint PCAN_CHANNEL_OCCUPIED = 0x02;

        private static readonly object s_lock = new object();
        private static readonly Stopwatch s_clock = Stopwatch.StartNew();

        /// <summary>
        /// The initialized channels with their bitrate and receive queue.
        /// </summary>
        private static readonly Dictionary<TPCANHandle, (TPCANBaudrate Rate, Queue<(TPCANMsg, TPCANTimestamp)> Frames)> s_channels = new();

        /// <summary>
        /// Whether the table has a PEAK line for the channel; handles 0x51.. are PCAN_USBBUS1...
        /// </summary>
        private static bool Plugged(List<string> peakLines, TPCANHandle channel)
        {
            return peakLines.Contains("PCAN_USBBUS" + (channel - 0x50));
        }

        public static TPCANStatus Initialize(TPCANHandle Channel, TPCANBaudrate Btr0Btr1)
        {
            lock (s_lock)
            {
                if (!Plugged(DeviceTable.Devices("PEAK"), Channel))
                {
                    return TPCANStatus.PCAN_ERROR_ILLHW;
                }
                if (s_channels.ContainsKey(Channel))
                {
                    return TPCANStatus.PCAN_ERROR_INITIALIZE;
                }
                s_channels[Channel] = (Btr0Btr1, new Queue<(TPCANMsg, TPCANTimestamp)>());
                return TPCANStatus.PCAN_ERROR_OK;
            }
        }

        public static TPCANStatus Uninitialize(TPCANHandle Channel)
        {
            lock (s_lock)
            {
                return s_channels.Remove(Channel) ? TPCANStatus.PCAN_ERROR_OK : TPCANStatus.PCAN_ERROR_INITIALIZE;
            }
        }

        /// <summary>
        /// Takes the oldest frame of the channel's receive queue.
        /// </summary>
        public static TPCANStatus Read(TPCANHandle Channel, out TPCANMsg MessageBuffer, out TPCANTimestamp TimestampBuffer)
        {
            lock (s_lock)
            {
                MessageBuffer = new TPCANMsg();
                TimestampBuffer = new TPCANTimestamp();
                if (!s_channels.TryGetValue(Channel, out var channel))
                {
                    return TPCANStatus.PCAN_ERROR_INITIALIZE;
                }
                if (channel.Frames.Count == 0)
                {
                    return TPCANStatus.PCAN_ERROR_QRCVEMPTY;
                }
                (MessageBuffer, TimestampBuffer) = channel.Frames.Dequeue();
                return TPCANStatus.PCAN_ERROR_OK;
            }
        }

        /// <summary>
        /// Puts the frame on the bus: every other initialized, plugged channel at the same bitrate
        /// queues a copy with the time of sending.
        /// </summary>
        public static TPCANStatus Write(TPCANHandle Channel, ref TPCANMsg MessageBuffer)
        {
            lock (s_lock)
            {
                if (!s_channels.TryGetValue(Channel, out var sender))
                {
                    return TPCANStatus.PCAN_ERROR_INITIALIZE;
                }
                List<string> peakLines = DeviceTable.Devices("PEAK");
                if (!Plugged(peakLines, Channel))
                {
                    return TPCANStatus.PCAN_ERROR_ILLHW;
                }
                long us = s_clock.Elapsed.Ticks / 10;
                TPCANTimestamp time = new TPCANTimestamp { millis = (uint)(us / 1000), millis_overflow = (ushort)(us / 1000 >> 32), micros = (ushort)(us % 1000) };
                foreach (var channel in s_channels)
                {
                    if (channel.Key != Channel && channel.Value.Rate == sender.Rate && Plugged(peakLines, channel.Key))
                    {
                        TPCANMsg copy = MessageBuffer;
                        copy.DATA = (byte[])MessageBuffer.DATA.Clone();
                        channel.Value.Frames.Enqueue((copy, time));
                    }
                }
                return TPCANStatus.PCAN_ERROR_OK;
            }
        }

        /// <summary>
        /// PCAN_CHANNEL_CONDITION: unavailable when the channel's line is not in the table, else
        /// occupied while it is initialized, else available.
        /// </summary>
        public static TPCANStatus GetValue(TPCANHandle Channel, TPCANParameter Parameter, out uint NumericBuffer, uint BufferLength)
        {
            lock (s_lock)
            {
                NumericBuffer = !Plugged(DeviceTable.Devices("PEAK"), Channel) ? PCAN_CHANNEL_UNAVAILABLE
                    : s_channels.ContainsKey(Channel) ? PCAN_CHANNEL_OCCUPIED : PCAN_CHANNEL_AVAILABLE;
                return TPCANStatus.PCAN_ERROR_OK;
            }
        }
    }
}
