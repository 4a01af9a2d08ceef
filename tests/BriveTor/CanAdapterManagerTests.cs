/*
 * Exercises the CanAdapterManager singleton against drivers that read the device table in
 * devices.txt beside the test assembly. The first test empties the manager, initializes it again
 * and checks that each expected PEAK, EMS and IXXAT key appears and was announced as plugged. The
 * second rewrites the table and waits for the manager's watchers to report removals and then
 * arrivals. The third adds and removes an adapter by hand. The Devices collection keeps these
 * tests from running in parallel with the other device tests that share the singleton and the
 * table.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BriveTor;
using Xunit;

namespace Tests.BriveTor
{
    [Collection("Devices")]
    public class CanAdapterManagerTests
    {
        /// <summary>
        /// The same instance serves every test, so its adapter list and any handlers left attached
        /// carry over between tests.
        /// </summary>
        private readonly CanAdapterManager m_manager = CanAdapterManager.instance;

        [Fact]
        public void TerminateEmptiesAndInitAdaptersListsEveryPluggedDevice()
        {
            List<AdapterListChangedEventArgs> events = new List<AdapterListChangedEventArgs>();
            CanAdapterManager.AdapterListChangedHandler handler = e => events.Add(e);
            // Terminate comes first so that InitAdapters rebuilds the list from nothing; the
            // handler is attached only around InitAdapters so later events do not land in this
            // list.
            m_manager.Terminate();
            Assert.Empty(m_manager.GetAdapterList());

            m_manager.AdapterListChangedEvent += handler;
            m_manager.InitAdapters();
            m_manager.AdapterListChangedEvent -= handler;

            Dictionary<string, CanAdapter> list = m_manager.GetAdapterList();
            string[] keys = { "PEAK(PCAN_USBBUS1)", "PEAK(PCAN_USBBUS2)", "EMS(CHAN00)", "EMS(CHAN01)" };
            Assert.All(keys, key => Assert.True(list.ContainsKey(key), key));
            // Only the IXXAT prefix and the hardware id suffix are fixed here, and each hardware
            // id must match exactly one key.
            Assert.Single(list.Keys, key => key.StartsWith("IXXAT(") && key.EndsWith(":HW000001"));
            Assert.Single(list.Keys, key => key.StartsWith("IXXAT(") && key.EndsWith(":HW000002"));
            Assert.Equal(CanAdapterType.PEAK, list["PEAK(PCAN_USBBUS1)"].Type);
            Assert.Equal(CanAdapterType.EMS, list["EMS(CHAN01)"].Type);
            // Comparing the two sorted sequences checks that the plugged events name exactly the
            // listed keys, each once.
            Assert.Equal(list.Keys.OrderBy(k => k), events.Where(e => e.IsPlugged).Select(e => e.AdapterName).OrderBy(k => k));
        }

        [Fact]
        public void WatchersFollowUnpluggingAndPluggingOfEveryMaker()
        {
            m_manager.InitAdapters();
            List<AdapterListChangedEventArgs> events = new List<AdapterListChangedEventArgs>();
            // Events may arrive on other threads while the test reads them, so the list is locked
            // here and in Changed.
            CanAdapterManager.AdapterListChangedHandler handler = e => { lock (events) events.Add(e); };
            // The original table is kept so the finally block can restore it whatever an assertion
            // does.
            string original = File.ReadAllText(DeviceTableFile.Path);
            string ixxatKey = m_manager.GetAdapterList().Keys.Single(key => key.EndsWith(":HW000002"));
            string[] keys = { ixxatKey, "PEAK(PCAN_USBBUS2)", "EMS(CHAN01)" };
            m_manager.AdapterListChangedEvent += handler;
            try
            {
                // Removals within 500 ms of the manager's start or its last update are skipped.
                Thread.Sleep(600);
                // Removing these three entries takes one device of each maker out of the table in
                // a single replacing write, while PCAN_USBBUS1 stays.
                DeviceTableFile.Write(original.Replace("IXXAT HW000002", "").Replace("PEAK PCAN_USBBUS2", "").Replace("EMS CHAN01", ""));
                // WaitFor polls for up to 5000 ms; the exact set is compared afterwards so that no
                // other adapter was reported as removed.
                Assert.True(DeviceTableFile.WaitFor(() => Changed(events, false).Length == keys.Length));
                Assert.Equal(keys.OrderBy(k => k), Changed(events, false));
                Assert.DoesNotContain(m_manager.GetAdapterList().Keys, key => keys.Contains(key));
                Assert.True(m_manager.GetAdapterList().ContainsKey("PEAK(PCAN_USBBUS1)"));

                // Arrivals within 2000 ms of the last rescan are skipped.
                Thread.Sleep(2100);
                // Writing the original text back must bring the same three adapters back as
                // plugged events.
                DeviceTableFile.Write(original);
                Assert.True(DeviceTableFile.WaitFor(() => Changed(events, true).Length == keys.Length));
                Assert.Equal(keys.OrderBy(k => k), Changed(events, true));
                Assert.All(keys, key => Assert.True(m_manager.GetAdapterList().ContainsKey(key)));
            }
            finally
            {
                DeviceTableFile.Write(original);
                m_manager.AdapterListChangedEvent -= handler;
            }
        }

        /// <summary>
        /// Returns the sorted names of the plugged or unplugged events so far, taken under the same
        /// lock the handler uses.
        /// </summary>
        private static string[] Changed(List<AdapterListChangedEventArgs> events, bool plugged)
        {
            lock (events)
            {
                return events.Where(e => e.IsPlugged == plugged).Select(e => e.AdapterName).OrderBy(k => k).ToArray();
            }
        }

        [Fact]
        public void AdapterAddedByHandIsDisconnectedWhenRemoved()
        {
            EMSAdapter adapter = new EMSAdapter("CHAN03");
            List<CanAdapter.AdapterStatusType> states = new List<CanAdapter.AdapterStatusType>();
            adapter.ConnectionStatusChangedEvent += e => states.Add(e.AdapterStatus);
            m_manager.AddAdapter("EMS(by hand)", adapter);
            Assert.Same(adapter, m_manager.GetAdapterList()["EMS(by hand)"]);

            // RemoveAdapter is expected to disconnect the adapter it drops: the only status
            // reported is NotConnected, although the adapter was never connected.
            m_manager.RemoveAdapter("EMS(by hand)");
            Assert.False(m_manager.GetAdapterList().ContainsKey("EMS(by hand)"));
            Assert.Equal(new[] { CanAdapter.AdapterStatusType.NotConnected }, states);
        }
    }
}
