using System.Collections.Generic;
using BriveTor.Util;

namespace BriveTor
{
    /// <summary>
    /// Lists the EMS adapters by trying the CPC channel names CHAN00, CHAN01, ... until the library
    /// knows no more of them.
    /// </summary>
    internal static class EMSAdapterManager
    {
        public static Dictionary<string, CanAdapter> GetAdapters()
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name);

            Dictionary<string, CanAdapter> _dict = new Dictionary<string, CanAdapter>();
            for (int i = 0; ; i++)
            {
                string channelName = "CHAN" + i.ToString("00");
                int result = TryOpen(channelName);
                if (result == cpclibnet_cxx_swig.CPC_ERR_NO_MATCHING_CHANNEL)
                {
                    break;
                }
                if (result >= 0 || result == cpclibnet_cxx_swig.CPC_ERR_CHANNEL_ALREADY_OPEN)
                {
                    _dict.Add("EMS(" + channelName + ")", new EMSAdapter(channelName));
                }
            }
            return _dict;
        }

        /// <summary>
        /// True while the adapter's channel can be opened, or is open already.
        /// </summary>
        public static bool IsAdapterAvailable(EMSAdapter adapter)
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name);
            int result = TryOpen(adapter.ChannelName);
            return result >= 0 || result == cpclibnet_cxx_swig.CPC_ERR_CHANNEL_ALREADY_OPEN;
        }

        /// <summary>
        /// Opens the channel and closes it again at once; returns the handle or the error code.
        /// </summary>
        private static int TryOpen(string channelName)
        {
            int handle = cpclibnet_cxx_swig.CPC_OpenChannel(channelName);
            if (handle >= 0)
            {
                cpclibnet_cxx_swig.CPC_CloseChannel(handle);
            }
            return handle;
        }
    }
}
