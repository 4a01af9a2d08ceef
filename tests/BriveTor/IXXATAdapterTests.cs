/*
 * Tests two IXXAT adapters, a on HW000001 and b on HW000002, taken from the manager, plus a raw
 * VCI channel opened on b's device as a peer. Watch turns every event an adapter raises into a
 * string prefixed with its name, all in one queue. Expect waits up to 5000 ms for a given string,
 * so each test reads as a sequence of expected reports. Dispose disconnects both adapters and
 * disposes the peer after each test.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using BriveTor;
using Ixxat.Vci4;
using Ixxat.Vci4.Bal.Can;
using Xunit;

namespace Tests.BriveTor
{
    [Collection("Devices")]
    public class IXXATAdapterTests : IDisposable
    {
        private readonly ConcurrentQueue<string> m_events = new ConcurrentQueue<string>();
        private readonly CanAdapter m_a;
        private readonly CanAdapter m_b;
        // A peer node on b's controller: the adapters send only once they have heard the bus.
        private readonly ICanChannel m_peer;

        public IXXATAdapterTests()
        {
            CanAdapterManager.instance.InitAdapters();
            m_a = CanAdapterManager.instance.GetAdapterList()["IXXAT(CAN1):HW000001"];
            m_b = CanAdapterManager.instance.GetAdapterList()["IXXAT(CAN1):HW000002"];
            // The peer is found in the VCI device list by hardware id and opened on socket 0,
            // outside the adapter classes.
            IVciDevice device = VciServer.Instance().DeviceManager.GetDeviceList().Cast<IVciDevice>().Single(d => d.UniqueHardwareId == "HW000002");
            m_peer = (ICanChannel)device.OpenBusAccessLayer().OpenSocket(0, typeof(ICanChannel));
            // The peer is initialized and activated in the constructor, so it is live before any
            // adapter connects.
            m_peer.Initialize(16, 16, false);
            m_peer.Activate();
            Watch(m_a, "a");
            Watch(m_b, "b");
        }

        public void Dispose()
        {
            m_a.Disconnect();
            m_b.Disconnect();
            m_peer.Dispose();
        }

        // Records what an adapter reports: frames as "id:data", logs, statuses and rates.
        private void Watch(CanAdapter adapter, string name)
        {
            // A frame becomes its id in hex, a colon, then the data bytes in decimal joined by
            // commas, e.g. "b 123:1,2,3" for id 0x123 with bytes 1, 2, 3.
            adapter.ReceivedEvent += e => m_events.Enqueue(name + " " + e.ReceivedData[0].ToString("X") + ":" + string.Join(",", e.ReceivedData.Skip(1).Take(e.DataLength)));
            adapter.LoggingInfoEvent += e => m_events.Enqueue(name + " " + e.NewLogMessage);
            adapter.ConnectionStatusChangedEvent += e => m_events.Enqueue(name + " " + e.AdapterStatus);
            adapter.BitrateEvent += e => m_events.Enqueue(name + " " + e.Bitrate);
        }

        private void Expect(string evt)
        {
            Assert.True(DeviceTableFile.WaitFor(() => m_events.Contains(evt)), evt);
        }

        // The peer's frame makes a hear the bus; a sends only once its CanStatus, set just after
        // the log message, is Connected.
        private void PeerWakesA(string log)
        {
            // An empty message from the factory is enough, because only its arrival matters.
            m_peer.GetMessageWriter().SendMessage((ICanMessage)VciServer.Instance().MsgFactory.CreateMsg(typeof(ICanMessage)));
            Expect("a " + log);
            // Waiting for CanStatus covers the gap between the log line and the status change, so
            // the following SendMessage is not made before a is allowed to send.
            Assert.True(DeviceTableFile.WaitFor(() => m_a.CanStatus == CanAdapter.CanStatusType.Connected));
        }

        [Fact]
        public void FrameSentByOneAdapterArrivesOnTheOther()
        {
            m_a.Connect(BitrateType.br250);
            m_b.Connect(BitrateType.br250);
            PeerWakesA("CAN bus connected!");
            m_a.SendMessage(0x123, new byte[] { 1, 2, 3 });
            Expect("b 123:1,2,3");
        }

        [Fact]
        public void DetectsThePeersRate_ReportsTheLostBus_DisconnectReleasesAndReconnectReceives()
        {
            m_b.Connect(BitrateType.br500);
            // b runs at br500 first, so a, started with brAutomatic, has a rate to detect and must
            // report br500.
            m_a.Connect(BitrateType.brAutomatic);
            Expect("a br500");
            PeerWakesA("CAN bus connected!");

            // NotConnected and the release line are checked without waiting, so b's Disconnect
            // must raise them before it returns.
            m_b.Disconnect();
            Assert.Contains("b NotConnected", m_events);
            Assert.Contains("b IXXAT->USB adapter released", m_events);
            m_a.SendMessage(0x124, new byte[] { 4 });
            // A send from a after b is released must make a report that the bus was lost.
            Expect("a CAN connection lost!");

            Watch(m_b, "b");
            m_b.Connect(BitrateType.br500);
            // The second connection is reported with its own log text, different from the first.
            PeerWakesA("CAN bus reconnected!");
            m_a.SendMessage(0x125, new byte[] { 5 });
            Expect("b 125:5");
        }
    }
}
