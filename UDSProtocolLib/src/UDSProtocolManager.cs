using BriveTor;
using System;
using System.Threading;

namespace UDSProtocolLib
{
    /// <summary>
    /// UDS over ISO 15765-2 on one adapter with 11-bit ids: requests go to 0x7E0 + ecu, answers
    /// come from 0x7E8 + ecu. One request is served at a time; every frame is sent with eight
    /// bytes, padded with 0xCC.
    /// </summary>
    public class UDSProtocolManager
    {
        public delegate void ReceivedDataHandler(ReceivedEventArgs e);

        /// <summary>
        /// Raised on the adapter's receive thread for each answer of the ECU: ReceivedData holds
        /// the answer's bytes, service id first, and DataLength its length.
        /// </summary>
        public event ReceivedDataHandler ReceivedDataEvent;

        private const int TIMEOUT = 1000;
        private const byte PADDING = 0xCC;

        private CanAdapter m_adapter;
        private int m_requestID;
        private int m_responseID;
        private AutoResetEvent m_answerReceived = new AutoResetEvent(false);
        private AutoResetEvent m_flowControl = new AutoResetEvent(false);
        private long[] m_answer;
        private int m_blockSize;
        private int m_separationTime;

        public UDSProtocolManager(CanAdapter adapter, int ecu)
        {
            m_adapter = adapter;
            m_requestID = 0x7E0 + ecu;
            m_responseID = 0x7E8 + ecu;
        }

        /// <summary>
        /// Listens to the adapter's frames; throws when the adapter is not connected.
        /// </summary>
        public void OpenConnection()
        {
            if (m_adapter.AdapterStatus != CanAdapter.AdapterStatusType.Connected)
                throw new Exception("UDS: the adapter is not connected.");
            m_adapter.ReceivedEvent += FrameReceived;
        }

        /// <summary>
        /// Sends the service with its data (may be null) and returns the ECU's answer, or null
        /// when none came within one second.
        /// </summary>
        public long[] ExecuteService(byte service, byte[] data)
        {
            byte[] request = new byte[1 + (data == null ? 0 : data.Length)];
            request[0] = service;
            data?.CopyTo(request, 1);
            return Send(request);
        }

        /// <summary>
        /// Reads a data identifier (sent low byte first) and returns the size data bytes of the
        /// positive answer, or null.
        /// </summary>
        public byte[] ReadParameter(ushort id, int size)
        {
            long[] answer = ExecuteService((byte)UDSServices.READ_DATA_BY_ID, new byte[] { (byte)id, (byte)(id >> 8) });
            if (answer == null || answer[0] != 0x62 || answer.Length < 3 + size)
                return null;
            byte[] value = new byte[size];
            for (int i = 0; i < size; i++)
                value[i] = (byte)answer[3 + i];
            return value;
        }

        /// <summary>
        /// Security access: asks for the seed and sends the key, seed XOR customer id, both low
        /// byte first. True when the ECU accepts the key.
        /// </summary>
        public bool OpenSession(ushort customerID)
        {
            long[] seed = ExecuteService((byte)UDSServices.SECURITY_ACCESS, new byte[] { 0x01 });
            if (seed == null || seed[0] != 0x67 || seed.Length < 4)
                return false;
            int key = (int)(seed[2] | seed[3] << 8) ^ customerID;
            long[] answer = ExecuteService((byte)UDSServices.SECURITY_ACCESS, new byte[] { 0x02, (byte)key, (byte)(key >> 8) });
            return answer != null && answer[0] == 0x67;
        }

        /// <summary>
        /// A request of up to seven bytes goes as a single frame; a longer one as a first frame
        /// and then consecutive frames, each block after the ECU's flow control, STmin apart.
        /// </summary>
        private long[] Send(byte[] request)
        {
            m_answer = null;
            m_answerReceived.Reset();
            if (request.Length <= 7)
            {
                SendFrame(new byte[] { (byte)request.Length }, request, 0);
            }
            else
            {
                m_flowControl.Reset();
                SendFrame(new byte[] { (byte)(0x10 | request.Length >> 8), (byte)request.Length }, request, 0);
                int block = 0;
                for (int offset = 6, sequence = 1; offset < request.Length; offset += 7, sequence++)
                {
                    if (block == 0)
                    {
                        if (!m_flowControl.WaitOne(TIMEOUT))
                            return null;
                        block = m_blockSize == 0 ? int.MaxValue : m_blockSize;
                    }
                    else
                    {
                        // STmin 0xF1 to 0xF9 are 100 to 900 microseconds, waited as one millisecond.
                        Thread.Sleep(m_separationTime <= 0x7F ? m_separationTime : 1);
                    }
                    SendFrame(new byte[] { (byte)(0x20 | sequence & 0x0F) }, request, offset);
                    block--;
                }
            }
            return m_answerReceived.WaitOne(TIMEOUT) ? m_answer : null;
        }

        private void SendFrame(byte[] pci, byte[] request, int offset)
        {
            byte[] frame = new byte[8];
            pci.CopyTo(frame, 0);
            int count = Math.Min(8 - pci.Length, request.Length - offset);
            Array.Copy(request, offset, frame, pci.Length, count);
            for (int i = pci.Length + count; i < 8; i++)
                frame[i] = PADDING;
            m_adapter.SendMessage(m_requestID, frame);
        }

        /// <summary>
        /// Takes the ECU's single frames as answers and its flow control frames (clear to send)
        /// for the request being sent.
        /// </summary>
        private void FrameReceived(ReceivedEventArgs e)
        {
            long[] frame = e.ReceivedData;
            if (frame[0] != m_responseID || e.DataLength < 1)
                return;
            if (frame[1] >> 4 == 0)
            {
                long[] answer = new long[frame[1] & 0x0F];
                Array.Copy(frame, 2, answer, 0, answer.Length);
                ReceivedDataEvent?.Invoke(new ReceivedEventArgs(answer, answer.Length));
                m_answer = answer;
                m_answerReceived.Set();
            }
            else if (frame[1] == 0x30)
            {
                m_blockSize = (int)frame[2];
                m_separationTime = (int)frame[3];
                m_flowControl.Set();
            }
        }
    }
}
