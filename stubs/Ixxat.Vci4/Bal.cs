// Stand-in for the IXXAT VCI 4 bus access layer (Ixxat.Vci4.Bal) of a device.
using System;
using System.Collections.Generic;

namespace Ixxat.Vci4.Bal
{
    public interface IBalObject
    {
        IReadOnlyList<string> Resources { get; }
        object OpenSocket(byte portNo, Type socketType);
    }
}
