/*
 * Scans the RP1210 INI files in the Windows directory and builds one RP1210Adapter per device
 * description. The top-level INI, chosen by process bitness, lists implementation prefixes, and
 * each prefix names a vendor INI whose vendor, protocol and device sections become
 * RP1210DeviceInfo records. A device with MultiCANChannels yields one record per channel. A second
 * pass gives each device the protocol strings whose device lists contain its ID. Vendor files that
 * fail to read are skipped, and across all files the first adapter for a description is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IniParser;
using IniParser.Model;
using BriveTor.Util;

namespace BriveTor
{
    static class RP1210AdapterManager
    {
        /// <summary>
        /// The 32-bit name is read by a 32-bit process and the 64-bit name by a 64-bit one.
        /// </summary>
        public const string RP121032INI_FILE = "RP121032.ini";
        public const string RP121064INI_FILE = "RP121064.ini";

        /// <summary>
        /// Returns an empty dictionary when the top-level file is missing or has no
        /// APIImplementations entry.
        /// </summary>
        public static Dictionary<string, CanAdapter> GetAdapters()
        {
            ComponentLogger.Instance.LogTraceMessage("GetAdapters");
            Dictionary<string, CanAdapter> adapters = new Dictionary<string, CanAdapter>();
            FileIniDataParser parser = new FileIniDataParser();
            IniData data;
                   //Read from the ini file
            string windir = System.Environment.GetEnvironmentVariable("windir");
            string path = windir + System.IO.Path.DirectorySeparatorChar;
            if (Environment.Is64BitProcess)
            {
                path += RP121064INI_FILE;
            }
            else
            {
                path += RP121032INI_FILE;
            }
            if (System.IO.File.Exists(path))
            {
                data = parser.ReadFile(path);

                string supportedApis = "";
                // Reads the entry only after finding the RP1210Support section; without it
                // supportedApis stays empty and no vendor file is read.
                foreach (SectionData section in data.Sections)
                {
                    if (section.SectionName.Equals("RP1210Support"))
                    {
                        supportedApis = data["RP1210Support"]["APIImplementations"];
                    }
                }
                // The prefixes are split on commas and trimmed, so a space after a comma is not
                // part of the file name.
                if (!supportedApis.Equals(""))
                {
                    string[] subStrings = supportedApis.Split(new char[] { ',' }, StringSplitOptions.TrimEntries);
                    foreach (string prefix in subStrings)
                    {
                        bool fileSuccess = false;
                        IniData rp1210Data = null;
                        Dictionary<string, RP1210DeviceInfo> deviceInfos = new Dictionary<string, RP1210DeviceInfo>();
                        try
                        {
                            // With prefix XYZ this reads windir\XYZ.ini. Connect later uses the
                            // same prefix to find XYZ.dll.
                            rp1210Data = parser.ReadFile(windir + System.IO.Path.DirectorySeparatorChar + prefix + ".ini");
                            fileSuccess = true;
                        }
                        catch (Exception)
                        {
                            fileSuccess = false;
                        }
                        if (fileSuccess)
                        {
                            String DriverName = "";
                            int NumberOfRTSCTSSessions = 0;
                            int TimeStampWeight = 0;
                            string RP1210Version = "";
                            bool CANAutoBaud = false;
                            String devicesSupported = "";
                            String protocolsSupported = "";
                            int protocolIndex = 0;
                            int deviceIndex = 0;
                            int i;
                            int totalMultiCANChannels=0;
                            int start = 0;
                            int end = 0;
                            int currentChannel = 0;
                            List<string> deviceDescriptions = new List<string>();
                            List<int> channelList = new List<int>();
                            Dictionary<string,string[]> protocolSupportedDevices = new Dictionary<string,string[]>();

                            //This is need to get all the devices and their description
                            foreach (SectionData section in rp1210Data.Sections)
                            {
                                if (section.SectionName.Equals("VendorInformation"))
                                {
                                    DriverName = rp1210Data["VendorInformation"]["Name"];
                                    NumberOfRTSCTSSessions = Convert.ToInt16(rp1210Data["VendorInformation"]["NumberOfRTSCTSSessions"]);
                                    TimeStampWeight = Convert.ToInt16(rp1210Data["VendorInformation"]["TimeStampWeight"]);
                                    RP1210Version = rp1210Data["VendorInformation"]["RP1210"];
                                    CANAutoBaud = Convert.ToBoolean(rp1210Data["VendorInformation"]["CANAutoBaud"]);
                                    devicesSupported = rp1210Data["VendorInformation"]["Devices"];
                                    protocolsSupported = rp1210Data["VendorInformation"]["Protocols"];
                                
                                }


                                string[] deviceSupportedList = devicesSupported.Split(new char[] { ',' });
                                string[] protocolSupportList = protocolsSupported.Split(new char[] { ',' });
                                //Load protocol info and the devices it supports
                                if (section.SectionName.Contains("ProtocolInformation") && protocolIndex < protocolSupportList.Length)
                                {

                                    // The Nth section whose name contains ProtocolInformation is
                                    // read under the Nth name in Protocols, whatever its own name
                                    // is. Protocols=1,2 gives the keys ProtocolInformation1 and
                                    // ProtocolInformation2.
                                    string protocolKey = "ProtocolInformation" + protocolSupportList[protocolIndex];
                                    string protocolString = rp1210Data[protocolKey]["ProtocolString"];
                                    // The IDs are split without trimming and later matched exactly
                                    // against the Devices list.
                                    string[] devices = rp1210Data[protocolKey]["Devices"].Split(new char[] { ',' });
                                
                                    // When two protocols share a ProtocolString, the first one
                                    // is kept.
                                    protocolSupportedDevices.TryAdd(protocolString, devices);
                                    protocolIndex = protocolIndex + 1;
                                
                                }

                                // The Nth DeviceInformation section is read by the Nth ID in the
                                // Devices list; sections beyond the list are passed over.
                                if (section.SectionName.Contains("DeviceInformation") && deviceIndex < deviceSupportedList.Length)
                                {
                                    string deviceKey = "DeviceInformation" + deviceSupportedList[deviceIndex];
                                    int noOfMultiCANChannels = Convert.ToInt32(rp1210Data[deviceKey]["MultiCANChannels"]);
                                    totalMultiCANChannels = noOfMultiCANChannels;
                                    // channelList keeps the number of descriptions each device
                                    // adds: its channel count, or 1 for a device without
                                    // MultiCANChannels. The loop below uses it to step through
                                    // deviceDescriptions.
                                    channelList.Add(Math.Max(totalMultiCANChannels, 1));
                                    short deviceID = Convert.ToInt16(rp1210Data[deviceKey]["DeviceID"]);
                                    string deviceDescription = rp1210Data[deviceKey]["DeviceDescription"];
                                    string deviceName = rp1210Data[deviceKey]["DeviceName"];

                                    // A device described as Adapter with MultiCANChannels=2 gives
                                    // Adapter:Channel-1 and Adapter:Channel-2 on channels 1 and 2,
                                    // and adds 2 to channelList.
                                    if (totalMultiCANChannels != 0)
                                    {
                                        for (int mul = 0; mul < totalMultiCANChannels; mul++)
                                        {
                                            
                                                RP1210DeviceInfo device = new RP1210DeviceInfo();
                                                device.CanAutoBaud = CANAutoBaud;
                                                device.DeviceDescription = deviceDescription + String.Format(":Channel-{0}", mul + 1);//Channel Number
                                                device.DeviceID = deviceID;
                                                device.DeviceName = deviceName;
                                                device.NumberOfRTSCTSSessions = NumberOfRTSCTSSessions;
                                                device.RP1210Version = RP1210Version;
                                                device.TimeStampWeight = TimeStampWeight;
                                                device.DriverName = DriverName;
                                                device.DevicePrefix = prefix;
                                                device.CanChannelNumber = mul + 1;
                                                deviceDescriptions.Add(device.DeviceDescription);
                                                // When two devices in the same file produce the same
                                                // description, the first one is kept.
                                                deviceInfos.TryAdd(device.DeviceDescription, device);
                                            
                                        }
                                    }
                                    else
                                    {
                                        RP1210DeviceInfo device = new RP1210DeviceInfo();
                                        device.CanAutoBaud = CANAutoBaud;
                                        device.DeviceDescription = deviceDescription;
                                        device.DeviceID = deviceID;
                                        device.DeviceName = deviceName;
                                        device.NumberOfRTSCTSSessions = NumberOfRTSCTSSessions;
                                        device.RP1210Version = RP1210Version;
                                        device.TimeStampWeight = TimeStampWeight;
                                        device.DriverName = DriverName;
                                        device.DevicePrefix = prefix;
                                        // Channel 0 makes Connect leave out the Channel parameter.
                                        device.CanChannelNumber = 0;
                                        deviceDescriptions.Add(device.DeviceDescription);
                                        deviceInfos.TryAdd(device.DeviceDescription, device);
                                    }
                                   
                                    deviceIndex = deviceIndex + 1;
                                }
                            }

                            {
                                // The ith listed ID is paired with channelList[i], so every listed
                                // ID needs its own DeviceInformation section.
                                string[] deviceSupportedList = devicesSupported.Split(new char[] { ',' });


                                for (i = 0; i < deviceSupportedList.Length; i++)
                                {
                                    string deviceSupportedProtocols = "";

                                    //Get all the device and supported protocol
                                    foreach (KeyValuePair<string, string[]> pairs in protocolSupportedDevices)
                                    {
                                        // Contains is an exact string match of the ID against the
                                        // protocol's untrimmed device list.
                                        if (pairs.Value.Contains(deviceSupportedList[i]))
                                        {
                                            // Each protocol name ends with a trailing comma, which
                                            // the later split drops.
                                            deviceSupportedProtocols = deviceSupportedProtocols + pairs.Key + ",";
                                        }
                                    }
                                    // Devices take consecutive runs of deviceDescriptions, each of
                                    // length channelList[i].
                                    start = currentChannel;
                                    end = channelList[i];
                                    // With channelList {2, 1}, the first device takes descriptions
                                    // 0 and 1 and the second takes description 2; currentChannel
                                    // carries the position between devices.
                                    for (int k = start; k < end+start; k++)
                                    {
                                        string deviceFullDescription = deviceDescriptions[k];

                                        if (!adapters.Keys.Contains(deviceFullDescription))
                                        {
                                            // Looks up the record kept first for this description
                                            // within this vendor file.
                                            RP1210DeviceInfo device = deviceInfos[deviceFullDescription];
                                            // RemoveEmptyEntries drops the empty entry left by the
                                            // trailing comma, and a device in no protocol gets an
                                            // empty array.
                                            device.SupportedProtocols = deviceSupportedProtocols.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                            adapters.Add(deviceFullDescription, new RP1210Adapter(device));

                                        }
                                        currentChannel++;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return adapters;
        }
        /// <summary>
        /// True only while AdapterStatus is Connected, which Connect sets early and overwrites only
        /// when a later step fails.
        /// </summary>
        public static bool IsAdapterAvailable(RP1210Adapter adapter)
        {
            ComponentLogger.Instance.LogTraceMessage("IsAdapterAvailable");
            if (adapter.AdapterStatus != CanAdapter.AdapterStatusType.Connected)
            {
                return false;
            }

            return true;
        }
    }
}
