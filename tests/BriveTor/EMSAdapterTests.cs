/*
 * Runs the EMS adapter on CHAN00 against a peer opened directly on CHAN01 through cpclibnet. The
 * main test covers receiving, sending, the log lines for a lost and a regained bus, disconnecting
 * and connecting again. The other two check that connecting with no bitrate goes on trying rates
 * until a peer's frames are understood, and that Disconnect ends that search thread. Frames and
 * log lines go into concurrent queues because the events may be raised on other threads while the
 * test reads.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using BriveTor;
using cpclibnet;
using cpclibnet.messages;
using Xunit;

namespace Tests.BriveTor
{
    /// <summary>
    /// EMS(CHAN00) as a caller gets it, and a peer on CHAN01 through cpclibnet.
    /// </summary>
    [Collection("Devices")]
    public class EMSAdapterTests
    {
        private readonly ConcurrentQueue<long[]> m_received = new ConcurrentQueue<long[]>();
        private readonly ConcurrentQueue<string> m_log = new ConcurrentQueue<string>();

        private CanAdapter Connect(BitrateType bitrate)
        {
            CanAdapterManager.instance.InitAdapters();
            CanAdapter adapter = CanAdapterManager.instance.GetAdapterList()["EMS(CHAN00)"];
            // ReceivedData holds the identifier at index 0 followed by the data bytes, so 1 +
            // DataLength elements make one frame, e.g. {0x123, 0xAA, 0xBB} for two bytes.
            adapter.ReceivedEvent += e => m_received.Enqueue(e.ReceivedData.Take(1 + e.DataLength).ToArray());
            adapter.LoggingInfoEvent += e => m_log.Enqueue(e.NewLogMessage);
            adapter.Connect(bitrate);
            return adapter;
        }

        /// <summary>
        /// btr0 sets the peer's rate, with the second timing byte fixed at 0x1c; the tests pair
        /// 0x00 with br500 and expect 0x01 to be detected as br250.
        /// </summary>
        private static CPC_Channel Peer(byte btr0)
        {
            CPC_Channel peer = new CPC_Channel("CHAN01");
            Assert.True(peer.OpenChannel(btr0, 0x1c) >= 0);
            peer.Control(CPC_Channel.CONTR_CAN_Message | CPC_Channel.CONTR_CONT_ON);
            return peer;
        }

        private static void Send(CPC_Channel peer, uint id, params byte[] data)
        {
            Assert.Equal(0, peer.SendMessage(new CPC_CANMessage(id, (byte)data.Length, data, false, false)));
        }

        [Fact]
        public void HearsTheBusSendsLosesItReconnectsAndConnectsAgain()
        {
            CanAdapter adapter = Connect(BitrateType.br500);
            CPC_CANMessage heard = null;
            using (CPC_Channel peer = Peer(0x00))
            {
                peer.CANMessageReceived += (channel, message) => heard = message;
                Send(peer, 0x123, 0xAA, 0xBB);
                Assert.True(DeviceTableFile.WaitFor(() => m_received.Count == 1));
                Assert.Equal(new long[] { 0x123, 0xAA, 0xBB }, m_received.Single());
                Assert.Contains("CAN bus connected!", m_log);

                adapter.SendMessage(0x321, new byte[] { 1, 2, 3 });
                // The peer is polled by hand: each try waits up to 10 ms for a read event and then
                // calls Handle, which raises CANMessageReceived.
                Assert.True(DeviceTableFile.WaitFor(() => { peer.WaitForEvent(10, CPC_Channel.EVENT_READ); peer.Handle(); return heard != null; }));
                Assert.Equal(0x321u, heard.Id);
                Assert.Equal(new byte[] { 1, 2, 3 }, heard.Data.Take(heard.Length));
            }

            // Frames nobody takes raise the error counter past the warning limit: the bus is lost.
            for (int i = 0; i < 12; i++)
            {
                adapter.SendMessage(0x321, new byte[] { 1 });
            }
            // The loss is only visible in the log; the peer was disposed before the twelve sends.
            Assert.True(DeviceTableFile.WaitFor(() => m_log.Contains("CAN connection lost!")));
            using (CPC_Channel peer = Peer(0x00))
            {
                Send(peer, 0x124, 0xCC);
                // A frame from a fresh peer must make the adapter report the bus as back.
                Assert.True(DeviceTableFile.WaitFor(() => m_log.Contains("CAN bus reconnected!")));
            }

            CanAdapter.AdapterStatusType status = CanAdapter.AdapterStatusType.Connected;
            adapter.ConnectionStatusChangedEvent += e => status = e.AdapterStatus;
            // Status is read right after Disconnect with no wait, so NotConnected must be raised
            // before Disconnect returns.
            adapter.Disconnect();
            Assert.Equal(CanAdapter.AdapterStatusType.NotConnected, status);
            Assert.Contains("EMS->USB adapter released", m_log);

            m_received.Clear();
            // m_received is cleared so that the count of one below refers only to the second
            // connection.
            adapter = Connect(BitrateType.br500);
            using (CPC_Channel peer = Peer(0x00))
            {
                Send(peer, 0x125, 0xDD);
                Assert.True(DeviceTableFile.WaitFor(() => m_received.Count == 1));
                Assert.Equal(new long[] { 0x125, 0xDD }, m_received.Single());
            }
            adapter.Disconnect();
        }

        [Fact]
        public void FindsTheBitrateAPeerRunsAt()
        {
            BitrateType found = BitrateType.none;
            using (CPC_Channel peer = Peer(0x01))
            {
                CanAdapter adapter = Connect(BitrateType.none);
                adapter.BitrateEvent += e => found = e.Bitrate;
                // A frame goes out on every try, 100 ms apart, until BitrateEvent reports a rate
                // or 6000 ms pass.
                Assert.True(DeviceTableFile.WaitFor(() => { Send(peer, 0x100, 1); Thread.Sleep(100); return found != BitrateType.none; }, 6000));
                adapter.Disconnect();
            }
            Assert.Equal(BitrateType.br250, found);
            // The detection is also logged, and the exact text is matched here.
            Assert.Contains("Bitrate Detected: 1,28", m_log);
        }

        [Fact]
        public void DisconnectWhileFindingTheBitrateEndsTheSearch()
        {
            CanAdapter adapter = Connect(BitrateType.none);
            // The private search thread is read by reflection so the test can wait for it to end
            // after Disconnect.
            Thread search = (Thread)typeof(EMSAdapter).GetField("autoBaudDetectionThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(adapter);
            // The first rate is being probed when the adapter is released.
            Thread.Sleep(300);
            adapter.Disconnect();
            // Join returning true within 5000 ms shows the search ended once the adapter was
            // released.
            Assert.True(search.Join(5000));
        }
    }
}
