// Stand-in for the IXXAT devices' CAN controllers on one bus (shared/STANDINS.md) behind the
// Ixxat.Vci4.Bal.Can sockets: a control socket is its controller, a channel a receive queue.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Stubs;

namespace Ixxat.Vci4.Bal.Can
{
    internal class Controller : ICanControl
    {
        public static readonly object Bus = new();
        private static readonly Dictionary<string, Controller> s_controllers = new();
        private static readonly Stopwatch s_clock = Stopwatch.StartNew();

        public readonly List<Channel> Channels = new();
        private readonly string m_id;
        private readonly uint[] m_codes = new uint[2];
        private readonly uint[] m_masks = new uint[2];
        private bool m_started;
        private CanBitrate m_bitrate;
        private CanOperatingModes m_modes;

        private Controller(string id)
        {
            m_id = id;
        }

        public static Controller Of(string id)
        {
            lock (Bus)
            {
                if (!s_controllers.TryGetValue(id, out Controller controller))
                {
                    s_controllers[id] = controller = new Controller(id);
                }
                return controller;
            }
        }

        // The other started controllers of plugged devices; called with the bus lock held.
        private List<Controller> Peers()
        {
            List<string> plugged = DeviceTable.Devices("IXXAT");
            return s_controllers.Values.Where(c => c != this && c.m_started && plugged.Contains(c.m_id)).ToList();
        }

        private bool Takes(uint id)
        {
            int filter = id > 0x7FF ? 1 : 0;
            return (id & m_masks[filter]) == (m_codes[filter] & m_masks[filter]);
        }

        private void Tell(CanMsgFrameType type, byte value)
        {
            CanMessage message = new CanMessage { FrameType = type, DataLength = 1 };
            message[0] = value;
            Channels.ForEach(channel => channel.Put(message));
        }

        public int DetectBaud(int timeout, CanBitrate[] bitrates)
        {
            Stopwatch waited = Stopwatch.StartNew();
            int index;
            while ((index = RateIndex(bitrates)) < 0 && waited.ElapsedMilliseconds < timeout)
            {
                Thread.Sleep(10);
            }
            return index;
        }

        private int RateIndex(CanBitrate[] bitrates)
        {
            lock (Bus)
            {
                return Peers().Select(peer => Array.IndexOf(bitrates, peer.m_bitrate)).FirstOrDefault(index => index >= 0, -1);
            }
        }

        public void InitLine(CanOperatingModes operatingMode, CanBitrate bitrate)
        {
            lock (Bus)
            {
                m_modes = operatingMode;
                m_bitrate = bitrate;
            }
        }

        public void SetAccFilter(CanFilter select, uint code, uint mask)
        {
            lock (Bus)
            {
                m_codes[(int)select - 1] = code;
                m_masks[(int)select - 1] = mask;
            }
        }

        public void StartLine()
        {
            lock (Bus)
            {
                m_started = true;
                Tell(CanMsgFrameType.Info, (byte)CanMsgInfoValue.Start);
            }
        }

        public void ResetLine()
        {
            lock (Bus)
            {
                m_started = false;
            }
        }

        public void Dispose() => ResetLine();

        // A frame that no other controller at this bitrate takes is an acknowledge error.
        public bool Send(Channel sender, CanMessage message)
        {
            lock (Bus)
            {
                if (!m_started)
                {
                    return false;
                }
                List<Controller> takers = Peers().Where(c => c.m_bitrate == m_bitrate).ToList();
                foreach (Controller taker in takers.Where(c => c.Takes(message.Identifier)))
                {
                    taker.Channels.ForEach(channel => channel.Put(message));
                }
                if (takers.Count == 0 && (m_modes & CanOperatingModes.ErrFrame) != 0)
                {
                    Tell(CanMsgFrameType.Error, (byte)CanMsgError.Acknowledge);
                }
                else if (takers.Count > 0 && message.SelfReceptionRequest)
                {
                    sender.Put(message);
                }
                return true;
            }
        }

        public static uint Now => (uint)(s_clock.Elapsed.Ticks / 10);
    }

    internal class Channel : ICanChannel, ICanMessageReader, ICanMessageWriter
    {
        private readonly Controller m_controller;
        private readonly Queue<ICanMessage> m_queue = new();
        private int m_size;
        private AutoResetEvent m_event;

        public Channel(Controller controller)
        {
            m_controller = controller;
        }

        public ushort Threshold { get; set; } = 1;

        /// <summary>
        /// The writer's threshold is stored and never read here, so no event reports free transmit
        /// space as it does in VCI.
        /// </summary>
        ushort ICanMessageWriter.Threshold { get; set; }

        /// <summary>
        /// Only the receive FIFO size is kept. The transmit FIFO size and the exclusive flag are
        /// ignored, whereas VCI sizes a transmit FIFO and, when exclusive, lets no other channel
        /// use the controller.
        /// </summary>
        public void Initialize(ushort receiveFifoSize, ushort transmitFifoSize, bool exclusive) => m_size = receiveFifoSize;

        public ICanMessageReader GetMessageReader() => this;

        public ICanMessageWriter GetMessageWriter() => this;

        public void Activate()
        {
            lock (Controller.Bus)
            {
                m_controller.Channels.Add(this);
            }
        }

        public void Dispose()
        {
            lock (Controller.Bus)
            {
                m_controller.Channels.Remove(this);
            }
        }

        public void AssignEvent(AutoResetEvent autoResetEvent) => m_event = autoResetEvent;

        /// <summary>
        /// The message is delivered at once, and the call returns false only when the line is not
        /// started. VCI instead queues it in the transmit FIFO and returns false when that FIFO is
        /// full.
        /// </summary>
        public bool SendMessage(ICanMessage message) => m_controller.Send(this, (CanMessage)message);

        public bool ReadMessage(out ICanMessage message)
        {
            lock (Controller.Bus)
            {
                return m_queue.TryDequeue(out message);
            }
        }

        public int ReadMessages(out ICanMessage[] messages)
        {
            lock (Controller.Bus)
            {
                messages = m_queue.ToArray();
                m_queue.Clear();
                return messages.Length;
            }
        }

        // Queues a timestamped copy (a full queue drops it); called with the bus lock held.
        public void Put(CanMessage message)
        {
            if (m_queue.Count < m_size)
            {
                m_queue.Enqueue(message.Copy(Controller.Now));
            }
            if (m_queue.Count >= Threshold)
            {
                m_event?.Set();
            }
        }
    }

    /// <summary>
    /// The socket is empty here, whereas VCI's scheduler sends cyclic messages.
    /// </summary>
    internal class Scheduler : ICanScheduler
    {
    }
}
