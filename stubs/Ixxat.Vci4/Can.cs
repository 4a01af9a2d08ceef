// Stand-in for the IXXAT VCI 4 CAN sockets and messages (Ixxat.Vci4.Bal.Can); constants after the
// VCI documentation.
using System;
using System.Threading;

namespace Ixxat.Vci4.Bal.Can
{
    /// <summary>
    /// This is an enum of kbit/s numbers here, whereas VCI's CanBitrate is a struct of bit-timing
    /// register values.
    /// </summary>
    public enum CanBitrate
    {
        Cia125KBit = 125,
        Cia250KBit = 250,
        Cia500KBit = 500,
    }

    [Flags]
    public enum CanOperatingModes
    {
        Standard = 0x01,
        Extended = 0x02,
        ErrFrame = 0x04,
    }

    public enum CanFilter
    {
        Std = 1,
        Ext = 2,
    }

    public enum CanMsgFrameType
    {
        Data,
        Info,
        Error,
    }

    public enum CanMsgInfoValue
    {
        Start = 1,
        Stop,
        Reset,
    }

    public enum CanMsgError
    {
        Stuff = 1,
        Form,
        Acknowledge,
        Bit,
        Fdb,
        Crc,
        Dlc,
        Other,
    }

    public interface ICanMessage
    {
        uint TimeStamp { get; set; }
        uint Identifier { get; set; }
        CanMsgFrameType FrameType { get; set; }
        byte DataLength { get; set; }
        bool SelfReceptionRequest { get; set; }
        byte this[int index] { get; set; }
    }

    public interface ICanChannel : IDisposable
    {
        void Initialize(ushort receiveFifoSize, ushort transmitFifoSize, bool exclusive);
        ICanMessageReader GetMessageReader();
        ICanMessageWriter GetMessageWriter();
        void Activate();
    }

    public interface ICanMessageReader
    {
        ushort Threshold { get; set; }
        void AssignEvent(AutoResetEvent autoResetEvent);
        bool ReadMessage(out ICanMessage message);
        int ReadMessages(out ICanMessage[] messages);
    }

    public interface ICanMessageWriter
    {
        ushort Threshold { get; set; }
        bool SendMessage(ICanMessage message);
    }

    public interface ICanControl : IDisposable
    {
        int DetectBaud(int timeout, CanBitrate[] bitrates);
        void InitLine(CanOperatingModes operatingMode, CanBitrate bitrate);
        void SetAccFilter(CanFilter select, uint code, uint mask);
        void StartLine();
        void ResetLine();
    }

    public interface ICanScheduler
    {
    }

    internal class CanMessage : ICanMessage
    {
        private byte[] m_data = new byte[8];

        public uint TimeStamp { get; set; }
        public uint Identifier { get; set; }
        public CanMsgFrameType FrameType { get; set; }
        public byte DataLength { get; set; }
        public bool SelfReceptionRequest { get; set; }

        public byte this[int index]
        {
            get => m_data[index];
            set => m_data[index] = value;
        }

        public CanMessage Copy(uint timeStamp)
        {
            CanMessage copy = (CanMessage)MemberwiseClone();
            copy.m_data = (byte[])m_data.Clone();
            copy.TimeStamp = timeStamp;
            return copy;
        }
    }
}
