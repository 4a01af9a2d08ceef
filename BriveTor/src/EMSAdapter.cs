/*
 * Drives a CAN channel through cpclibnet: it opens the channel at a given bitrate or probes each
 * rate in turn, runs a background loop that turns incoming frames into Received events, and sends
 * frames. Connect sets AdapterStatus to Connected and opens the channel. The receive thread keeps
 * polling while AdapterStatus stays Connected. CanStatus moves to Connected only when a frame
 * arrives, and SendMessage sends only in that state, so nothing goes out until traffic has been
 * seen. Disconnect closes and drops the channel, after which the next Connect creates a new
 * channel and a new receive thread.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using cpclibnet;
using cpclibnet.messages;
using BriveTor.Util;

#endregion

namespace BriveTor
{
    /// <summary>
    ///     EMS CAN USB Adapter Class
    /// </summary>
    internal class EMSAdapter : CanAdapter
    {
        /// <summary>
        /// Pair of bytes passed as the two arguments of OpenChannel and SetBaudrate. It must be set
        /// before InnerConnect, and it is read again when the channel is reopened after a CAN state
        /// message.
        /// </summary>
        private byte[] Bitrate;

        /// <summary>
        /// Created fresh by each Connect, and set to null by Disconnect.
        /// </summary>
        private CPC_Channel channel;

        /// <summary>
        /// Holds the single receive thread; InnerConnect starts a new one only while this is null.
        /// </summary>
        private Thread receiveThread;

        private bool replyHandlerAdded;
        /// <summary>
        /// Passed to the CPC_Channel constructor on every Connect.
        /// </summary>
        public string ChannelName { get; set; }

        private Thread autoBaudDetectionThread;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="channelName">channel name</param>
        public EMSAdapter(string channelName)
        {
            ComponentLogger.Instance.LogTraceMessage("EMSAdapter Constructor");
            ChannelName = channelName;
            Type = CanAdapterType.EMS;
        }

        private void AutoBaudConnect()
        {
            ComponentLogger.Instance.LogTraceMessage("AutoBaudConnect Entry");
            // Every BitrateType except none, in enum declaration order; the first is used to open
            // the channel.
            var q = new Queue<BitrateType>(Enum.GetValues(typeof(BitrateType)).Cast<BitrateType>().Where(br => br != BitrateType.none).ToList());
            // Only the first rate opens the channel; later rates are applied with SetBaudrate on
            // the already open channel.
            Bitrate = BitrateTypeToEMSBitrate(q.Dequeue());
            InnerConnect();
            Thread.Sleep(1000);
            // Only the receive thread moves CanStatus out of NotConnected, on the first received
            // frame, so each rate gets about one second to see traffic before the next is tried.
            // A Disconnect meanwhile ends the probing, and may already have dropped the channel.
            while ((CanStatus == CanStatusType.NotConnected) && (q.Count > 0) && (AdapterStatus == AdapterStatusType.Connected))
            {
                Bitrate = BitrateTypeToEMSBitrate(q.Dequeue());
                // The null check covers a Disconnect that ran on another thread and has already
                // set the channel to null.
                channel?.SetBaudrate(Bitrate[0], Bitrate[1]);
                Thread.Sleep(1000);
            }

            // The reported rate comes from how many rates are left in the queue, not from Bitrate:
            // two left reports br125, one left br250, none left br500.
            switch (q.Count)
            {
                case 2:
                    InvokeEvent(AdapterEventType.BitrateInfo, new BitrateEventArgs(BitrateType.br125));
                    break;
                case 1:
                    InvokeEvent(AdapterEventType.BitrateInfo, new BitrateEventArgs(BitrateType.br250));
                    break;
                case 0:
                    InvokeEvent(AdapterEventType.BitrateInfo, new BitrateEventArgs(BitrateType.br500));
                    break;
            }

            // CanStatus other than NotConnected means the receive thread saw a frame at the rate
            // now held in Bitrate.
            if (CanStatus != CanStatusType.NotConnected)
            {
                InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("Bitrate Detected: " + string.Join(",", Bitrate), LoggingEventType.Success));
                ComponentLogger.Instance.LogMessage("Bitrate Detected: " + string.Join(",", Bitrate), FennoFen.LogLevel.LowLevel, (long)FennoFen.LogCategory.LogInfo);
            }
            else
            {
                InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("Bitrate detection failed, adapter disconnected! ", LoggingEventType.Error));
                ComponentLogger.Instance.LogMessage("Bitrate detection failed, adapter disconnected! ", FennoFen.LogLevel.LowLevel, (long)FennoFen.LogCategory.LogError);
                Disconnect();
            }
        }

        private void ReceiveThreadFunction()
        {
            ComponentLogger.Instance.LogTraceMessage("ReceiveThreadFunction");
            // Each pass waits at most briefly inside ReceiveFunction, so the loop notices a change
            // of AdapterStatus quickly.
            while (AdapterStatus == AdapterStatusType.Connected)
            {
                ReceiveFunction();
            }
        }

        public override void Connect(BitrateType brType)
        {
            ComponentLogger.Instance.LogTraceMessage("Connect Entry");
            // Set before the channel opens because the auto-baud loop and the receive loop both
            // run only while this is Connected; InnerConnect sets it back to NotConnected if
            // opening fails.
            AdapterStatus = AdapterStatusType.Connected;
            channel = new CPC_Channel(ChannelName);
            if (brType == BitrateType.none)
            {
                // Probing runs on its own thread, so Connect returns at once; each rate tried adds
                // about a second.
                autoBaudDetectionThread = new Thread(AutoBaudConnect);
                autoBaudDetectionThread.Start();
            }
            else
            {
                Bitrate = BitrateTypeToEMSBitrate(brType);
                InnerConnect();
            }
        }

        private void InnerConnect()
        {
            ComponentLogger.Instance.LogTraceMessage("InnerConnect");
            // A negative result means the channel did not open; no receive thread is started,
            // CanStatus is left unchanged and the adapter is not connected.
            if (channel.OpenChannel(Bitrate[0], Bitrate[1]) < 0)
            {
                AdapterStatus = AdapterStatusType.NotConnected;
                InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("CAN initialization: FAILED", LoggingEventType.Normal));
                ComponentLogger.Instance.LogMessage("CAN initialization: FAILED", FennoFen.LogLevel.LowLevel, (long)FennoFen.LogCategory.LogError);
                return;
            }

            // Turns on continuous delivery of CAN frames, CAN state changes and bus errors, which
            // are the message types ReceiveFunction handles.
            channel.Control(CPC_Channel.CONTR_CAN_Message | CPC_Channel.CONTR_CONT_ON);
            channel.Control(CPC_Channel.CONTR_CAN_State | CPC_Channel.CONTR_CONT_ON);
            channel.Control(CPC_Channel.CONTR_BusError | CPC_Channel.CONTR_CONT_ON);
            // Resetting CanStatus makes the first received frame log "CAN bus connected!" and lets
            // the auto-baud loop wait for traffic.
            CanStatus = CanStatusType.NotConnected;
            // The one receive thread survives the rate changes made during probing; as a
            // background thread it does not keep the process alive.
            if (receiveThread == null)
            {
                receiveThread = new Thread(ReceiveThreadFunction);
                receiveThread.IsBackground = true;
                receiveThread.Start();
            }
        }

        private byte[] BitrateTypeToEMSBitrate(BitrateType brType)
        {
            byte[] bitrate = new byte[2];
            if (brType == BitrateType.br125)
            {
                bitrate = new byte[2] { 0x03, 0x1c };
            }
            else if (brType == BitrateType.br250)
            {
                bitrate = new byte[2] { 0x01, 0x1c };
            }
            else if (brType == BitrateType.br500)
            {
                bitrate = new byte[2] { 0x00, 0x1c };
            }
            return bitrate;
        }

        public override void Disconnect()
        {
            ComponentLogger.Instance.LogTraceMessage("Disconnect");
            // The status change and the release message happen once, but the channel cleanup below
            // runs on every call.
            if (AdapterStatus != AdapterStatusType.NotConnected)
            {
                AdapterStatus = AdapterStatusType.NotConnected;
                InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("EMS->USB adapter released", LoggingEventType.Success));
                ComponentLogger.Instance.LogMessage("EMS->USB adapter released", FennoFen.LogLevel.LowLevel, (long)FennoFen.LogCategory.LogInfo);
            }
            // Errors from closing the channel are swallowed so that Dispose is still reached.
            try
            {
                channel?.Control(CPC_Channel.CONTR_CAN_Message | CPC_Channel.CONTR_CONT_OFF);
                channel?.CloseChannel();
                channel?.Dispose();
                // The receive loop ends by itself within its 1 ms wait now that AdapterStatus is
                // not Connected, so a later Connect starts a new receive thread.
                receiveThread = null;
                channel = null;
            }
            catch
            {
                // ignored
            }

            Dispose();
        }

        /// <summary>
        /// These attributes let the catch below also take corrupted-state exceptions raised from
        /// the native adapter library.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public override void SendMessage(int id, byte[] data)
        {
            ComponentLogger.Instance.LogTraceMessage("SendMessage");
            try
            {
                // Frames with null or empty data, or sent while the bus is not Connected (during
                // probing or after a connection loss), are dropped without notice.
                if ((data != null) && (data.Length > 0) && (CanStatus == CanStatusType.Connected))
                {
                    // Convert throws on a negative id or on more than 255 data bytes; the catch
                    // below swallows that and nothing is sent.
                    channel.SendMessage(new CPC_CANMessage(Convert.ToUInt32(id), Convert.ToByte(data.Length), data, false, false));
                }
            }
            catch
            {
                // ignored
            }
        }

        protected override void ReceiveFunction()
        {
            ComponentLogger.Instance.LogTraceMessage("ReceiveFunction");
            if (AdapterStatus == AdapterStatusType.Connected)
            {
                try
                {
                    // Waits up to 1 ms for a read event; Handle then returns the next message, or
                    // null if there is none.
                    channel.WaitForEvent(1, CPC_Channel.EVENT_READ);
                    CPC_Message msg = channel.Handle();
                    if (msg != null)
                    {
                        switch (msg.Type)
                        {
                            case CPC_Message.message_type.CPC_MSG_T_CAN:
                                {
                                    var cmsg = (CPC_CANMessage)msg;
                                    // Slot 0 holds the id and slots 1 to 8 hold the data bytes.
                                    // For example, id 0x123 with data AA BB gives {0x123, 0xAA,
                                    // 0xBB, 0, …} with length 2. A frame longer than 8 bytes
                                    // throws and is dropped by the catch.
                                    var dest = new long[9];

                                    dest[0] = cmsg.Id;
                                    for (int i = 0; i < cmsg.Length; i++)
                                    {
                                        dest[i + 1] = cmsg.Data[i];
                                    }
                                    if (CanStatus == CanStatusType.ConnectionLost)
                                    {
                                        InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("CAN bus reconnected!", LoggingEventType.Success));
                                        ComponentLogger.Instance.LogMessage("CAN bus reconnected!", FennoFen.LogLevel.LowLevel, (long)FennoFen.LogCategory.LogInfo);
                                    }
                                    else if (CanStatus == CanStatusType.NotConnected)
                                    {
                                        InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("CAN bus connected!", LoggingEventType.Success));
                                        ComponentLogger.Instance.LogMessage("CAN bus connected!", FennoFen.LogLevel.LowLevel, (long)FennoFen.LogCategory.LogInfo);
                                    }
                                    // This is the only place CanStatus becomes Connected; it ends
                                    // auto-baud probing and allows SendMessage.
                                    CanStatus = CanStatusType.Connected;
                                    InvokeEvent(AdapterEventType.Received, new ReceivedEventArgs(dest, cmsg.Length));
                                }

                                break;
                            case CPC_Message.message_type.CPC_MSG_T_DISCONNECTED:
                                // Only ends the receive loop; the channel stays open until
                                // Disconnect.
                                AdapterStatus = AdapterStatusType.NotConnected;
                                break;
                            case CPC_Message.message_type.CPC_MSG_T_CANERROR:
                                Console.WriteLine("EMS CAN Error: ");
                                ComponentLogger.Instance.LogMessage("EMS CAN Error", FennoFen.LogLevel.LowLevel, (long)FennoFen.LogCategory.LogError);
                                break;
                            // Any state message while Connected is taken as a lost bus, and the
                            // channel is reopened at the current Bitrate. CanStatus stays
                            // ConnectionLost until the next frame arrives and logs "CAN bus
                            // reconnected!". State messages in the other states are ignored.
                            case CPC_Message.message_type.CPC_MSG_T_CANSTATE:
                                if (CanStatus == CanStatusType.Connected)
                                {
                                    CanStatus = CanStatusType.ConnectionLost;
                                    InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("CAN connection lost!", LoggingEventType.Error));
                                    ComponentLogger.Instance.LogMessage("CAN connection lost!", FennoFen.LogLevel.LowLevel, (long)FennoFen.LogCategory.LogError);
                                    channel?.CloseChannel();
                                    channel.OpenChannel(Bitrate[0], Bitrate[1]);
                                    channel.Control(CPC_Channel.CONTR_CAN_Message | CPC_Channel.CONTR_CONT_ON);
                                    channel.Control(CPC_Channel.CONTR_CAN_State | CPC_Channel.CONTR_CONT_ON);
                                    channel.Control(CPC_Channel.CONTR_BusError | CPC_Channel.CONTR_CONT_ON);
                                }

                                break;
                            // Other message types are only written to the console.
                            default:
                                Console.WriteLine(msg.Type);
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public override void Dispose()
        {
            ComponentLogger.Instance.LogTraceMessage("Dispose");
            base.Dispose();
        }

        public override void SendCommand(short cmd, byte[] cmdData)
        {
            // This adapter has no command channel, so any call fails.
            throw new NotSupportedException();
        }
    }
}
