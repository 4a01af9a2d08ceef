/*
 * Lists every bus resource of every IXXAT device the VCI server reports and wraps each resource as
 * an adapter. Each device's bus access layer is opened only to read its resources and is then
 * released. The device manager, list and enumerator are released in finally. Any failure is
 * logged, and the entries gathered up to that point are returned, so the result may be partial or
 * empty.
 */
using System;
using System.Collections.Generic;
using Ixxat.Vci4;
using Ixxat.Vci4.Bal;
using BriveTor.Util;

namespace BriveTor
{
    internal static class IXXATAdapterManager
    {
        public static Dictionary<string, CanAdapter> GetAdapters()
        {
            ComponentLogger.Instance.LogTraceMessage(System.Reflection.MethodBase.GetCurrentMethod().Name);

            Dictionary<string, CanAdapter> _dict = new Dictionary<string, CanAdapter>();

            // For releasing IXXAT Device Manager.
            // The VciObject released by C# Garbage Collector does awful job.
            // Dispose explicitly
            IVciDeviceManager deviceManager = null;
            IVciDeviceList availableDeviceList = null;
            System.Collections.IEnumerator availableDevice = null;

            // Get an available IXXAT device list
            try
            {
                // Refresh every time.
                deviceManager = VciServer.Instance().DeviceManager;
                availableDeviceList = deviceManager.GetDeviceList();
                availableDevice = availableDeviceList.GetEnumerator();

                while (availableDevice.MoveNext())
                {
                    IVciDevice aDevice = availableDevice.Current as IVciDevice;
                    var vehicleNbr = aDevice.UniqueHardwareId;


                    // The bus access layer is only read for its resources, then released.
                    IBalObject bal = aDevice.OpenBusAccessLayer();
                    // Extract the Bus Access Layer
                    for (int i = 0; i < bal.Resources.Count; i++)
                    {
                        // The hardware id text is cut at its first NUL character; for example,
                        // "HW01\0\0" becomes "HW01".
                        string joinString = aDevice.UniqueHardwareId.ToString()
                                                   .Split(new char[] { '\0' })[0];
                        // Keys take the form "IXXAT(resource):id", so a device with two resources
                        // yields two keys. The adapter receives the resource index i as a byte.
                        _dict.Add("IXXAT(" + bal.Resources[i].ToString() + "):" + joinString, new IXXATV2Adapter(aDevice, (byte)i) { UniqueDeviceId = joinString });
                    }
                    IXXATV2Adapter.DisposeVciObject(bal);
                }
            }
            catch (Exception ex)
            {
                ComponentLogger.Instance.LogMessage("CanAdapterManager(IXXAT) Error: " + ex.Message);
                Console.WriteLine("CanAdapterManager (IXXAT) Error: " + ex.Message);
            }
            finally
            {
                // Release the device list.
                IXXATV2Adapter.DisposeVciObject(deviceManager);
                IXXATV2Adapter.DisposeVciObject(availableDeviceList);
                IXXATV2Adapter.DisposeVciObject(availableDevice);
            }

            return _dict;
        }
    }
}
