/*
 * Main wires one Logger into the component and UDS logging singletons, then finds the CAN adapters
 * and connects two of them at the same bitrate. An Ecu object sends through one adapter and is fed
 * by its receive events, while a reflash runs from the other adapter. The ECU's resulting state is
 * printed, and the adapters are shut down whether or not the reflash failed. Last, an
 * AccessController validates a sign-in provider through a WebView, then signs out and is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Applications.Core.Interop.Windows;
using BriveTor;
using BriveTor.Util;
using FennoFen;
using Microsoft.Toolkit.Wpf.UI.Controls;
using Stubs;
using UDSProtocolLib;

namespace Example
{
    /// <summary>
    /// A caller's part, on the stand-ins: logs, lists the CAN adapters, reflashes an ECU over two
    /// PEAK adapters and validates a user.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Logger logger = new Logger();
            ILogger settings = logger;
            settings.EnabledLogging = true;
            settings.Level = LogLevel.HighLevel;
            settings.Category = 31;
            settings.LogFileName = Path.Combine(Path.GetTempPath(), "example.log");
            // Both singletons get the same Logger, so component and UDS messages land in one log
            // file.
            ComponentLogger.Instance.SetComponentLogger(logger);
            UDSLogger.Instance.SetComponentLogger(logger);
            Console.WriteLine("Log file: " + settings.LogFileName);

            // This is set before InitAdapters so adapter discovery there already sees it.
            Environment.SetEnvironmentVariable("windir", Path.Combine(AppContext.BaseDirectory, "rp1210"));
            CanAdapterManager manager = CanAdapterManager.instance;
            manager.InitAdapters();
            Dictionary<string, CanAdapter> adapters = manager.GetAdapterList();
            foreach (KeyValuePair<string, CanAdapter> entry in adapters)
            {
                Console.WriteLine("Adapter " + entry.Key + " (" + entry.Value.Type + ")");
            }

            // A missing key throws KeyNotFoundException here, outside the try, which ends the
            // program.
            CanAdapter tester = adapters["PEAK(PCAN_USBBUS1)"];
            CanAdapter ecuSide = adapters["PEAK(PCAN_USBBUS2)"];
            tester.Connect(BitrateType.br500);
            ecuSide.Connect(BitrateType.br500);
            Ecu ecu = new Ecu((id, data) => ecuSide.SendMessage(id, data));
            // The first element is taken as the id and the next DataLength elements as the
            // payload: ReceivedData {0x7E0, 0x02, 0x10, 0x03} with DataLength 2 gives id 0x7E0 and
            // bytes {0x02, 0x10}.
            ecuSide.ReceivedEvent += e => ecu.Receive((int)e.ReceivedData[0], e.ReceivedData.Skip(1).Take(e.DataLength).Select(b => (byte)b).ToArray());
            string flashFile = args.Length > 0 ? args[0] : "";
            Console.WriteLine("Reflashing the ECU with " + flashFile + " ...");
            try
            {
                new PDDIReflash(tester).ExecuteReflash(flashFile);
                // Only RunLocation 1 reads as application; any other value is printed as boot
                // loader.
                Console.WriteLine("Reflash done: the ECU runs its " + (ecu.RunLocation == 1 ? "application" : "boot loader"));
                // Cells are printed in address order: address 0x1A holding 5 prints as "001A:05".
                Console.WriteLine("ECU memory: " + string.Join(" ", ecu.Memory.OrderBy(b => b.Key).Select(b => b.Key.ToString("X4") + ":" + b.Value.ToString("X2"))));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Reflash failed: " + ex.Message);
            }
            // This runs after both success and failure, since the catch swallows the exception.
            manager.Terminate();

            AccessController controller = new AccessController();
            controller.Initialize();
            Uri redirect = new Uri("https://app.example/signed-in");
            AuthenticationProvider provider = new AuthenticationProvider(new Uri("https://sign-in.example/authorize"), redirect);
            controller.Providers.Add(provider);
            WebView browser = new WebView();
            controller.Validate(provider, browser);
            Console.WriteLine("Access: " + controller.State);
            // Navigating to the redirect address with a code query is what moves the controller
            // past the state printed just before.
            browser.Navigate(new Uri(redirect, "?code=example"));
            Console.WriteLine("Access: " + controller.State + ", " + controller.Result);
            controller.SignOut();
            Console.WriteLine("Signed out: " + controller.State + ", " + controller.Result);
            Console.WriteLine("Digital certificate validated: " + AccessController.DigitalCertificateValidated);
            controller.Dispose();
            return 0;
        }
    }
}
