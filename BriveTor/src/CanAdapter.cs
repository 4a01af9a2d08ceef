/*
 * Defines the common surface for a CAN adapter: concrete subclasses supply connecting,
 * disconnecting, sending messages and commands, and the receive routine, while this base holds
 * shared settings and four events. InvokeEvent is the single dispatch point, picking an event by
 * AdapterEventType and casting the arguments to that event's type. Setting AdapterStatus goes
 * through the same dispatch, and Dispose detaches all subscribers so later dispatches do nothing.
 */
using System;
using System.Collections.Concurrent;
using System.Xml.Serialization;

namespace BriveTor
{
    public abstract class CanAdapter : IDisposable
    {
        /// <summary>
        /// Static, so one value is shared by every adapter instance; setting it through any adapter
        /// changes it for all.
        /// </summary>
        public static bool IsExtendedMessage { get; set; }
        
        /// <summary>
        /// User defined name shown in adaptername row
        /// </summary>
        public string NameLabel { get; set; }


        /// <summary>
        /// Unique id to identify device
        /// </summary>
        public string UniqueDeviceId { get; set; }


        private AdapterStatusType _adapterStatus;
        public AdapterStatusType AdapterStatus
        {
            get => _adapterStatus;
            set
            {
                // The field is written before the event is raised, so handlers that read
                // AdapterStatus see the new value; the event fires on every assignment, even when
                // the value is unchanged.
                _adapterStatus = value;
                InvokeEvent(AdapterEventType.StatusChanged,
                    new ConnectionStatusChangedEventArgs(AdapterStatus));
            }
        }
        public MessageType MessageAddressType { get; set; }
        /// <summary>
        /// Unlike AdapterStatus, assigning CanStatus raises no event.
        /// </summary>
        public CanStatusType CanStatus { get; set; } 
        public CanAdapterType Type { get; set; }

        //RP1210 Specific Values
        public RP120TransportProtocol TransportProtocol { get; set; }
       
        public class CanStatusChangedEventArgs : EventArgs
        {
            public CanStatusType CanStatus { get; }
            
            public CanStatusChangedEventArgs(CanStatusType canStatus)
            {
                CanStatus = canStatus;
            }
        }
        public class ConnectionStatusChangedEventArgs : EventArgs
        {
            public AdapterStatusType AdapterStatus { get; }

            public ConnectionStatusChangedEventArgs(AdapterStatusType adapterStatus)
            {
                AdapterStatus = adapterStatus;
            }
        }
        public enum AdapterStatusType
        {
            DeviceOfSelectedTypeNotFound,
            AccessDenied,
            NotResponding,
            Connected,
            NotConnected,
            Disconnected,
        }
        public enum MessageType
        {
            Standard,
            Extended,
        }
        public enum RP120TransportProtocol
        {
            RP1210_TRANSPORT_UNSPECIFIED = 0,
            RP1210_TRANSPORT_J1939 = 1,
            RP1210_TRANSPORT_ISO15765 = 2,
            RP1210_TRANSPORT_J1708 = 3,
            RP1210_RAW_CAN = 4,
        }
        public enum CanStatusType
        {
            NotConnected,
            ConnectionLost,
            Connected,
        }
        /// <summary>
        /// Numbers are explicit and not contiguous, so a member cast to short gives the listed
        /// value, for example SET_ECHO_TRANSMITTED_CMD becomes 16.
        /// </summary>
        public enum RP1210CommandType
        {
            RESET_DEVICE_CMD=0,
            SET_FILTER_STATES_TO_PASS_CMD=3,
            SET_MESSAGE_FILTERING_FOR_J1939_CMD=4,
            SET_MESSAGE_FILTERING_FOR_CAN_CMD=5,
            Set_MESSAGE_FILTERING_FOR_J1708 =7,
            SET_MESSAGE_FILTERING_FOR_ISO15765=9,
            SET_ECHO_TRANSMITTED_CMD=16,
            SET_FILTER_STATES_TO_DISCARD_CMD=17,
            SET_MESSAGE_RX_ENABLED_CMD=18,
            PROTECT_J1939_ADDR_CMD=19,
            SET_ISO15765_FLOW_CONTROL=34,
            CLEAR_ISO15765_FLOW_CONTROL=35,
            RP1210_GET_PROTOCOL_CONNECTION_SPEED=45
        }
        public enum AdapterEventType
        {
            Received,
            StatusChanged,
            LoggingInfo,
            BitrateInfo
        }
        // Stores the event/handler pair
        public delegate void ReceivedHandler(ReceivedEventArgs myArgs);
        public event ReceivedHandler ReceivedEvent;

        public delegate void BitrateHandler (BitrateEventArgs myArgs);
        public event BitrateHandler BitrateEvent;

        public delegate void ConnectionStatusChangedHandler(ConnectionStatusChangedEventArgs myArgs);
        public event ConnectionStatusChangedHandler ConnectionStatusChangedEvent;

        public delegate void LoggingInfoHandler(LoggingInfoEventArgs myArgs);
        public event LoggingInfoHandler LoggingInfoEvent;

        /// <summary>
        /// eventArgs must be the args type matching eventType: passing LoggingInfoEventArgs with
        /// StatusChanged throws InvalidCastException, but only when that event has subscribers,
        /// because the null-conditional call skips evaluating the cast when no handler is attached.
        /// A null eventArgs casts without error and reaches handlers as null.
        /// </summary>
        public void InvokeEvent(AdapterEventType eventType, EventArgs eventArgs)
        {
            switch (eventType)
            {
                case AdapterEventType.StatusChanged:
                    ConnectionStatusChangedEvent?.Invoke((ConnectionStatusChangedEventArgs)eventArgs);
                    break;
                case AdapterEventType.Received:
                    ReceivedEvent?.Invoke((ReceivedEventArgs)eventArgs);
                    break;
                case AdapterEventType.LoggingInfo:
                    LoggingInfoEvent?.Invoke((LoggingInfoEventArgs)eventArgs);
                    break;
                case AdapterEventType.BitrateInfo:
                    BitrateEvent?.Invoke((BitrateEventArgs)eventArgs);
                    break;
                // An eventType outside the four named values is ignored silently.
                default:
                    break;
            }
        }
        protected CanAdapter()
        {
        }

        /// <summary>
        /// Assigning null to the events clears every subscriber, so later InvokeEvent calls and
        /// AdapterStatus changes reach no one; overrides need to call this base method to keep
        /// that.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                ReceivedEvent = null;
                LoggingInfoEvent = null;
                ConnectionStatusChangedEvent = null;
                BitrateEvent = null;
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
                // Reports the failure through LoggingInfoEvent, which reaches a handler only if
                // one is still attached when the exception occurs.
                LoggingInfoEvent?.Invoke(new LoggingInfoEventArgs("Crash Logging Exception: " +
                                                                  Environment.NewLine + ex.ToString(), LoggingEventType.Error));
            }
        }
        
        public abstract void Connect(BitrateType bitrate);
        public abstract void Disconnect();
        public abstract void SendMessage(int id, byte[] data);
        public abstract void SendCommand(short cmd, byte[] cmdData);
        /// <summary>
        /// Protected, so only the adapter itself can start its receive routine; how it delivers
        /// messages is left to the subclass.
        /// </summary>
        protected abstract void ReceiveFunction();
    }
}
