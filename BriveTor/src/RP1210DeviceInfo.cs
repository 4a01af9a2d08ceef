namespace BriveTor
{
    /// <summary>
    /// One RP1210 device channel as a vendor's INI file describes it.
    /// </summary>
    class RP1210DeviceInfo
    {
        public string DriverName;
        public string DevicePrefix;
        public string DeviceName;
        public string DeviceDescription;
        public short DeviceID;
        public int CanChannelNumber;
        public bool CanAutoBaud;
        public int NumberOfRTSCTSSessions;
        public int TimeStampWeight;
        public string RP1210Version;
        /// <summary>
        /// The protocol strings of the device.
        /// </summary>
        public string[] SupportedProtocols;

        /// <summary>
        /// The microseconds per timestamp tick of the driver (its TimeStampWeight).
        /// </summary>
        public double getTimeStampPerTick()
        {
            return TimeStampWeight;
        }
    }
}
