/*
 * Keeps one dictionary of CAN adapters keyed by a per-device string and keeps it in step with the
 * hardware. The shared instance is built when the class loads. Its constructor creates the
 * dictionary and then starts two WMI device-change watchers: one event type calls InitAdapters and
 * another calls UpdateAdapters. InitAdapters merges scans from the IXXAT, PEAK, EMS and RP1210
 * managers and adds unseen keys. UpdateAdapters rescans IXXAT and asks the PEAK and EMS managers
 * whether each stored adapter is still present. Every add or removal done by a scan raises
 * AdapterListChangedEvent with true or false and the key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using BriveTor.Util;

namespace BriveTor
{
    public class CanAdapterManager
    {
        #region variable definition

        // make Dictionary of Adapter
        private Dictionary<string, CanAdapter> AvailableAdapterDict;

        // define Adapter List changed delegete event
        public delegate void AdapterListChangedHandler(AdapterListChangedEventArgs args);

        // define singleton instance
        public static CanAdapterManager instance = new CanAdapterManager();

        /// <summary>
        /// Handlers run on the thread doing the scan; when raised from InitAdapters or
        /// UpdateAdapters they also run inside that method's lock.
        /// </summary>
        public event AdapterListChangedHandler AdapterListChangedEvent;

        /// <summary>
        /// Time of the last connect event that triggered InitAdapters; events within 2000 ms of it
        /// are dropped. It starts at construction time, so an event in the first two seconds after
        /// construction is also dropped.
        /// </summary>
        private DateTime lastConnectedTime;
        /// <summary>
        /// Time at which the last accepted disconnect-triggered update finished; events arriving
        /// within 500 ms of it are dropped.
        /// </summary>
        private DateTime lastDisconnectedTime;

        #endregion

        #region public function definition

        /// <summary>
        /// Init creates the dictionary before the watchers start, so an early event finds it.
        /// </summary>
        public CanAdapterManager()
        {
            ComponentLogger.Instance.LogTraceMessage("CanAdapterManager constructor");
            this.Init();
            SetUSBConnectedEventWatcher();
            SetUSBDisconnectedEventWatcher();
        }

        private void Init()
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name);
            this.AvailableAdapterDict = new Dictionary<string, CanAdapter>();
            lastConnectedTime = System.DateTime.Now;
            lastDisconnectedTime = System.DateTime.Now;
        }

        /// <summary>
        /// Disconnects and removes every adapter without raising AdapterListChangedEvent, and
        /// leaves the empty dictionary usable for later scans.
        /// </summary>
        public void Terminate()
        {
            // The keys are copied with ToList because RemoveAdapter changes the dictionary, and
            // changing it while enumerating its live key collection throws
            // InvalidOperationException.
            foreach (string key in AvailableAdapterDict.Keys.ToList())
            {
                RemoveAdapter(key);
            }
        }

        /// <summary>
        /// Returns the live dictionary itself, not a copy, so callers see later additions and
        /// removals made by the scans.
        /// </summary>
        public Dictionary<string, CanAdapter> GetAdapterList()
        {
            return this.AvailableAdapterDict;
        }

        /// <summary>
        /// Update only IXXAT adapters
        /// </summary>
        public void UpdateIXXATAdapters()
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name);
            // A fresh scan of IXXAT resources only, keyed in the same format as the IXXAT entries
            // already stored.
            Dictionary<string, CanAdapter> _resourceDict = IXXATAdapterManager.GetAdapters();

            List<string> AvailableResources = _resourceDict.Keys.ToList();
            // Intersect is deferred, so commonKeys reads the dictionary each time it is
            // enumerated: once inside the Except below, and again in the last loop, after removals
            // and additions.
            IEnumerable<string> commonKeys = AvailableAdapterDict.Keys.Intersect(AvailableResources);
            // Example: stored keys {A (IXXAT), P (PEAK)} and scan {A, B} give common {A}, removed
            // {P} and new {B}. The type check below keeps P, and B is added.
            List<string> removedKeys = AvailableAdapterDict.Keys.Except(AvailableResources).ToList();
            List<string> newKeys = AvailableResources.Except(commonKeys).ToList();

            foreach (string key in removedKeys)
            {
                // The scan only sees IXXAT devices, so every non-IXXAT key lands in removedKeys;
                // this type check keeps those entries.
                if (AvailableAdapterDict.ContainsKey(key) && AvailableAdapterDict[key].Type == CanAdapterType.IXXAT)
                {
                    // Removal happens before the event is raised, so handlers already see the
                    // updated dictionary.
                    RemoveAdapter(key);
                    // Raise Adapter List changed event
                    AdapterListChangedEvent?.Invoke(new AdapterListChangedEventArgs(false, key));
                }
            }
            foreach (string key in newKeys)
            {
                try
                {
                    // Prevents AddAdapter's Dictionary.Add from throwing on a key that is already
                    // present.
                    if (!AvailableAdapterDict.ContainsKey(key))
                    {
                        AddAdapter(key, _resourceDict[key]);
                        // Raise Adapter List changed event
                        AdapterListChangedEvent?.Invoke(new AdapterListChangedEventArgs(true, key));
                    }
                }
                catch (Exception ex)
                {
                    // A failed add is logged, and the loop goes on with the remaining keys.
                    Console.Out.WriteLine(ex);
                    ComponentLogger.Instance.LogMessage(ex.ToString());
                }
            }

            // Only reads the type of each common entry; nothing is added or removed in this loop.
            foreach (var key in commonKeys.ToList())
            {
                // Check if the adapter is still present
                try
                {
                    CanAdapterType found_type = AvailableAdapterDict[key].Type;
                }
                catch (Exception ex)
                {
                    Console.Out.WriteLine(ex);
                    ComponentLogger.Instance.LogMessage(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Runs one at a time with UpdateAdapters, as the two watchers may call them at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void InitAdapters()
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name + " Entry");
            Dictionary<string, CanAdapter> _resourceDict = IXXATAdapterManager.GetAdapters();

            // The PEAK manager receives the PEAK adapters already stored, while the IXXAT, EMS and
            // RP1210 managers scan without input.
            Dictionary<string, CanAdapter> _peakResourceDict = PEAKAdapterManager.GetAdapters(AvailableAdapterDict.Values.Where(x => x.Type == CanAdapterType.PEAK).Cast<PEAKAdapter>().ToList());

            // Refresh EMS
            Dictionary<string, CanAdapter> _emsResourceDict = EMSAdapterManager.GetAdapters();

            // Refresh RP1210
            Dictionary<string, CanAdapter> _rp1210ResourceDict = RP1210AdapterManager.GetAdapters();

            // Keys must be unique across the four scans, because ToDictionary throws
            // ArgumentException on a repeated key and nothing in this method catches it.
            Dictionary<string, CanAdapter> AvailableResourcesDict =  _resourceDict.Concat(_peakResourceDict).Concat(_emsResourceDict).Concat(_rp1210ResourceDict).ToDictionary(x => x.Key, x => x.Value);

            // Keys in scan order (IXXAT, PEAK, EMS, RP1210), which is also the order in which new
            // adapters are added and announced.
            List<string> AvailableResources = _resourceDict.Keys.ToList().Concat(_peakResourceDict.Keys.ToList()).Concat(_emsResourceDict.Keys.ToList()).Concat(_rp1210ResourceDict.Keys.ToList()).ToList();

            IEnumerable<string> commonKeys = AvailableAdapterDict.Keys.Intersect(AvailableResources);
            List<string> removedKeys = AvailableAdapterDict.Keys.Except(AvailableResources).ToList();
            List<string> newKeys = AvailableResources.Except(commonKeys).ToList();

            foreach (var key in removedKeys)
            {
                // Only IXXAT entries are dropped here; PEAK and EMS entries are dropped by the
                // availability checks in UpdateAdapters.
                if (AvailableAdapterDict.ContainsKey(key) && AvailableAdapterDict[key].Type == CanAdapterType.IXXAT)
                {
                    RemoveAdapter(key);
                    // Raise Adapter List changed event
                    AdapterListChangedEvent?.Invoke(new AdapterListChangedEventArgs(false, key));
                }
            }
            foreach (var key in newKeys)
            {
                try
                {
                    // Errors while adding are logged, as in UpdateIXXATAdapters.
                    if (!AvailableAdapterDict.ContainsKey(key))
                    {
                        // Looks the key up in the merged dictionary, which covers all four scans.
                        AddAdapter(key, AvailableResourcesDict[key]);
                        // Raise Adapter List changed event
                        AdapterListChangedEvent?.Invoke(new AdapterListChangedEventArgs(true, key));
                    }
                }
                catch (Exception ex)
                {
                    Console.Out.WriteLine(ex);
                    ComponentLogger.Instance.LogMessage(ex.ToString());
                }
            }

            foreach (var key in commonKeys.ToList())
            {
                // Check if the adapter is still present
                try
                {
                    CanAdapterType found_type = AvailableAdapterDict[key].Type;
                }
                catch { }
            }
        }

        /// <summary>
        /// Update adapters
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UpdateAdapters()
        {

            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Refresh IXXAT
            UpdateIXXATAdapters();

            // Update PEAK adapters
            foreach (string key in AvailableAdapterDict.Keys.ToList())
            {
                // The loop runs over a copied key list, so RemoveAdapter may change the dictionary
                // inside it.
                CanAdapter adapter = AvailableAdapterDict[key];
                if (adapter.Type == CanAdapterType.PEAK)
                {
                    // Each stored PEAK or EMS adapter is checked by its own manager. An adapter
                    // that its manager no longer reports is disconnected, removed and announced
                    // with false.
                    if (!PEAKAdapterManager.IsAdapterAvailable((PEAKAdapter)adapter))
                    {
                        RemoveAdapter(key);
                        // Raise Adapter List changed event
                        AdapterListChangedEvent?.Invoke(new AdapterListChangedEventArgs(false, key));
                    }
                }
                if (adapter.Type == CanAdapterType.EMS)
                {
                    if (!EMSAdapterManager.IsAdapterAvailable((EMSAdapter)adapter))
                    {
                        RemoveAdapter(key);
                        // Raise Adapter List changed event
                        AdapterListChangedEvent?.Invoke(new AdapterListChangedEventArgs(false, key));
                    }
                }
            }
        }

        public void AddAdapter(string key, CanAdapter adapter)
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Dictionary.Add throws ArgumentException on a duplicate key; the scan loops check
            // ContainsKey before calling this.
            this.AvailableAdapterDict.Add(key, adapter);
        }

        public void RemoveAdapter(string key)
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The adapter is disconnected while still listed. If Disconnect throws, Remove is not
            // reached and the entry stays. A key that is not present throws KeyNotFoundException
            // at this indexer.
            this.AvailableAdapterDict[key].Disconnect();
            AvailableAdapterDict.Remove(key);
        }
        #endregion

        // USB Connect
        private void SetUSBConnectedEventWatcher()
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name + " ");
            ManagementEventWatcher watcher = new ManagementEventWatcher();
            // The WQL query selects Win32_DeviceChangeEvent with one EventType value, and each
            // match calls Watcher_USBConnected.
            WqlEventQuery query = new WqlEventQuery("SELECT * FROM Win32_DeviceChangeEvent WHERE EventType = 2");
            watcher.EventArrived += new EventArrivedEventHandler(Watcher_USBConnected);
            watcher.Query = query;
            // After Start, events arrive asynchronously, so this handler can run at the same time
            // as the other watcher's handler.
            watcher.Start();
        }

        // USB Disconnect
        private void SetUSBDisconnectedEventWatcher()
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name + " ");
            ManagementEventWatcher watcher = new ManagementEventWatcher();
            // Same setup as the other watcher, but with a different EventType value routed to
            // Watcher_USBDisconnected.
            WqlEventQuery query = new WqlEventQuery("SELECT * FROM Win32_DeviceChangeEvent WHERE EventType = 3");
            watcher.EventArrived += new EventArrivedEventHandler(Watcher_USBDisconnected);
            watcher.Query = query;
            watcher.Start();
        }

        private void Watcher_USBConnected(object sender, EventArrivedEventArgs e)
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name + " ");

            // The timestamp is set before the scan, so only the first event in each 2000 ms window
            // runs InitAdapters. Example: with the last accepted event at 0 ms, an event at 800 ms
            // is dropped and one at 2500 ms runs.
            if ((System.DateTime.Now - this.lastConnectedTime).TotalMilliseconds > 2000)
            {
                // Set last connection time
                this.lastConnectedTime = System.DateTime.Now;
                // Init Adapters
                InitAdapters();
            }
        }

        private void Watcher_USBDisconnected(object sender, EventArrivedEventArgs e)
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name + " ");

            // Here the timestamp is set after UpdateAdapters, so the 500 ms window starts when the
            // update ends. Example: if an update ends at 1000 ms, an event at 1300 ms is ignored
            // and one at 1600 ms is accepted.
            if ((System.DateTime.Now - this.lastDisconnectedTime).TotalMilliseconds > 500)
            {
                // Update Adapters
                UpdateAdapters();
                // Set last disconnection time
                this.lastDisconnectedTime = System.DateTime.Now;
            }
        }
    }
}
