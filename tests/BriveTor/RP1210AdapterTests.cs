/*
 * Tests the RP1210 adapters over the driver in the rp1210 folder: the constructor points windir
 * there so its INI files are read, and Dispose restores the earlier value. Adapters returns both
 * channels of the STUB1210 device with a chosen transport protocol and standard addressing. Listen
 * queues the raw ReceivedData arrays, and Next waits for one frame and keeps its first elements.
 * The tests send raw, J1939 and ISO15765 messages from channel 1 to channel 2. They also check
 * that the read thread ends on Disconnect and on Dispose, build device lists from INI files
 * written on the spot, detect a rate, send a driver command and connect to an unknown device.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BriveTor;
using Xunit;
using Protocol = BriveTor.CanAdapter.RP120TransportProtocol;

namespace Tests.BriveTor
{
    /// <summary>
    /// The RP1210 adapters on the stand-in driver of the rp1210 folder beside the test assembly,
    /// which windir points at while a test runs.
    /// </summary>
    [Collection("Devices")]
    public class RP1210AdapterTests : IDisposable
    {
        /// <summary>
        /// Adapter keys are this prefix plus the channel number, e.g. "STUB1210 USB
        /// Link:Channel-1".
        /// </summary>
        private const string Channel = "STUB1210 USB Link:Channel-";
        /// <summary>
        /// Read once per test instance so Dispose can put the variable back; setting it to null
        /// removes it if it was unset before.
        /// </summary>
        private readonly string m_windir = Environment.GetEnvironmentVariable("windir");

        public RP1210AdapterTests()
        {
            Environment.SetEnvironmentVariable("windir", Path.Combine(AppContext.BaseDirectory, "rp1210"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("windir", m_windir);
        }

        private static CanAdapter[] Adapters(Protocol protocol)
        {
            CanAdapterManager.instance.InitAdapters();
            Dictionary<string, CanAdapter> list = CanAdapterManager.instance.GetAdapterList();
            CanAdapter[] adapters = { list[Channel + 1], list[Channel + 2] };
            foreach (CanAdapter adapter in adapters)
            {
                // Both settings are applied every time, so each test sets them itself instead of
                // relying on values a previous test left.
                adapter.TransportProtocol = protocol;
                adapter.MessageAddressType = CanAdapter.MessageType.Standard;
            }
            return adapters;
        }

        private static void Connect(CanAdapter adapter, BitrateType bitrate)
        {
            adapter.Connect(bitrate);
            Assert.Equal(CanAdapter.AdapterStatusType.Connected, adapter.AdapterStatus);
        }

        private static ConcurrentQueue<long[]> Listen(CanAdapter adapter)
        {
            ConcurrentQueue<long[]> frames = new ConcurrentQueue<long[]>();
            // The whole ReceivedData array is queued; Next trims it to the length the caller
            // expects.
            adapter.ReceivedEvent += e => frames.Enqueue(e.ReceivedData);
            return frames;
        }

        private static long[] Next(ConcurrentQueue<long[]> frames, int length)
        {
            long[] frame = null;
            DeviceTableFile.WaitFor(() => frames.TryDequeue(out frame));
            // On timeout frame stays null and Next returns null, so the test's equality check
            // fails instead of throwing here.
            return frame?.Take(length).ToArray();
        }

        [Fact]
        public void ListsBothChannels_RawFramesPass_DisconnectEndsTheReadThread()
        {
            CanAdapter[] ab = Adapters(Protocol.RP1210_RAW_CAN);
            Assert.Equal(CanAdapterType.RP1210, ab[1].Type);
            // RP1210 channels are listed in the same manager next to the other makers' adapters.
            Assert.Contains(CanAdapterManager.instance.GetAdapterList().Keys, key => key.StartsWith("PEAK("));
            ConcurrentQueue<long[]> atB = Listen(ab[1]);
            Thread reader;
            try
            {
                Connect(ab[0], BitrateType.br500);
                Connect(ab[1], BitrateType.br500);
                ab[0].SendMessage(0x123, new byte[] { 1, 2, 3 });
                // Switching to Extended between the two sends lets the 29-bit id 0x18DAF110 go out
                // on the same connection.
                ab[0].MessageAddressType = CanAdapter.MessageType.Extended;
                ab[0].SendMessage(0x18DAF110, new byte[] { 4 });
                Assert.Equal(new long[] { 0x123, 1, 2, 3 }, Next(atB, 4));
                Assert.Equal(new long[] { 0x18DAF110, 4 }, Next(atB, 2));
                // The read thread is captured by reflection while still connected, so it can be
                // joined after Disconnect.
                reader = (Thread)typeof(RP1210Adapter).GetField("m_readThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ab[1]);
            }
            finally
            {
                ab[0].Disconnect();
                ab[1].Disconnect();
            }
            Assert.Equal(CanAdapter.AdapterStatusType.NotConnected, ab[1].AdapterStatus);
            Assert.True(reader.Join(5000));
        }

        [Fact]
        public void J1939AndISO15765MessagesPassThroughTheirParsers()
        {
            // The PGN 0x1EF00 has its data page bit set, beside the priority 6.
            byte[] j1939 = { 0x00, 0xEF, 0x01, 0x06, 0xF9, 0x17, 0x11, 0x22 }, iso = { 0, 0, 0, 0x07, 0xE0, 0x22, 0xF1, 0x90 };
            // The expected id 0x19EF0017 is priority 6 at bit 26 (0x18000000), plus the PGN
            // 0x1EF00 shifted left by 8 (0x01EF0000), plus 0x17 in the low byte; the two data
            // bytes 0x11 and 0x22 follow.
            Pass(Protocol.RP1210_TRANSPORT_J1939, j1939, new long[] { 0x19EF0017, 0x11, 0x22 });
            // The ISO15765 message must arrive unchanged, all eight bytes.
            Pass(Protocol.RP1210_TRANSPORT_ISO15765, iso, iso.Select(b => (long)b).ToArray());
        }

        private static void Pass(Protocol protocol, byte[] message, long[] expected)
        {
            CanAdapter[] ab = Adapters(protocol);
            ConcurrentQueue<long[]> atB = Listen(ab[1]);
            try
            {
                Connect(ab[0], BitrateType.br500);
                Connect(ab[1], BitrateType.br500);
                ab[0].SendMessage(0, message);
                // Next keeps up to nine elements, so the received array must be exactly as long as
                // the expected one for the equality to hold.
                Assert.Equal(expected, Next(atB, 9));
            }
            finally
            {
                ab[0].Disconnect();
                ab[1].Disconnect();
            }
        }

        [Fact]
        public void DisposeWhileConnectedDisconnectsTheClientFirst()
        {
            CanAdapter a = Adapters(Protocol.RP1210_RAW_CAN)[0];
            Connect(a, BitrateType.br500);
            // The thread is captured before Dispose, which must disconnect the adapter and end the
            // thread.
            Thread reader = (Thread)typeof(RP1210Adapter).GetField("m_readThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(a);
            a.Dispose();
            Assert.Equal(CanAdapter.AdapterStatusType.NotConnected, a.AdapterStatus);
            Assert.True(reader.Join(5000));
        }

        [Fact]
        public void EveryListedDeviceGetsItsAdaptersWithOrWithoutChannels()
        {
            string windir = Path.Combine(Path.GetTempPath(), "rp1210-" + Guid.NewGuid());
            Directory.CreateDirectory(windir);
            // windir points at an empty temporary folder, so only the INI files written below are
            // read; Dispose later restores the value saved at construction.
            Environment.SetEnvironmentVariable("windir", windir);
            try
            {
                foreach (string master in new[] { "RP121032.ini", "RP121064.ini" })
                {
                    // Both master files name the same implementation, and the device keys below
                    // appear only once each.
                    File.WriteAllText(Path.Combine(windir, master), "[RP1210Support]\nAPIImplementations=TEST1210\n");
                }
                // Device 2 has no MultiCANChannels; the third device section is not in the list.
                File.WriteAllText(Path.Combine(windir, "TEST1210.ini"), "[VendorInformation]\nName=Test\nDevices=2,1\nProtocols=1\n" +
                    "[DeviceInformation2]\nDeviceID=2\nDeviceDescription=Single\n[DeviceInformation1]\nDeviceID=1\nDeviceDescription=Dual\nMultiCANChannels=2\n" +
                    "[DeviceInformation3]\nDeviceID=3\nDeviceDescription=Unlisted\n[ProtocolInformation1]\nProtocolString=CAN\nDevices=1,2\n");
                // Device 1 with MultiCANChannels=2 yields one key per channel, device 2 without it
                // yields a key made of its description alone, and device 3, missing from the
                // Devices list, yields none.
                Assert.Equal(new[] { "Dual:Channel-1", "Dual:Channel-2", "Single" }, RP1210AdapterManager.GetAdapters().Keys.OrderBy(k => k));
            }
            finally
            {
                Directory.Delete(windir, true);
            }
        }

        [Fact]
        public void BrAutoConnectsAtTheBusRate()
        {
            CanAdapter[] ab = Adapters(Protocol.RP1210_RAW_CAN);
            ConcurrentQueue<long[]> atB = Listen(ab[1]);
            try
            {
                Connect(ab[0], BitrateType.br250);
                // brAuto on b has to settle on a's br250 for the frame to arrive.
                Connect(ab[1], BitrateType.brAuto);
                ab[0].SendMessage(0x321, new byte[] { 9 });
                Assert.Equal(new long[] { 0x321, 9 }, Next(atB, 2));
            }
            finally
            {
                ab[0].Disconnect();
                ab[1].Disconnect();
            }
        }

        [Fact]
        public void SendCommandReachesTheDriver()
        {
            CanAdapter a = Adapters(Protocol.RP1210_RAW_CAN)[0];
            ConcurrentQueue<long[]> atA = Listen(a);
            // The data byte 0 turns echo off and 1 turns it on, as the single expected frame
            // shows.
            short echo = (short)CanAdapter.RP1210CommandType.SET_ECHO_TRANSMITTED_CMD;
            try
            {
                Connect(a, BitrateType.br500);
                a.SendCommand(echo, new byte[] { 0 });
                a.SendMessage(0x100, new byte[] { 1 });
                a.SendCommand(echo, new byte[] { 1 });
                a.SendMessage(0x200, new byte[] { 2 });
                // With echo off the first frame did not come back to its sender.
                Assert.Equal(new long[] { 0x200, 2 }, Next(atA, 2));
            }
            finally
            {
                a.Disconnect();
            }
        }

        [Fact]
        public void UnknownDeviceIsAccessDeniedWithTheErrorText()
        {
            // DeviceID 9 is unknown to the driver, so Connect must end in AccessDenied and log the
            // driver's error text.
            RP1210Adapter adapter = new RP1210Adapter(new RP1210DeviceInfo { DevicePrefix = "STUB1210", DeviceID = 9, CanChannelNumber = 1 });
            List<string> logs = new List<string>();
            adapter.LoggingInfoEvent += e => logs.Add(e.NewLogMessage);
            adapter.Connect(BitrateType.br500);
            Assert.Equal(CanAdapter.AdapterStatusType.AccessDenied, adapter.AdapterStatus);
            Assert.Contains("RP1210 Error Message : ERR_INVALID_DEVICE", logs);
        }
    }
}
