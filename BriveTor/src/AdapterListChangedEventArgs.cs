/*
 * Event data pairing an adapter name with whether it is plugged; IsPlugged stays writable after
 * construction.
 */
using System;

namespace BriveTor
{
    public class AdapterListChangedEventArgs : EventArgs
    {
        public string AdapterName { get; }
        public bool IsPlugged;
        public AdapterListChangedEventArgs(bool isConnected, string adapterName)
        {
            IsPlugged = isConnected;
            AdapterName = adapterName;
        }
    }
}
