/*
 * Drives one channel of an IXXAT VCI device as a CanAdapter. Connect picks a fixed or
 * auto-detected bitrate, then InitSocket opens the channel, reader, writer and controller through
 * the bus access layer and starts the line. A background thread then drains received frames until
 * AdapterStatus leaves Connected. Each frame passes through ControlMessage, which tracks bus
 * health in CanStatus and errorCase, and frames that arrive while no error is recorded are raised
 * as Received events holding the identifier followed by the data bytes. SendMessage writes data
 * frames only once CanStatus is Connected, and Disconnect joins the receive thread before Dispose
 * releases the VCI objects.
 */
using Ixxat.Vci4;
using Ixxat.Vci4.Bal;
using Ixxat.Vci4.Bal.Can;
using System;
using System.Linq;
using System.Threading;
using BriveTor.Util;

namespace BriveTor
{
    public class IXXATV2Adapter : CanAdapter
    {
        /// <summary>
        /// Runs ReceiveFunction and is started by Connect. Disconnect joins it unless Disconnect is
        /// running on it, and Dispose clears the reference.
        /// </summary>
        private Thread      receiveThread;

        /// <summary>
        /// Device handed in by the constructor; InitSocket opens its bus access layer again on
        /// every Connect.
        /// </summary>
        private IVciDevice  mDevice;

        // CAN control-selector
        private readonly Byte
            ChannelNumber = 0;

        // Bitrate selection
        private CanBitrate  Bitrate;

        // Object references
        private ICanControl         mCanCtl  = null;
        /// <summary>
        /// Channel socket that owns the receive and transmit FIFOs; the reader and writer come from
        /// it, and it is activated before the controller line is started.
        /// </summary>
        private ICanChannel         mCanChn  = null;
        private ICanScheduler       mCanSched = null;
        private ICanMessageWriter   mWriter = null;
        private ICanMessageReader   mReader = null;

        private long mMustQuit = 0;
        /// <summary>
        /// Signaled by the reader when its FIFO holds at least Threshold messages. The receive
        /// loops wait on it with a 100 ms timeout, so they notice a status change even on a silent
        /// bus.
        /// </summary>
        private AutoResetEvent mRxEvent;
        /// <summary>
        /// Only stores the device and channel number, replacing the readonly initializer of 0; no
        /// hardware is touched until Connect calls InitSocket.
        /// </summary>
        public IXXATV2Adapter(IVciDevice device, Byte channelNumber)
        {
            ComponentLogger.Instance.LogTraceMessage("IXXATV2Adapter Constuctor");
            
            mDevice = device;
            ChannelNumber = channelNumber;
            Type = CanAdapterType.IXXAT;
        }

        /// <summary>
        /// Returns true only if every step up to StartLine succeeded. On any exception it reports
        /// the message through a LoggingInfo event, calls Disconnect to release whatever was opened
        /// so far, and returns false; the bus access layer is released in both cases. When
        /// autoDetect is true, the bitrate argument is ignored and Bitrate comes from DetectBaud
        /// instead.
        /// </summary>
        private bool InitSocket(IVciDevice device, byte canNo, CanBitrate bitrate, bool autoDetect = false)
        {
            ComponentLogger.Instance.LogTraceMessage("InitSocket Entry");

            bool retVal = false;
            IBalObject mBalObj = null;
            try
            {
                // Open BAL and get number of supported channels
                mBalObj = device.OpenBusAccessLayer();
                // Console diagnostic only; the resource count is not used afterwards.
                Console.WriteLine("NUMBER of CHANNELS: " + mBalObj.Resources.Count);
                // CreatePorts-Objects for CAN controller
                mCanChn = mBalObj.OpenSocket(canNo, typeof(ICanChannel)) as ICanChannel;
                // The channel and scheduler are opened on the same controller index. The channel
                // is then initialized with 1024-entry receive and transmit FIFOs in non-exclusive
                // mode.
                mCanSched = mBalObj.OpenSocket(canNo, typeof(ICanScheduler)) as ICanScheduler;
                // Initialize channel
                mCanChn.Initialize(1024, 1024, false);
                // Select the event of the receive message ListQueue to get signaled on receiving a CAN message (optional)
                mReader = mCanChn.GetMessageReader();
                // A threshold of 1 makes the reader signal mRxEvent as soon as one message is
                // queued. The event is created already signaled, so the first wait in the receive
                // loop returns at once and drains anything already in the FIFO.
                mReader.Threshold = 1;
                // Create an IXXAT event handle here if you want to use event mode
                mRxEvent = new AutoResetEvent(true);
                // Assign the event to you ListQueue.
                mReader.AssignEvent(mRxEvent);
                mWriter = mCanChn.GetMessageWriter();                
                mWriter.Threshold = 1;
                // Activate channel
                mCanChn.Activate();
                // Get control object and setup/start CAN controller (or package)
                mCanCtl = mBalObj.OpenSocket(canNo, typeof(ICanControl)) as ICanControl;

                // Auto-detection tries only the three rates below, in this order.
                if (autoDetect)
                {
                    CanBitrate[] baudrates = { CanBitrate.Cia125KBit,
                                                   CanBitrate.Cia250KBit,
                                                   CanBitrate.Cia500KBit
                                                };
                       
                    // DetectBaud returns the index into baudrates of the rate it found. Any other
                    // value falls to the default case, which leaves Bitrate at whatever it held
                    // before and raises no BitrateInfo event. For example, a bus at 250 kbit/s
                    // gives 1, so Bitrate becomes Cia250KBit and listeners receive br250.
                    int retIndex = mCanCtl.DetectBaud(500, baudrates);

                    switch (retIndex)
                    {
                        case 0:
                            Bitrate = baudrates[retIndex];
                            InvokeEvent(AdapterEventType.BitrateInfo, new BitrateEventArgs(BitrateType.br125));
                            break;
                        case 1:
                            Bitrate = baudrates[retIndex];
                            InvokeEvent(AdapterEventType.BitrateInfo, new BitrateEventArgs(BitrateType.br250));
                            break;
                        case 2:
                            Bitrate = baudrates[retIndex];
                            InvokeEvent(AdapterEventType.BitrateInfo, new BitrateEventArgs(BitrateType.br500));
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    Bitrate = bitrate;
                }


                // Accepts both 11-bit and 29-bit frames and has the controller deliver error
                // frames. Those error frames are what ControlMessage uses to switch CanStatus to
                // ConnectionLost.
                mCanCtl.InitLine(CanOperatingModes.Standard | CanOperatingModes.Extended | CanOperatingModes.ErrFrame, Bitrate);
                // Code 0 with mask 0 compares no identifier bits, so every standard and extended
                // identifier passes the acceptance filter.
                mCanCtl.SetAccFilter(CanFilter.Std, CAN_ACC_CODE_ALL, CAN_ACC_MASK_ALL);
                mCanCtl.SetAccFilter(CanFilter.Ext, CAN_ACC_CODE_ALL, CAN_ACC_MASK_ALL);
                // The line starts only after both filters are set, and retVal becomes true only if
                // StartLine returns without throwing.
                mCanCtl.StartLine();
                retVal = true;

                InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("IXXAT->CAN controller started successfully", LoggingEventType.Success));
                ComponentLogger.Instance.LogMessage("IXXAT->CAN controller started successfully", FennoFen.LogLevel.LowLevel, (long)FennoFen.LogCategory.LogInfo);
            }
            catch (Exception ex)
            {
                InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("IXXAT->Adapter Error: " + ex.Message + ". Check baudrate and physical connections.", LoggingEventType.Error));
                ComponentLogger.Instance.LogMessage("IXXAT->Adapter Error: " + ex.Message + ". Check baudrate and physical connections.");

                // Disposes the sockets opened so far. If AdapterStatus is already NotConnected, no
                // release message is logged.
                Disconnect();
                retVal = false;
            }
            finally
            {
                // The sockets opened above stay usable once the bus access layer is released.
                DisposeVciObject(mBalObj);
            }
            return retVal;
        }

        /// <summary>
        /// Classification of the most recent frame, set by ControlMessage: printCase is 2 for data
        /// and info frames and 3 for error frames; canCase is 1, 2 or 3 for Start, Stop or Reset.
        /// </summary>
        private int printCase = 0;
        private int canCase = 0;
        /// <summary>
        /// Holds 1 to 8 for the CanMsgError kinds, while 0 means the last data frame cleared any
        /// error. ReadMsgViaReadMessage forwards frames only while this is 0.
        /// </summary>
        private int errorCase = 0;
        private string messageRX;

        /// <summary>
        /// Single pass: waits up to 100 ms once, drains the reader through ControlMessage and
        /// returns. It updates the status fields but raises no Received events.
        /// </summary>
        private void ReceiveThreadFunc()
        {
            ComponentLogger.Instance.LogTraceMessage("ReceiveThreadFunc");

            if (mRxEvent.WaitOne(100, false))
            {
                ICanMessage canMessage;

                // Read message until ReadMessage returns an error
                while (mReader.ReadMessage(out canMessage))
                {
                    ControlMessage(canMessage);                    
                }
            }
        }
        /// <summary>
        /// Updates CanStatus and the case fields from one frame and raises LoggingInfo only on a
        /// status transition, so a run of data frames or a run of error frames logs once. A data
        /// frame clears errorCase, and an error frame sets it from its first data byte.
        /// </summary>
        private void ControlMessage(ICanMessage canMessage)
        {
            ComponentLogger.Instance.LogTraceMessage("ControlMessage");
            switch (canMessage.FrameType)
            {
                case CanMsgFrameType.Data:
                    // After Connect sets NotConnected, the first data frame logs connected. After
                    // an error frame has set ConnectionLost, the next data frame logs reconnected.
                    if (CanStatus == CanStatusType.ConnectionLost)
                    {
                        InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("CAN bus reconnected!", LoggingEventType.Success));
                    }
                    else if (CanStatus == CanStatusType.NotConnected)
                    {
                        InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("CAN bus connected!", LoggingEventType.Success));
                    }
                    errorCase = 0;
                    CanStatus = CanStatusType.Connected;
                    printCase = 2;
                    // The first data byte of a data frame is also matched against CanMsgInfoValue;
                    // a value matching none of the three cases leaves canCase unchanged.
                    switch ((CanMsgInfoValue)canMessage[0])
                    {
                        case CanMsgInfoValue.Start:
                            canCase = 1;
                            break;
                        case CanMsgInfoValue.Stop:
                            canCase = 2;
                            break;
                        case CanMsgInfoValue.Reset:
                            canCase = 3;
                            break;
                        default:
                            break;
                    }
                    break;
                // Info frames change neither CanStatus nor errorCase.
                case CanMsgFrameType.Info:
                    printCase = 2;
                    switch ((CanMsgInfoValue)canMessage[0])
                    {
                        case CanMsgInfoValue.Start:
                            canCase = 1;
                            break;
                        case CanMsgInfoValue.Stop:
                            canCase = 2;
                            break;
                        case CanMsgInfoValue.Reset:
                            canCase = 3;
                            break;
                    }
                    break;
                case CanMsgFrameType.Error:                    
                    printCase = 3;
                    // Loss is logged only on the Connected to ConnectionLost edge; an error frame
                    // while NotConnected changes the status without a message.
                    if (CanStatus == CanStatusType.Connected)
                    {
                        InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("CAN connection lost!", LoggingEventType.Error));
                    }                    
                    CanStatus = CanStatusType.ConnectionLost;
                    // An unlisted error code leaves errorCase at its previous value. If no error
                    // was pending, it stays 0 and ReadMsgViaReadMessage forwards that frame as
                    // received data.
                    switch ((CanMsgError)canMessage[0])
                    {
                        case CanMsgError.Stuff:
                            errorCase = 1;
                            break;
                        case CanMsgError.Form:
                            errorCase = 2;
                            break;
                        case CanMsgError.Acknowledge:
                            errorCase = 3;
                            break;
                        case CanMsgError.Bit:
                            errorCase = 4;
                            break;
                        case CanMsgError.Fdb:
                            errorCase = 5;
                            break;
                        case CanMsgError.Crc:
                            errorCase = 6;
                            break;
                        case CanMsgError.Dlc:
                            errorCase = 7;
                            break;
                        case CanMsgError.Other:
                            errorCase = 8;
                            break;
                        default:
                            break;

                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Receive loop run on receiveThread via ReceiveFunction. It re-checks AdapterStatus after
        /// every 100 ms wait and between messages, so Disconnect ends it within about one timeout.
        /// Any exception ends the loop and is only logged.
        /// </summary>
        public void ReadMsgViaReadMessage()
        {
            ComponentLogger.Instance.LogTraceMessage("ReadMsgViaReadMessage");
            try
            {
                while (AdapterStatus == AdapterStatusType.Connected)
                {
                    ICanMessage canMessage;
                    // Slot 0 holds the identifier and slots 1 to 8 the data bytes. The same array
                    // is reused for every message until the next wait, so slots past DataLength
                    // can still hold bytes from an earlier frame; receivers get DataLength to
                    // bound them.
                    long[] receivedMessage = new long[9];
                    // Wait for message with 100 msec timeout
                    // We don't do wait until an event is set.
                    if (mRxEvent.WaitOne(100, false))
                    {
                        while (mReader.ReadMessage(out canMessage) && AdapterStatus == AdapterStatusType.Connected)
                        {
                            {
                                // ControlMessage runs first, so a data frame clears errorCase
                                // before the check and is forwarded. Frames after an error frame
                                // are held back until the next data frame arrives.
                                ControlMessage(canMessage);
                                if(errorCase == 0)
                                {
                                    receivedMessage[0] = Convert.ToInt64(canMessage.Identifier);
                                    for (int i = 0; i < canMessage.DataLength; i++)
                                    {
                                        // Example: identifier 0x181 with data 0x10 0x20 gives
                                        // receivedMessage 0x181, 0x10, 0x20 and a DataLength of 2.
                                        receivedMessage[i + 1] = canMessage[i];
                                    }
                                    InvokeEvent(AdapterEventType.Received, new ReceivedEventArgs(receivedMessage, canMessage.DataLength));
                                }
                            }
                           
                             
                            
                        }                      
                    }
                } // end while        
            }
            catch (Exception ex)
            {
                ComponentLogger.Instance.LogMessage(ex.Message);
                Console.WriteLine(ex.Message);        
            }
        }

        /// <summary>
        /// Drains the reader in batches with ReadMessages. It skips ControlMessage, so CanStatus is
        /// not updated and every frame, including error and info frames, is forwarded as Received.
        /// Exceptions end it and are printed to the console.
        /// </summary>
        public void ReadMultipleMsgsViaReadMessages()
        {
            ComponentLogger.Instance.LogTraceMessage("ReadMultipleMsgsViaReadMessages");
            // CanMessage object
            try
            {
                while (AdapterStatus == AdapterStatusType.Connected)
                {
                    ICanMessage[] canMessages;
                    long[] receivedMessage = new long[9];
                    
                    do
                    {
                        // Wait for message with 100 msec timeout
                        // We don't do wait until an event is set.
                        if (mRxEvent.WaitOne(100, false))
                        {
                            // read multiple messages via namespace method
                            if (mReader.ReadMessages(out canMessages) > 0)
                            {                                
                                foreach (ICanMessage iCanMsg in canMessages)
                                {                                    
                                    receivedMessage[0] = Convert.ToInt64(iCanMsg.Identifier);
                                    for (int i = 0; i < iCanMsg.DataLength; i++)
                                    {
                                        receivedMessage[i + 1] = iCanMsg[i];
                                    }
                                    InvokeEvent(AdapterEventType.Received, new ReceivedEventArgs(receivedMessage, iCanMsg.DataLength));
                                } // end foreach
                            }
                        }
                    } while (AdapterStatus == AdapterStatusType.Connected);
                }// end while        
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Releases any VCI object that implements IDisposable, ignoring null and non-disposable
        /// values. Exceptions from Dispose are printed and swallowed, so a release sequence
        /// continues past a failing object.
        /// </summary>
        public static void DisposeVciObject(object obj)
        {
            ComponentLogger.Instance.LogTraceMessage("DisposeVciObject");
            if (obj != null)
            {
                IDisposable disposableObj = obj as IDisposable;
                if (disposableObj != null)
                {
                    try
                    {
                        // Cast to IDisposable succeded, we can call the
                        // interface method Dispose()
                        disposableObj.Dispose();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }

                    obj = null;
                }
            }
        }

        /// <summary>
        /// Maps brType to a CAN bitrate. brAutomatic leaves Bitrate as it is and lets InitSocket
        /// detect it; any other unlisted value also leaves Bitrate unchanged. The receive thread
        /// starts only if InitSocket succeeded.
        /// </summary>
        public override void Connect(BitrateType brType)
        {
            ComponentLogger.Instance.LogTraceMessage("Connect");
            // A first data frame moves from NotConnected to Connected and logs "CAN bus
            // connected!".
            CanStatus = CanStatusType.NotConnected;
            bool autoDetect = false;
            if (brType == BitrateType.br125)
            {
                Bitrate = CanBitrate.Cia125KBit;
            }
            else if (brType == BitrateType.br250)
            {
                Bitrate = CanBitrate.Cia250KBit;
            }
            else if (brType == BitrateType.br500)
            {
                Bitrate = CanBitrate.Cia500KBit;
            }
            if (brType == BitrateType.brAutomatic)
            {
                autoDetect = true;
            }
            if (!InitSocket(mDevice, ChannelNumber, Bitrate, autoDetect))
            {
                InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("CAN initialization: FAILED", LoggingEventType.Normal));
                ComponentLogger.Instance.LogMessage("CAN initialization: FAILED");
                return;
            }
            // AdapterStatus must be Connected before the thread starts, because the receive loop
            // exits at once otherwise.
            AdapterStatus = AdapterStatusType.Connected;
            // Start processing receive thread
            receiveThread = new Thread(ReceiveFunction);
            receiveThread.Start();            
        }
        /// <summary>
        /// Also called by InitSocket on failure. The release message is raised only when the
        /// adapter was not already NotConnected, but Dispose runs on every call.
        /// </summary>
        public override void Disconnect()
        {
            ComponentLogger.Instance.LogTraceMessage("Disconnect");
            // Disable receive thread
            if (AdapterStatus != AdapterStatusType.NotConnected)
            {
                // Changing the status ends the receive loop within one 100 ms wait. Unless this runs
                // on that thread, it is waited for, so Dispose below does not release the reader
                // under it.
                AdapterStatus = AdapterStatusType.NotConnected;
                InvokeEvent(AdapterEventType.LoggingInfo, new LoggingInfoEventArgs("IXXAT->USB adapter released", LoggingEventType.Success));
                ComponentLogger.Instance.LogMessage("IXXAT->USB adapter released", FennoFen.LogLevel.LowLevel, (long)FennoFen.LogCategory.LogInfo);
            }
            // Joining the current thread would wait on itself forever, so the join is skipped when
            // Disconnect runs on the receive thread.
            if (receiveThread != Thread.CurrentThread)
            {
                receiveThread?.Join();
            }
            // Dispose all used VCI objects in right order
            Dispose();
        }
        /// <summary>
        /// Runs on receiveThread and returns once AdapterStatus leaves Connected.
        /// </summary>
        protected override void ReceiveFunction()
        {
            ReadMsgViaReadMessage();
        }
        /// <summary>
        /// Sends message as one data frame with identifier nodeID. Nothing is sent until
        /// ControlMessage has seen a data frame since Connect, because only that sets CanStatus to
        /// Connected. Exceptions, such as a negative nodeID or more than 255 bytes failing
        /// conversion, are caught and dropped.
        /// </summary>
        public override void SendMessage(int nodeID, Byte[] message)
        {
            ComponentLogger.Instance.LogTraceMessage("SendMessage");
            try
            {
                if (CanStatus != CanStatusType.Connected) return;

                ICanMessage newMessage = (ICanMessage)VciServer.Instance().MsgFactory.CreateMsg(typeof(ICanMessage));
                newMessage.TimeStamp = 0;
                newMessage.Identifier = Convert.ToUInt32(nodeID);
                newMessage.FrameType = CanMsgFrameType.Data;
                newMessage.DataLength = Convert.ToByte(message.Length);
                // Self-reception makes the controller echo the frame into this channel's receive
                // FIFO, so it also comes back through ReadMsgViaReadMessage as a Received event.
                newMessage.SelfReceptionRequest = true;

                for (Byte i = 0; i < newMessage.DataLength; i++)
                {
                    newMessage[i] = message[i];
                }
                mWriter?.SendMessage(newMessage);
            }
            catch
            {

            }
                
        }
        
        /// <summary>
        /// Restarts the controller with the stored Bitrate and the same modes and filters as
        /// InitSocket, keeping the channel, reader and writer. It requires mCanCtl from a
        /// successful InitSocket.
        /// </summary>
        private void Reconnect()
        {
            ComponentLogger.Instance.LogTraceMessage("Reconnect");
            mCanCtl.ResetLine();
            mCanCtl.InitLine(CanOperatingModes.Standard | CanOperatingModes.Extended | CanOperatingModes.ErrFrame, Bitrate);
            mCanCtl.SetAccFilter(CanFilter.Std, CAN_ACC_CODE_ALL, CAN_ACC_MASK_ALL);
            mCanCtl.SetAccFilter(CanFilter.Ext, CAN_ACC_CODE_ALL, CAN_ACC_MASK_ALL);
            mCanCtl.StartLine();
        }

        /// <summary>
        /// Objects are released in this sequence: scheduler, reader, writer, channel, control, then
        /// the receive event. Each call tolerates null, so Dispose is safe to call when InitSocket
        /// failed partway.
        /// </summary>
        public override void Dispose()
        {
            ComponentLogger.Instance.LogTraceMessage("Dispose");
            DisposeVciObject(mCanSched);
            DisposeVciObject(mReader);
            DisposeVciObject(mWriter);
            DisposeVciObject(mCanChn);
            DisposeVciObject(mCanCtl);
            DisposeVciObject(mRxEvent);

            // Clearing the reference makes a later Disconnect skip the join.
            receiveThread = null;

            base.Dispose();
        }

        /// <summary>
        /// Commands are not supported by this adapter; callers always get NotSupportedException.
        /// </summary>
        public override void SendCommand(short cmd, byte[] cmdData)
        {
            throw new NotSupportedException();
        }
        #region IXXAT_Constants

        /// <summary>
        /// Used by InitSocket and Reconnect for both the standard and the extended filter.
        /// </summary>
        private const UInt32 CAN_ACC_CODE_ALL = 0x00000000;
        private const UInt32 CAN_ACC_MASK_ALL = 0x00000000;

        #endregion
    }
}
