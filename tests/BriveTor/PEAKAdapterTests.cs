/*
 * Tests the two PEAK channels PCAN_USBBUS1 and PCAN_USBBUS2, fetched from the manager after
 * InitAdapters, by sending frames from one to the other. Listen copies each received frame, as the
 * id followed by DataLength bytes, into a queue. Next waits up to 5000 ms for one frame and
 * returns null on timeout, so the equality check fails. Both adapters are disconnected in finally
 * whatever happens.
 */
using System.Collections.Concurrent;
using System.Linq;
using BriveTor;
using Xunit;

namespace Tests.BriveTor
{
    [Collection("Devices")]
    public class PEAKAdapterTests
    {
        private static CanAdapter Adapter(string channel)
        {
            // InitAdapters runs before each lookup so the list is filled whatever ran before.
            CanAdapterManager.instance.InitAdapters();
            return CanAdapterManager.instance.GetAdapterList()["PEAK(" + channel + ")"];
        }

        private static ConcurrentQueue<long[]> Listen(CanAdapter adapter)
        {
            ConcurrentQueue<long[]> frames = new ConcurrentQueue<long[]>();
            adapter.ReceivedEvent += e => frames.Enqueue(e.ReceivedData.Take(e.DataLength + 1).ToArray());
            return frames;
        }

        private static long[] Next(ConcurrentQueue<long[]> frames)
        {
            long[] frame = null;
            DeviceTableFile.WaitFor(() => frames.TryDequeue(out frame));
            return frame;
        }

        [Fact]
        public void FrameSentByOneAdapterArrivesOnTheOther()
        {
            CanAdapter a = Adapter("PCAN_USBBUS1"), b = Adapter("PCAN_USBBUS2");
            try
            {
                ConcurrentQueue<long[]> frames = Listen(b);
                a.Connect(BitrateType.br250);
                b.Connect(BitrateType.br250);
                // b must report Connected as soon as Connect returns, with no waiting.
                Assert.Equal(CanAdapter.AdapterStatusType.Connected, b.AdapterStatus);
                a.SendMessage(0x123, new byte[] { 1, 2, 3 });
                Assert.Equal(new long[] { 0x123, 1, 2, 3 }, Next(frames));
            }
            finally
            {
                a.Disconnect();
                b.Disconnect();
            }
        }

        [Fact]
        public void NoneWarnsAndRunsAt500_DisconnectReleasesAndReconnectReceives()
        {
            CanAdapter a = Adapter("PCAN_USBBUS1"), b = Adapter("PCAN_USBBUS2");
            ConcurrentQueue<LoggingInfoEventArgs> logs = new ConcurrentQueue<LoggingInfoEventArgs>();
            ConcurrentQueue<CanAdapter.AdapterStatusType> states = new ConcurrentQueue<CanAdapter.AdapterStatusType>();
            try
            {
                a.LoggingInfoEvent += logs.Enqueue;
                a.ConnectionStatusChangedEvent += e => states.Enqueue(e.AdapterStatus);
                // Connecting with none must log a warning that auto baud is not supported, and a
                // must still run at a rate b at br500 can hear, since b receives a's frame.
                a.Connect(BitrateType.none);
                Assert.Contains(logs, l => l.NewLogMessage == "Auto Baud Not Supported" && l.LogMessageType == LoggingEventType.Warning);
                ConcurrentQueue<long[]> atB = Listen(b);
                b.Connect(BitrateType.br500);
                a.SendMessage(0x7E0, new byte[] { 0x10 });
                Assert.Equal(new long[] { 0x7E0, 0x10 }, Next(atB));

                a.Disconnect();
                // Last is used because the status changes raised by Connect are queued too.
                Assert.Equal(CanAdapter.AdapterStatusType.NotConnected, states.Last());
                // Releasing the device must be logged as a Success.
                Assert.Contains(logs, l => l.NewLogMessage == "PEAK->USB adapter released" && l.LogMessageType == LoggingEventType.Success);
                // A new queue on a catches only frames that arrive after the reconnect.
                ConcurrentQueue<long[]> atA = Listen(a);
                a.Connect(BitrateType.br500);
                b.SendMessage(0x7E8, new byte[] { 0x51 });
                Assert.Equal(new long[] { 0x7E8, 0x51 }, Next(atA));
            }
            finally
            {
                a.Disconnect();
                b.Disconnect();
            }
        }
    }
}
