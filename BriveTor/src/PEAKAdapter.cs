using System;
using System.Threading;
using Peak.Can.Basic;
using BriveTor.Util;
using TPCANHandle = System.UInt16;

namespace BriveTor
{
    /// <summary>
    /// PEAK PCAN-Basic implementation of CanAdapter. It handles one PCAN channel and reads frames
    /// on its own thread.
    /// </summary>
    public class PEAKAdapter : CanAdapter
    {
        private Thread receiveThread;

        /// <summary>
        /// PCAN-Basic channel handle, such as PCANBasic.PCAN_USBBUS1.
        /// </summary>
        public TPCANHandle Channel { get; }

        public PEAKAdapter(TPCANHandle channel)
        {
            ComponentLogger.Instance.LogTraceMessage("PEAKAdapter Constructor");
            Channel = channel;
            Type = CanAdapterType.PEAK;
        }

        /// <summary>
        /// br125/br250/br500 fix the rate. PCAN-Basic cannot detect the bitrate, so none warns and
        /// connects at 500 kBit/s.
        /// </summary>
        public override void Connect(BitrateType brType)
        {
            ComponentLogger.Instance.LogTraceMessage("Connect");
            TPCANBaudrate bitrate = TPCANBaudrate.PCAN_BAUD_500K;
            switch (brType)
            {
                case BitrateType.br125:
                    bitrate = TPCANBaudrate.PCAN_BAUD_125K;
                    break;
                case BitrateType.br250:
                    bitrate = TPCANBaudrate.PCAN_BAUD_250K;
                    break;
                case BitrateType.br500:
                    break;
                default:
                    InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("Auto Baud Not Supported", LoggingEventType.Warning));
                    ComponentLogger.Instance.LogMessage("Auto Baud Not Supported");
                    break;
            }
            if (PCANBasic.Initialize(Channel, bitrate) != TPCANStatus.PCAN_ERROR_OK)
            {
                InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("CAN initialization: FAILED", LoggingEventType.Normal));
                ComponentLogger.Instance.LogMessage("CAN initialization: FAILED");
                return;
            }
            CanStatus = CanStatusType.Connected;
            // Must be set before the thread starts, because the receive loop exits as soon as
            // AdapterStatus is not Connected.
            AdapterStatus = AdapterStatusType.Connected;
            receiveThread = new Thread(ReceiveFunction);
            receiveThread.IsBackground = true;
            receiveThread.Start();
        }

        public override void Disconnect()
        {
            ComponentLogger.Instance.LogTraceMessage("Disconnect");
            if (AdapterStatus != AdapterStatusType.NotConnected)
            {
                // Changing the status ends the receive loop within one poll.
                CanStatus = CanStatusType.NotConnected;
                AdapterStatus = AdapterStatusType.NotConnected;
                InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("PEAK->USB adapter released", LoggingEventType.Success));
                ComponentLogger.Instance.LogMessage("PEAK->USB adapter released", FennoFen.LogLevel.LowLevel, (long)FennoFen.LogCategory.LogInfo);
            }
            PCANBasic.Uninitialize(Channel);
            receiveThread = null;
            Dispose();
        }

        /// <summary>
        /// Polls the channel's receive queue and raises each frame as [0] = identifier, then [1..8]
        /// = data bytes. A thread left over from an earlier connection stops as soon as it sees
        /// that it is no longer receiveThread.
        /// </summary>
        protected override void ReceiveFunction()
        {
            ComponentLogger.Instance.LogTraceMessage("ReceiveFunction");
            while (AdapterStatus == AdapterStatusType.Connected && receiveThread == Thread.CurrentThread)
            {
                TPCANMsg msg;
                TPCANTimestamp timestamp;
                // Any other status than OK, such as an empty queue (PCAN_ERROR_QRCVEMPTY), waits
                // 1 ms and polls again.
                if (PCANBasic.Read(Channel, out msg, out timestamp) != TPCANStatus.PCAN_ERROR_OK)
                {
                    Thread.Sleep(1);
                    continue;
                }
                long[] receivedMessage = new long[9];
                receivedMessage[0] = msg.ID;
                for (int i = 0; i < msg.LEN; i++)
                {
                    receivedMessage[i + 1] = msg.DATA[i];
                }
                InvokeEvent(AdapterEventType.Received, new ReceivedEventArgs(receivedMessage, msg.LEN));
            }
        }

        /// <summary>
        /// Writes a standard or extended frame after MessageAddressType. More than eight data bytes
        /// throw.
        /// </summary>
        public override void SendMessage(int id, byte[] data)
        {
            ComponentLogger.Instance.LogTraceMessage("SendMessage");
            TPCANMsg msg = new TPCANMsg();
            msg.ID = (uint)id;
            msg.MSGTYPE = MessageAddressType == MessageType.Extended ? TPCANMessageType.PCAN_MESSAGE_EXTENDED : TPCANMessageType.PCAN_MESSAGE_STANDARD;
            msg.LEN = (byte)data.Length;
            msg.DATA = new byte[8];
            Array.Copy(data, msg.DATA, data.Length);
            TPCANStatus status = PCANBasic.Write(Channel, ref msg);
            if (status != TPCANStatus.PCAN_ERROR_OK)
            {
                ComponentLogger.Instance.LogMessage("PEAK write error: " + status);
            }
        }

        public override void SendCommand(short cmd, byte[] cmdData)
        {
            throw new NotSupportedException();
        }
    }
}
