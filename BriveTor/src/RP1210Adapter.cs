/*
 * Wraps a vendor RP1210 driver DLL as a CanAdapter. Connect finds the driver under the Windows
 * directory from the device prefix, loads it and binds its API, then opens a client from a
 * protocol name, a bitrate and an optional channel. Once the connect, filter and echo calls
 * succeed, a background thread polls the driver and raises Received events. Each event carries the
 * id as the first long and the payload bytes after it, with the timestamp, echo and header bytes
 * stripped. A manual-reset event shared by Disconnect and the read loop holds reads back while the
 * client closes, and Dispose disconnects, joins the thread and frees the DLL in that order.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using BriveTor.Util;
namespace BriveTor
{
    class RP1210Adapter : CanAdapter
    {
        /// <summary>
        /// Starts signaled. The read loop waits on it before each pass, and Disconnect resets it
        /// around the driver disconnect and sets it again afterwards, so the loop's next check sees
        /// CanStatus no longer Connected and ends.
        /// </summary>
        private ManualResetEvent _syncReceiveDisconnectionResetEvent = new ManualResetEvent(true);
        /// <summary>
        /// Connect sets this when the driver takes the echo command, so the receive parsers skip the
        /// echo byte that then follows the timestamp.
        /// </summary>
        private bool _isEchoModeSet;
        private RP1210DeviceInfo m_deviceInfo = null;
        /// <summary>
        /// Handle returned by RP1210_ClientConnect and passed to every later send, command, read
        /// and disconnect; CheckIfError treats values above 127 as error codes rather than handles.
        /// </summary>
        private short m_clientID;
        private Thread m_readThread;
        /// <summary>
        /// Zero means no offset yet; the first message received sets it, and a computed zero is
        /// stored as -1 so it is not computed again.
        /// </summary>
        private Int64 m_timeStampOffset = 0;
        /// <summary>
        /// Module handle from LoadLibrary, kept only so Dispose can release it.
        /// </summary>
        private IntPtr m_hModule = IntPtr.Zero;

        /// <summary>
        /// Only stores the device record; nothing is loaded until Connect.
        /// </summary>
        public RP1210Adapter(RP1210DeviceInfo info)
        {
            ComponentLogger.Instance.LogTraceMessage("RP1210Adapter");
            Type = CanAdapterType.RP1210;
            m_deviceInfo = info;
        }

        public RP1210DeviceInfo GetDeviceInfo()
        {
            return m_deviceInfo;
        }

        /// <summary>
        /// The folder depends on process bitness: with windir C:\Windows and prefix XYZ, a 64-bit
        /// process loads C:\Windows\System32\XYZ.dll and a 32-bit one C:\Windows\SysWOW64\XYZ.dll.
        /// LoadAPI binds the driver functions from the handle, so it must run before any other
        /// RP1210Basic call.
        /// </summary>
        public void LoadLibrary()
        {
            ComponentLogger.Instance.LogTraceMessage("LoadLibrary");
            string WinDirPath = System.Environment.GetEnvironmentVariable("windir");
            if (Environment.Is64BitProcess)
            {
                WinDirPath = WinDirPath + System.IO.Path.DirectorySeparatorChar + "System32" + System.IO.Path.DirectorySeparatorChar + m_deviceInfo.DevicePrefix + ".dll";
            }
            else
            {
                WinDirPath = WinDirPath + System.IO.Path.DirectorySeparatorChar + "SysWOW64" + System.IO.Path.DirectorySeparatorChar + m_deviceInfo.DevicePrefix + ".dll";
            }
            IntPtr h = RP1210Basic.LoadLibrary(WinDirPath);
            RP1210Basic.LoadAPI(h);
            m_hModule = h;
        }

        public override void Connect(BitrateType bitrate)
        {

            ComponentLogger.Instance.LogTraceMessage("Connect");
            try
            {
                LoadLibrary();
                // AdapterStatus is Connected from here on unless a later step overwrites it with
                // AccessDenied or NotConnected.
                AdapterStatus = AdapterStatusType.Connected;
                CanStatus = CanStatusType.NotConnected;
                string clientName = "CAN";
                string bitRateString = ":Baud=Auto";
                // The client name is the protocol part of the connect string; RAW_CAN, UNSPECIFIED
                // and any value not listed all become CAN.
                switch (TransportProtocol)
                {
                    case RP120TransportProtocol.RP1210_RAW_CAN:
                        clientName = "CAN";
                        break;
                    case RP120TransportProtocol.RP1210_TRANSPORT_ISO15765:
                        clientName = "ISO15765";
                        break;
                    case RP120TransportProtocol.RP1210_TRANSPORT_J1708:
                        clientName = "J1708";
                        break;
                    case RP120TransportProtocol.RP1210_TRANSPORT_J1939:
                        clientName = "J1939";
                        break;
                    case RP120TransportProtocol.RP1210_TRANSPORT_UNSPECIFIED:
                        clientName = "CAN";
                        break;
                    default:
                        clientName = "CAN";
                        break;
                }
                try
                {
                    switch (bitrate)    
                    {
                        case BitrateType.brAuto:
                            // Without driver support a warning is raised, but bitRateString keeps
                            // its initial ":Baud=Auto", so auto is still requested.
                            if (m_deviceInfo.CanAutoBaud)
                            {
                                bitRateString = ":Baud=Auto";
                            }
                            else
                            {
                                this.InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("Auto Baud Not Supported", LoggingEventType.Warning));
                                ComponentLogger.Instance.LogMessage("Auto Baud Not Supported");
                            }
                            break;
                        case BitrateType.br250:
                            bitRateString = ":Baud=250";
                            break;
                        case BitrateType.br125:
                            bitRateString = ":Baud=125";
                            break;
                        case BitrateType.br500:
                            bitRateString = ":Baud=500";
                            break;
                        default:
                            bitRateString = ":Baud=Auto";
                            break;
                    }
                    // Reports the bitrate asked for, not one confirmed by the driver.
                    this.InvokeEvent(AdapterEventType.BitrateInfo, new BitrateEventArgs(bitrate));
                    string clientParameters = string.Format("Channel={0}", m_deviceInfo.CanChannelNumber);
                    // Channel 0 marks a device without MultiCANChannels. For J1939 at 250 on
                    // channel 2 the string is "J1939:Baud=250,Channel=2"; on channel 0 it is
                    // "J1939:Baud=250".
                    if (m_deviceInfo.CanChannelNumber != 0)
                    {
                        m_clientID = RP1210Basic.RP1210_ClientConnect(IntPtr.Zero, m_deviceInfo.DeviceID, new StringBuilder(clientName + bitRateString + "," + clientParameters), 0, 0, 0);
                    }
                    else
                    {
                        m_clientID = RP1210Basic.RP1210_ClientConnect(IntPtr.Zero, m_deviceInfo.DeviceID, new StringBuilder(clientName + bitRateString), 0, 0, 0);
                    }


                    if (!CheckIfError(m_clientID))
                    {
                        byte[] echoMode = new byte[1];
                        echoMode[0] = 1;
                        // The filters are opened so the client receives traffic, and the echo
                        // command with data byte 1 asks the driver to return transmitted messages
                        // as well.
                        short ret = RP1210Basic.RP1210_SendCommand((short)RP1210CommandType.SET_FILTER_STATES_TO_PASS_CMD, m_clientID, null, 0);
                        short ret2 = RP1210Basic.RP1210_SendCommand((short)RP1210CommandType.SET_ECHO_TRANSMITTED_CMD, m_clientID, echoMode, 1);
                        _isEchoModeSet = ret2 == 0;
                        // Both commands must pass before the read thread starts. CanStatus is set
                        // to Connected first because the loop exits at once otherwise.
                        if (!(CheckIfError(ret2) || CheckIfError(ret)))
                        {
                            CanStatus = CanStatusType.Connected;
                            AdapterStatus = AdapterStatusType.Connected;
                            ThreadStart threadDelegate = new ThreadStart(this.ReceiveFunction);
                            m_readThread = new Thread(threadDelegate);
                            m_readThread.Start();
                        }
                        else
                        {
                            CanStatus = CanStatusType.NotConnected;
                            AdapterStatus = AdapterStatusType.AccessDenied;
                        }
                    }
                    else
                    {
                        CanStatus = CanStatusType.NotConnected;
                        AdapterStatus = AdapterStatusType.AccessDenied;
                    }

                }
                catch (Exception ex)
                {
                    this.InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("RP1210 Connect Error = " + ex.ToString(), LoggingEventType.Error));
                    ComponentLogger.Instance.LogMessage("RP1210 Connect Error = " + ex.ToString());
                    CanStatus = CanStatusType.NotConnected;
                    AdapterStatus = AdapterStatusType.NotConnected;
                }
            }
            catch (Exception e)
            {
                this.InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("RP1210 Connect Error = " + e.ToString(), LoggingEventType.Error));
                ComponentLogger.Instance.LogMessage("RP1210 Connect Error = " + e.ToString());
                CanStatus = CanStatusType.NotConnected;
                AdapterStatus = AdapterStatusType.NotConnected;
            }
        }

        /// <summary>
        /// Returns true only for values above 127, so 0 to 127 (success or a client handle) pass.
        /// On an error it asks the driver for the text; if that lookup returns nonzero, a general
        /// failure text is appended instead. The message goes both to a LoggingInfo event and to
        /// the logger.
        /// </summary>
        public bool CheckIfError(short ans)
        {
            ComponentLogger.Instance.LogTraceMessage("CheckIfError");
            bool res = false;
            if (ans > 127)
            {
                res = true;
                StringBuilder sb = new StringBuilder();

                if (RP1210Basic.RP1210_GetErrorMessage(ans, sb) != 0)
                {
                    sb.Append("RP1210 GEneral Failure");
                }
                this.InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("RP1210 Error Message : " + sb.ToString(), LoggingEventType.Error));
                ComponentLogger.Instance.LogMessage("RP1210 Error Message : " + sb.ToString());
            }
            return res;
        }

        /// <summary>
        /// The driver disconnect and the status reset run while the event is reset. Setting it
        /// afterwards releases the read loop, which then stops because CanStatus is NotConnected.
        /// </summary>
        public override void Disconnect()
        {
            ComponentLogger.Instance.LogTraceMessage("Disconnect");
            if (_syncReceiveDisconnectionResetEvent.Reset())
            {
                short ret = RP1210Basic.RP1210_ClientDisconnect(m_clientID);
                CheckIfError(ret);
                CanStatus = CanStatusType.NotConnected;
                AdapterStatus = AdapterStatusType.NotConnected;
            }
            _syncReceiveDisconnectionResetEvent.Set();
        }

        /// <summary>
        /// For raw or unspecified CAN the frame is a flag byte (0 standard, 1 extended), the id
        /// most significant byte first in 2 or 4 bytes, then the payload. Standard id 0x123 with
        /// data {0xAA} gives {0x00, 0x01, 0x23, 0xAA}; extended id 0x18FEF100 gives {0x01, 0x18,
        /// 0xFE, 0xF1, 0x00, ...}. Other protocols send data as given.
        /// </summary>
        public override void SendMessage(int id, byte[] data)
        {
            ComponentLogger.Instance.LogTraceMessage("SendMessage");
            short ret;
            if (TransportProtocol == RP120TransportProtocol.RP1210_RAW_CAN || TransportProtocol == RP120TransportProtocol.RP1210_TRANSPORT_UNSPECIFIED)
            {
                byte[] finalFrame = new byte[1];
                int byteIndex = 0;
                try
                {
                    if(MessageAddressType == MessageType.Standard)
                    {
                        finalFrame = new byte[3 + data.Length];
                        finalFrame[0] = 0;
                        // On a little-endian machine temp[0] is the low byte, so taking temp[1]
                        // first puts the id in big-endian order.
                        byte[] temp = BitConverter.GetBytes(Convert.ToUInt16(id));
                        finalFrame[1] = temp[1];
                        finalFrame[2] = temp[0];
                        byteIndex = byteIndex + 3;
                    }
                    else
                    {
                        finalFrame = new byte[5 + data.Length];
                        finalFrame[0] = 1; //Extended
                        // Convert.ToUInt32 throws for a negative id, and Convert.ToUInt16 above
                        // throws for one over 65535. The empty catch then swallows the exception,
                        // and the frame built up to that point is sent.
                        byte[] temp = BitConverter.GetBytes(Convert.ToUInt32(id));
                        finalFrame[1] = temp[3];
                        finalFrame[2] = temp[2];
                        finalFrame[3] = temp[1];
                        finalFrame[4] = temp[0];
                        byteIndex = byteIndex + 5;
                    }
                    //Extend the input array, appending the specified byte and values
                    int counter = 0;
                    int index = byteIndex;
                    while (counter < data.Length)
                    {
                        finalFrame[index] = data[counter];
                        counter++;
                        index++;
                    }
                }
                catch (Exception)
                {
                }
                ret = RP1210Basic.RP1210_SendMessage(m_clientID, finalFrame, (short)finalFrame.Length, 0, 0);
            }
            else
            {
                ret = RP1210Basic.RP1210_SendMessage(m_clientID, data, (short)data.Length, 0, 0);
            }
            // The driver's return code is only logged; callers are not told of a failed send.
            CheckIfError(ret);
        }

        /// <summary>
        /// A null cmdData is sent with length 0. The driver's return value is not checked.
        /// </summary>
        public override void SendCommand(short cmd, byte[] cmdData)
        {
            ComponentLogger.Instance.LogTraceMessage("SendCommand");
            short clen = 0;
            if(cmdData != null )
            {
                clen = (short)cmdData.Length;
            }
            RP1210Basic.RP1210_SendCommand(cmd, m_clientID, cmdData, clen);
        }
        /// <summary>
        /// Runs on the thread started by Connect. Each message starts with a 4-byte big-endian tick
        /// count, then an echo byte when echo mode is set, and then a layout that depends on
        /// TransportProtocol.
        /// </summary>
        protected override void ReceiveFunction()
        {
            ComponentLogger.Instance.LogTraceMessage("ReceiveFunction");
            byte[] pData = new byte[4104];
            // Ends when CanStatus leaves Connected or the driver reports the client disconnected.
            while (_syncReceiveDisconnectionResetEvent.WaitOne() && CanStatus.Equals(CanStatusType.Connected))
            {
                {
                    // The client id is copied once per pass, so one read uses a single value
                    // throughout.
                    short nClientID = m_clientID;
                    {

                        short numBytesRead = RP1210Basic.RP1210_ReadMessage(nClientID, pData, 4104, 1);
                        if (numBytesRead > 0)
                        {
                            CanStatus = CanStatusType.Connected;
                            // For bytes 00 00 01 00 the count is 256. With 1000 µs per tick that
                            // becomes 256000, and the +0.5 rounds to the nearest unit.
                            int timeStamp = pData[0] << 24 | pData[1] << 16 | pData[2] << 8 | pData[3];
                            int timeStampInUs = (int)(m_deviceInfo.getTimeStampPerTick() * timeStamp + 0.5);
                            if (m_timeStampOffset == 0)
                            {
                                // DateTime.Now.Millisecond is only the 0 to 999 millisecond part
                                // of the clock. If the first message gives 256000 at millisecond
                                // 400, the offset is 255600, so that message reports 400 and later
                                // ones are counted from there.
                                Int64 temp = timeStampInUs - DateTime.Now.Millisecond;
                                if (temp == 0)
                                    temp = -1;
                                m_timeStampOffset = temp;
                            }
                            timeStampInUs = timeStampInUs - (int)m_timeStampOffset;
                            try
                            {
                                if (TransportProtocol == RP120TransportProtocol.RP1210_TRANSPORT_ISO15765)
                                {
                                    // A read shorter than 5 bytes gives a negative array size; the
                                    // exception is caught and logged below. Byte 4 holds the
                                    // indication status, and only actual messages are forwarded,
                                    // with bytes from index 5 on.
                                    long[] frameBytes = new long[numBytesRead - 5];
                                    //The following check is to ignore ISO 15765 First Frame messages.
                                    if (pData[4].Equals((byte)ISO15765IndicationStatus.ISO15765_ACTUAL_MESSAGE))
                                    {
                                        for (int i = 0; i < (numBytesRead - 5); i++)
                                        {
                                            frameBytes[i] = pData[5 + i];
                                        }
                                        InvokeEvent(AdapterEventType.Received, new ReceivedEventArgs(frameBytes, numBytesRead - 5));
                                    }
                                }
                                else if (TransportProtocol == RP120TransportProtocol.RP1210_TRANSPORT_J1939)
                                {
                                    // J1939 layout after the timestamp and optional echo byte:
                                    // three PGN bytes low first, a priority byte, one byte
                                    // skipped, then one byte used as the low byte of the id.
                                    long[] frameBytes = new long[9];
                                    if (numBytesRead > 3)
                                    {
                                        int byteIndex = 0;
                                        //Move index ahead to start of payload
                                        byteIndex = byteIndex + 4;

                                        if (_isEchoModeSet)
                                        {
                                            //echo byte could not be skipped if echo mode is enabled
                                            byteIndex = byteIndex + 1;
                                        }
                                        
                                        //Parse the byte array to form the final payload
                                        byte[] prefixArray = new byte[8];

                                        // The prefix read as a little-endian Int64 gives the id.
                                        // PGN bytes F1 FE 00, priority 6 and final byte 00 give
                                        // 0x18FEF100, since 6 << 2 is 0x18 in the third PGN byte.
                                        prefixArray[1] = pData[byteIndex++];
                                        prefixArray[2] = pData[byteIndex++];
                                        prefixArray[3] = pData[byteIndex++];
                                        // The priority, shifted left by 2, joins the data page
                                        // bits of the third PGN byte, as in a 29-bit CAN id.
                                        prefixArray[3] |= (byte)(pData[byteIndex++] << 2);
                                        byteIndex = byteIndex + 1; //skip pData[byteIndex]
                                        prefixArray[0] = pData[byteIndex++];

                                        for (int i = 4; i < 8; i++)
                                        {
                                            prefixArray[i] = 0;
                                        }

                                        // Slot 0 holds the id and the rest hold the payload. With
                                        // echo, byteIndex ends at 10, so an 18-byte read gives 9
                                        // slots.
                                        frameBytes = new long[numBytesRead - byteIndex + 1];
                                        frameBytes[0] = BitConverter.ToInt64(prefixArray, 0);
                                        for (int i = 0; i + byteIndex < numBytesRead; i++)
                                        {
                                            frameBytes[i + 1] = pData[i + byteIndex];
                                        }
                                        // The count passed is numBytesRead - 4 whatever byteIndex
                                        // reached, so it is not the length of frameBytes.
                                        InvokeEvent(AdapterEventType.Received, new ReceivedEventArgs(frameBytes, numBytesRead-4));
                                    }
                                    
                                }
                                else
                                {
                                    // Raw CAN layout after the timestamp and optional echo byte: a
                                    // status byte (1 means extended), the id most significant byte
                                    // first in 4 or 2 bytes, then the payload. Bytes 00 01 23 give
                                    // standard id 0x0123. frameBytes has 9 slots, so a payload
                                    // over 8 bytes throws and is logged.
                                    long[] frameBytes = new long[9];
                                    if (numBytesRead > 3)
                                    {
                                        int byteIndex = 0;
                                        //Move index ahead to start of payload
                                        byteIndex = byteIndex + 4;

                                        if (_isEchoModeSet)
                                        {
                                            //echo byte could not be skipped if echo mode is enabled
                                            byteIndex = byteIndex + 1;
                                        }

                                        //Parse the byte array to form the final payload
                                        byte transmitReceiveStatus = pData[byteIndex++];
                                        if (1 == transmitReceiveStatus)
                                        {
                                            //Extended 
                                            frameBytes[0] = BitConverter.ToInt64(new byte[] { pData[byteIndex + 3], pData[byteIndex + 2], pData[byteIndex + 1], pData[byteIndex], 0, 0, 0, 0 }, 0);
                                            byteIndex = byteIndex + 4;
                                        }
                                        else
                                        {
                                            //Standard
                                            frameBytes[0] = BitConverter.ToInt64(new byte[] { pData[byteIndex + 1], pData[byteIndex], 0, 0, 0, 0, 0, 0 }, 0);
                                            byteIndex = byteIndex + 2;
                                        }
                                        for (int i = 0; i + byteIndex < numBytesRead; i++)
                                        {
                                            frameBytes[i + 1] = pData[i + byteIndex];
                                        }
                                        InvokeEvent(AdapterEventType.Received, new ReceivedEventArgs(frameBytes, numBytesRead - 4));
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                this.InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("RP1210Adapter::Read Message failed with an error " + e.ToString(), LoggingEventType.Error));
                                ComponentLogger.Instance.LogMessage("RP1210Adapter::Read Message failed with an error " + e.ToString());
                            }
                        }
                        else if (numBytesRead < 0)
                        {
                            // The driver reports errors as negative values. Only -148
                            // (ERR_CLIENT_DISCONNECTED) ends the loop; other negatives and
                            // zero-byte reads just start the next pass.
                            if (System.Math.Abs((int)numBytesRead) == (int)RP1210ErrorCodes.ERR_CLIENT_DISCONNECTED)
                            {
                                break;
                            }

                        }
                    }

                }
            }
        }

        public override void Dispose()
        {
            ComponentLogger.Instance.LogTraceMessage("Dispose");
            // A connected client is disconnected and its read thread ended before the driver DLL
            // is released, so no call is still running in it.
            if (AdapterStatus == AdapterStatusType.Connected)
            {
                Disconnect();
            }
            // Waits for the read loop to finish; the null check covers an adapter that never
            // started its thread.
            m_readThread?.Join();
            RP1210Basic.FreeLibrary(m_hModule);
            base.Dispose();
        }

        /// <summary>
        /// Values the ISO 15765 reader compares with byte 4; the unlisted members are 1 and 2.
        /// </summary>
        public enum ISO15765IndicationStatus
        {
            ISO15765_ACTUAL_MESSAGE = 0,
            ISO15765_CONFIRM,
            ISO15765_FF_INDICATION
        }
        /// <summary>
        /// Members without a value continue from the previous one: ERR_NOT_ENOUGH_MEMORY is 133,
        /// and counting on gives ERR_CLIENT_DISCONNECTED 148. The explicit values after that
        /// restart the count.
        /// </summary>
        public enum RP1210ErrorCodes : int
        {
            ERR_GENERAL_DRIVER_FAILURE = 0,
            ERR_DLL_NOT_INITIALIZED = 128,
            ERR_INVALID_CLIENT_ID = 129,
            ERR_CLIENT_ALREADY_CONNECTED = 130,
            ERR_CLIENT_AREA_FULL = 131,
            ERR_FREE_MEMORY = 132,
            ERR_NOT_ENOUGH_MEMORY,
            ERR_INVALID_DEVICE,
            ERR_DEVICE_IN_USE,
            ERR_INVALID_PROTOCOL,
            ERR_TX_QUEUE_FULL,
            ERR_TX_QUEUE_CORRUPT,
            ERR_RX_QUEUE_FULL,
            ERR_RX_QUEUE_CORRUPT,
            ERR_MESSAGE_TOO_LONG,
            ERR_HARDWARE_NOT_RESPONDING,
            ERR_COMMAND_NOT_SUPPORTED,
            ERR_INVALID_COMMAND,
            ERR_TXMESSAGE_STATUS,
            ERR_ADDRESS_CLAIM_FAILED,
            ERR_CONNOT_SET_PRIORITY,
            ERR_CLIENT_DISCONNECTED,
            ERR_CONNECT_NOT_ALLOWED,
            ERR_CHANGE_MODE_FAILED,
            ERR_BUS_OFF,
            ERR_COULD_NOT_TX_ADDRESS_CLAIMED,
            ERR_ADDRESS_LOST,
            ERR_CODE_NOT_FOUND,
            ERR_BLOCK_NOT_ALLOWED,
            ERR_MULTIPLE_CLIENTS_CONNECTED,
            ERR_ADDRESS_NEVER_CLAIMED,
            ERR_WINDOW_HANDLE_REQUIRED,
            ERR_MESSAGE_NOT_SENT,
            ERR_MAX_NOTIFY_EXCEEDED,
            ERR_MAX_FILTERS_EXCEEDED,
            ERR_HARDWARE_STATUS_CHANGE,
            ERR_INVALID_BAUD_RATE,
            ERR_INVALID_RECV_MESSAGE,
            ERR_FILE_HANDLING,
            ERR_INVALID_CONFIG_PARAMETER,
            ERR_INI_FILE_NOT_IN_WIN_DIR = 202,
            ERR_INI_SECTION_NOT_FOUND = 204,
            ERR_INI_KEY_NOT_FOUND,
            ERR_INVALID_KEY_STRING,
            ERR_DEVICE_NOT_SUPPORTED,
            ERR_INVALID_PORT_PARAM,
            ERR_COMMAND_TIMED_OUT = 213,
            ERR_OS_NOT_SUPPORTED = 220,
            ERR_COMMAND_QUEUE_IS_FULL = 222,
            ERR_CANNOT_SET_CAN_BAUDRATE = 224,
            ERR_CANNOT_CLAIM_BROADCAST_ADDRESS,
            ERR_OUT_OF_ADDRESS_RESOURCES,
            ERR_ADDRESS_RELEASE_FAILED,
            ERR_COMM_DEVICE_IN_USE = 230,
            ERR_DATA_LINK_CONFLICT = 441,
            ERR_ADAPTER_NOT_RESPONDING = 453,
            ERR_CAN_BAUD_SET_NONSTANDARD,
            ERR_MULTIPLE_CONNECTIONS_NOT_ALLOWED_NOW,
            ERR_J1708_BAUD_SET_NONSTANDARD,
            ERR_J1939_BAUD_SET_NONSTANDARD,
            ERR_ISO15765_BAUD_SET_NONSTANDARD,
            ERR_INVALID_IOCTL_ID = 600,
            ERR_NULL_PARAMETER,
            ERR_HARDWARE_NOT_SUPPORTED
        };



    }
}
