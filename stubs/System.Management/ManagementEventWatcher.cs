// Stand-in for System.Management's WMI device-change events (the served package works only on
// Windows). A started watcher watches the device table (devices.txt): a line added is a device
// arrival (EventType = 2), a line removed a removal (EventType = 3).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Stubs;

namespace System.Management
{
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
    }

    public class WqlEventQuery
    {
        public string QueryString { get; }

        public WqlEventQuery(string queryString)
        {
            QueryString = queryString;
        }
    }

    public class ManagementEventWatcher
    {
        public event EventArrivedEventHandler EventArrived;
        public WqlEventQuery Query { get; set; }

        /// <summary>
        /// Polls the table on a background thread for the life of the process.
        /// </summary>
        public void Start()
        {
            Thread thread = new Thread(Watch);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Watch()
        {
            string query = Query.QueryString.Replace(" ", "");
            bool arrivals = query.Contains("EventType=2");
            bool removals = query.Contains("EventType=3");
            List<string> known = DeviceTable.Lines();
            while (true)
            {
                Thread.Sleep(100);
                List<string> now = DeviceTable.Lines();
                bool added = now.Except(known).Any();
                bool removed = known.Except(now).Any();
                known = now;
                if ((added && arrivals) || (removed && removals))
                {
                    EventArrived?.Invoke(this, new EventArrivedEventArgs());
                }
            }
        }
    }
}
