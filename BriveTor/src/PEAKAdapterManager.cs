using System.Collections.Generic;
using System.Linq;
using Peak.Can.Basic;
using BriveTor.Util;
using TPCANHandle = System.UInt16;

namespace BriveTor
{
    /// <summary>
    /// Lists the PCAN-USB channels through PCAN-Basic and makes one adapter entry for each channel
    /// that is plugged in.
    /// </summary>
    internal static class PEAKAdapterManager
    {
        /// <summary>
        /// The PCAN-USB channel handles; index i is named PCAN_USBBUS(i + 1).
        /// </summary>
        private static readonly TPCANHandle[] UsbChannels =
        {
            PCANBasic.PCAN_USBBUS1,
            PCANBasic.PCAN_USBBUS2,
            PCANBasic.PCAN_USBBUS3,
            PCANBasic.PCAN_USBBUS4,
            PCANBasic.PCAN_USBBUS5,
            PCANBasic.PCAN_USBBUS6,
            PCANBasic.PCAN_USBBUS7,
            PCANBasic.PCAN_USBBUS8,
        };

        /// <summary>
        /// Key pattern "PEAK(PCAN_USBBUSn)". A channel in use by another application (occupied) is
        /// listed too, and a channel already known keeps its adapter object.
        /// </summary>
        public static Dictionary<string, CanAdapter> GetAdapters(List<PEAKAdapter> knownAdapters)
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name);
            Dictionary<string, CanAdapter> _dict = new Dictionary<string, CanAdapter>();
            for (int i = 0; i < UsbChannels.Length; i++)
            {
                uint condition = GetChannelCondition(UsbChannels[i]);
                if (condition == PCANBasic.PCAN_CHANNEL_AVAILABLE || condition == PCANBasic.PCAN_CHANNEL_OCCUPIED)
                {
                    _dict.Add("PEAK(PCAN_USBBUS" + (i + 1) + ")", knownAdapters.FirstOrDefault(x => x.Channel == UsbChannels[i]) ?? new PEAKAdapter(UsbChannels[i]));
                }
            }
            return _dict;
        }

        public static bool IsAdapterAvailable(PEAKAdapter adapter)
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name);
            return GetChannelCondition(adapter.Channel) != PCANBasic.PCAN_CHANNEL_UNAVAILABLE;
        }

        /// <summary>
        /// The PCAN_CHANNEL_CONDITION of the channel; the returned status is not checked.
        /// </summary>
        private static uint GetChannelCondition(TPCANHandle channel)
        {
            uint condition;
            PCANBasic.GetValue(channel, TPCANParameter.PCAN_CHANNEL_CONDITION, out condition, sizeof(uint));
            return condition;
        }
    }
}
