// Stand-in for the IXXAT VCI 4 .NET API (Ixxat.Vci4): the VCI server, its device manager and its
// message factory, and its devices: the IXXAT lines of the device table.
using System;
using System.Collections;
using System.Collections.Generic;
using Ixxat.Vci4.Bal;
using Ixxat.Vci4.Bal.Can;
using Stubs;

namespace Ixxat.Vci4
{
    public interface IVciDeviceManager
    {
        IVciDeviceList GetDeviceList();
    }

    public interface IVciDeviceList : IEnumerable
    {
    }

    public interface IVciDevice
    {
        string UniqueHardwareId { get; }
        IBalObject OpenBusAccessLayer();
    }

    public class VciServer
    {
        private static readonly VciServer s_instance = new VciServer();

        public static VciServer Instance() => s_instance;

        public IVciDeviceManager DeviceManager => new DeviceManager();

        public MessageFactory MsgFactory { get; } = new MessageFactory();
    }

    public class MessageFactory
    {
        public object CreateMsg(Type type) => type == typeof(ICanMessage) ? new CanMessage() : throw new NotSupportedException(type.Name);
    }

    internal class DeviceManager : IVciDeviceManager
    {
        public IVciDeviceList GetDeviceList()
        {
            DeviceList list = new DeviceList();
            foreach (string id in DeviceTable.Devices("IXXAT"))
            {
                list.Add(new Device(id));
            }
            return list;
        }
    }

    internal class DeviceList : List<IVciDevice>, IVciDeviceList
    {
    }

    // A device is its own bus access layer with one CAN resource, its controller on the bus.
    internal class Device : IVciDevice, IBalObject
    {
        public Device(string id)
        {
            UniqueHardwareId = id;
        }

        public string UniqueHardwareId { get; }

        public IReadOnlyList<string> Resources { get; } = new string[] { "CAN1" };

        public IBalObject OpenBusAccessLayer()
        {
            if (!DeviceTable.Devices("IXXAT").Contains(UniqueHardwareId))
            {
                throw new InvalidOperationException("IXXAT device " + UniqueHardwareId + " is not plugged");
            }
            return this;
        }

        /// <summary>
        /// The port number is ignored, so every port gives the device's one controller, whereas VCI
        /// opens the socket of the bus with that number.
        /// </summary>
        public object OpenSocket(byte portNo, Type socketType)
        {
            Controller controller = Controller.Of(UniqueHardwareId);
            if (socketType == typeof(ICanChannel))
            {
                return new Channel(controller);
            }
            if (socketType == typeof(ICanControl))
            {
                return controller;
            }
            if (socketType == typeof(ICanScheduler))
            {
                return new Scheduler();
            }
            throw new NotSupportedException(socketType.Name);
        }
    }
}
