// Stand-in for an ECU with a UDS bootloader, reflashed by UDSProtocolLib's PDDIReflash: it answers
// UDS over ISO 15765-2 on the 11-bit ids 0x7E0 (requests) and 0x7E8 (answers). It is bound to no
// adapter: its caller hands it the frames from the bus and gives it a way to send one.
using System;
using System.Collections.Generic;

namespace Stubs
{
    /// <summary>
    /// Takes first frames with a flow control (block size 8, STmin 1 ms) and answers as single
    /// frames. Erase, download and the check need the security access; a session change or reset
    /// locks it again.
    /// </summary>
    public class Ecu
    {
        private const int REQUEST_ID = 0x7E0;
        private const int RESPONSE_ID = 0x7E8;
        private const byte BLOCK_SIZE = 8;
        private const byte STMIN = 1;
        private const byte BLOCK_LENGTH = 0x42;

        private Action<int, byte[]> m_send;
        private Random m_random = new Random();
        private byte[] m_request;
        private int m_received;
        private int m_sequence;
        private int m_seed = -1;
        private bool m_unlocked;
        private bool m_downloaded;
        private int m_address = -1;
        private int m_size;
        private int m_written;
        private byte m_counter;

        /// <summary>
        /// The bytes downloaded, by address; the erase routine clears it.
        /// </summary>
        public Dictionary<int, byte> Memory { get; } = new Dictionary<int, byte>();

        /// <summary>
        /// 1 application, 0 boot; answered for VARIANT_ID, low byte first.
        /// </summary>
        public int RunLocation { get; private set; } = 1;

        /// <summary>
        /// Answered for CUSTOMER_ID, low byte first; the key is the seed XOR this id.
        /// </summary>
        public ushort CustomerId { get; } = 0x125A;

        public Ecu(Action<int, byte[]> send)
        {
            m_send = send;
        }

        /// <summary>
        /// One frame from the bus; frames to other ids are ignored.
        /// </summary>
        public void Receive(int id, byte[] data)
        {
            if (id != REQUEST_ID || data.Length == 0)
                return;
            switch (data[0] >> 4)
            {
                case 0:
                    m_request = null;
                    if ((data[0] & 0x0F) > 0)
                        Answer(Serve(Slice(data, 1, data[0] & 0x0F)));
                    break;
                case 1:
                    m_request = new byte[(data[0] & 0x0F) << 8 | data[1]];
                    m_received = 0;
                    m_received = Copy(data, 2);
                    m_sequence = 1;
                    Send(new byte[] { 0x30, BLOCK_SIZE, STMIN });
                    break;
                case 2:
                    if (m_request == null || (data[0] & 0x0F) != (m_sequence & 0x0F))
                        return;
                    m_received += Copy(data, 1);
                    if (m_received == m_request.Length)
                    {
                        byte[] request = m_request;
                        m_request = null;
                        Answer(Serve(request));
                    }
                    else if (m_sequence++ % BLOCK_SIZE == 0)
                    {
                        Send(new byte[] { 0x30, BLOCK_SIZE, STMIN });
                    }
                    break;
            }
        }

        private int Copy(byte[] data, int from)
        {
            int count = Math.Min(data.Length - from, m_request.Length - m_received);
            Array.Copy(data, from, m_request, m_received, count);
            return count;
        }

        private static byte[] Slice(byte[] data, int from, int count)
        {
            byte[] part = new byte[Math.Min(count, data.Length - from)];
            Array.Copy(data, from, part, 0, part.Length);
            return part;
        }

        private void Answer(byte[] answer)
        {
            byte[] frame = new byte[answer.Length + 1];
            frame[0] = (byte)answer.Length;
            answer.CopyTo(frame, 1);
            Send(frame);
        }

        private void Send(byte[] data)
        {
            byte[] frame = { 0xCC, 0xCC, 0xCC, 0xCC, 0xCC, 0xCC, 0xCC, 0xCC };
            data.CopyTo(frame, 0);
            m_send(RESPONSE_ID, frame);
        }

        private static byte[] Negative(byte service, byte code)
        {
            return new byte[] { 0x7F, service, code };
        }

        /// <summary>
        /// Serves one whole request: the positive answer, or 0x7F with the negative response code
        /// (0x11 service, 0x12 sub-function, 0x13 length, 0x22 conditions, 0x24 sequence, 0x31 out
        /// of range, 0x33 locked, 0x35 key, 0x71 transfer, 0x73 block counter).
        /// </summary>
        private byte[] Serve(byte[] q)
        {
            byte s = q[0];
            byte sub = q.Length > 1 ? q[1] : (byte)0;
            if (q.Length < (s == 0x37 ? 1 : 2))
                return Negative(s, 0x13);
            if ((s == 0x31 || s == 0x34 || s == 0x36 || s == 0x37) && !m_unlocked)
                return Negative(s, 0x33);
            switch (s)
            {
                case 0x10:
                    if (sub < 1 || sub > 3)
                        return Negative(s, 0x12);
                    if (sub == 2)
                        RunLocation = 0;
                    m_unlocked = false;
                    return new byte[] { 0x50, sub };
                case 0x11:
                    RunLocation = 1;
                    m_unlocked = false;
                    m_address = -1;
                    return new byte[] { 0x51, sub };
                case 0x22:
                    if (q.Length != 3)
                        return Negative(s, 0x13);
                    int id = q[1] | q[2] << 8;
                    if (id != 0xF100 && id != 0xF101)
                        return Negative(s, 0x31);
                    int value = id == 0xF100 ? RunLocation : CustomerId;
                    return new byte[] { 0x62, q[1], q[2], (byte)value, (byte)(value >> 8), 0, 0 };
                case 0x27:
                    if (sub == 1)
                    {
                        m_seed = m_random.Next(1, 0x10000);
                        return new byte[] { 0x67, 1, (byte)m_seed, (byte)(m_seed >> 8) };
                    }
                    if (sub != 2)
                        return Negative(s, 0x12);
                    if (m_seed < 0)
                        return Negative(s, 0x24);
                    int key = q.Length == 4 ? q[2] | q[3] << 8 : -1;
                    m_unlocked = key == (m_seed ^ CustomerId);
                    m_seed = -1;
                    return m_unlocked ? new byte[] { 0x67, 2 } : Negative(s, 0x35);
                case 0x28:
                case 0x85:
                    return sub <= 3 ? new byte[] { (byte)(s + 0x40), sub } : Negative(s, 0x12);
                case 0x31:
                    if (sub != 1)
                        return Negative(s, 0x12);
                    if (q.Length != 4 || q[2] != 0xFF || q[3] > 1)
                        return Negative(s, 0x31);
                    if (q[3] == 0)
                    {
                        Memory.Clear();
                        m_downloaded = false;
                    }
                    else if (!m_downloaded)
                    {
                        return Negative(s, 0x24);
                    }
                    return new byte[] { 0x71, 1, 0xFF, q[3] };
                case 0x34:
                    if (q.Length != 11)
                        return Negative(s, 0x13);
                    if (q[1] != 0 || q[2] != 0x44)
                        return Negative(s, 0x31);
                    if (m_address >= 0)
                        return Negative(s, 0x22);
                    // address and size, most significant byte first
                    m_address = q[3] << 24 | q[4] << 16 | q[5] << 8 | q[6];
                    m_size = q[7] << 24 | q[8] << 16 | q[9] << 8 | q[10];
                    m_written = 0;
                    m_counter = 1;
                    return new byte[] { 0x74, 0x02, 0, BLOCK_LENGTH };
                case 0x36:
                    if (m_address < 0)
                        return Negative(s, 0x24);
                    if (sub != m_counter)
                        return Negative(s, 0x73);
                    if (q.Length > BLOCK_LENGTH || m_written + q.Length - 2 > m_size)
                        return Negative(s, 0x71);
                    for (int i = 2; i < q.Length; i++)
                        Memory[m_address + m_written++] = q[i];
                    m_counter++;
                    return new byte[] { 0x76, sub };
                case 0x37:
                    if (m_address < 0 || m_written != m_size)
                        return Negative(s, 0x24);
                    m_address = -1;
                    m_downloaded = true;
                    return new byte[] { 0x77 };
                default:
                    return Negative(s, 0x11);
            }
        }
    }
}
