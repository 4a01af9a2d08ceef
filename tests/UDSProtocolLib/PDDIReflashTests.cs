using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BriveTor;
using FennoFen;
using Stubs;
using Tests.BriveTor;
using UDSProtocolLib;
using Xunit;

namespace Tests.UDSProtocolLib
{
    /// <summary>
    /// Two PEAK adapters on one bus at 500 kBit/s: the reflash runs on the first, the ECU stand-in
    /// listens and answers on the second.
    /// </summary>
    [Collection("Devices")]
    public class PDDIReflashTests : IDisposable
    {
        private readonly CanAdapter m_adapter1;
        private readonly CanAdapter m_adapter2;
        private readonly Ecu m_ecu;

        public PDDIReflashTests()
        {
            CanAdapterManager.instance.InitAdapters();
            Dictionary<string, CanAdapter> adapters = CanAdapterManager.instance.GetAdapterList();
            // Indexing throws KeyNotFoundException when either adapter is absent, which fails
            // every test at construction.
            m_adapter1 = adapters["PEAK(PCAN_USBBUS1)"];
            m_adapter2 = adapters["PEAK(PCAN_USBBUS2)"];
            m_ecu = new Ecu(m_adapter2.SendMessage);
            m_adapter2.Connect(BitrateType.br500);
            // ReceivedData holds the CAN id at index 0, followed by the data values. Only the
            // first DataLength of those values are narrowed to bytes and passed on.
            m_adapter2.ReceivedEvent += e => m_ecu.Receive((int)e.ReceivedData[0], e.ReceivedData.Skip(1).Take(e.DataLength).Select(b => (byte)b).ToArray());
            m_adapter1.Connect(BitrateType.br500);
        }

        public void Dispose()
        {
            m_adapter1.Disconnect();
            m_adapter2.Disconnect();
        }

        [Fact]
        public void ExecuteReflashWritesEveryRecordAndStartsTheApplication()
        {
            string path = FlashFileReaderTests.WriteFile();
            PDDIReflash reflash = new PDDIReflash(m_adapter1);
            try
            {
                reflash.ExecuteReflash(path);
            }
            finally
            {
                File.Delete(path);
            }
            // Memory must hold 105 entries, the total of both records, and each record byte must
            // sit at its own address.
            Assert.Equal(FlashFileReaderTests.Records.Sum(r => r.Length), m_ecu.Memory.Count);
            for (int r = 0; r < FlashFileReaderTests.Records.Length; r++)
            {
                for (int i = 0; i < FlashFileReaderTests.Records[r].Length; i++)
                    Assert.Equal(FlashFileReaderTests.Records[r][i], m_ecu.Memory[FlashFileReaderTests.Addresses[r] + i]);
            }
            Assert.Equal(1, m_ecu.RunLocation);
            // The reset locked the ECU again, so a check now gets a negative answer.
            Assert.Throws<Exception>(() => reflash.CheckRoutine());
        }

        [Fact]
        public void MissingFlashFileEndsTheReflashBeforeTheCheckAndIsLogged()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            string message;
            Console.SetOut(output);
            // A fresh Logger becomes the component logger, and the exception message is expected
            // to appear in the captured console output. The finally block restores the console and
            // clears the logger so later tests are not affected.
            UDSLogger.Instance.SetComponentLogger(new Logger());
            try
            {
                PDDIReflash reflash = new PDDIReflash(m_adapter1);
                Exception ex = Assert.Throws<FileNotFoundException>(() => reflash.ExecuteReflash(Path.Combine(Path.GetTempPath(), "missing-" + Guid.NewGuid() + ".txt")));
                message = ex.Message;
            }
            finally
            {
                UDSLogger.Instance.SetComponentLogger(null);
                Console.SetOut(console);
            }
            Assert.Contains(message, output.ToString());
            // RunLocation differs from the 1 seen after a completed reflash.
            Assert.Equal(0, m_ecu.RunLocation);
        }

        [Fact]
        public void ReadsRunLocationVariantAndAccessIdOfTheEcu()
        {
            PDDIReflash reflash = new PDDIReflash(m_adapter1);
            Assert.Equal(PDDIReflash.RunLocation_t.Application, reflash.GetRunLocation());
            Assert.Equal(1, reflash.GetVariantID());
            Assert.Equal(m_ecu.CustomerId, reflash.GetAccessID());
            reflash.ChangeSession(PDDIReflash.Session_t.Programming);
            // Switching to the programming session moves the ECU from Application to Boot.
            Assert.Equal(PDDIReflash.RunLocation_t.Boot, reflash.GetRunLocation());

            ConcurrentQueue<long[]> requests = new ConcurrentQueue<long[]>();
            // Records each frame as its id plus DataLength data values. This handler is added
            // alongside the constructor's, so the Ecu still answers.
            m_adapter2.ReceivedEvent += e => requests.Enqueue(e.ReceivedData.Take(1 + e.DataLength).ToArray());
            reflash.CommunicationControl(false);
            // Single frame to the ECU: length 2, service 0x28, sub-function 0x03 (disable both).
            Assert.True(DeviceTableFile.WaitFor(() => requests.Any(f => f[0] == 0x7E0 && f[1] == 2 && f[2] == 0x28 && f[3] == 0x03)));
        }

        [Fact]
        public void OpenSessionNeedsTheKeyOfTheCustomerIdAndAConnectedAdapter()
        {
            UDSProtocolManager manager = new UDSProtocolManager(m_adapter1, 0);
            manager.OpenConnection();
            // XOR with 0x0101 flips one bit in each byte of the id, so 0x1234 becomes 0x1335; this
            // key must be refused.
            Assert.False(manager.OpenSession((ushort)(m_ecu.CustomerId ^ 0x0101)));
            Assert.True(manager.OpenSession(m_ecu.CustomerId));
            m_adapter1.Disconnect();
            // With the adapter disconnected, OpenConnection must throw exactly Exception, because
            // Assert.Throws does not accept derived types.
            Assert.Throws<Exception>(() => new UDSProtocolManager(m_adapter1, 0).OpenConnection());
        }
    }
}
