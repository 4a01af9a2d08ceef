using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BriveTor;
using FennoFen;
using Stubs;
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
            m_adapter1 = adapters["PEAK(PCAN_USBBUS1)"];
            m_adapter2 = adapters["PEAK(PCAN_USBBUS2)"];
            m_ecu = new Ecu(m_adapter2.SendMessage);
            m_adapter2.Connect(BitrateType.br500);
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
            try
            {
                new PDDIReflash(m_adapter1).ExecuteReflash(path);
            }
            finally
            {
                File.Delete(path);
            }
            Assert.Equal(FlashFileReaderTests.Records.Sum(r => r.Length), m_ecu.Memory.Count);
            for (int r = 0; r < FlashFileReaderTests.Records.Length; r++)
            {
                for (int i = 0; i < FlashFileReaderTests.Records[r].Length; i++)
                    Assert.Equal(FlashFileReaderTests.Records[r][i], m_ecu.Memory[FlashFileReaderTests.Addresses[r] + i]);
            }
            Assert.Equal(1, m_ecu.RunLocation);
        }

        [Fact]
        public void MissingFlashFileEndsInCheckRoutineFailedAndIsLogged()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            UDSLogger.Instance.SetComponentLogger(new Logger());
            try
            {
                PDDIReflash reflash = new PDDIReflash(m_adapter1);
                Exception ex = Assert.Throws<Exception>(() => reflash.ExecuteReflash(Path.Combine(Path.GetTempPath(), "missing-" + Guid.NewGuid() + ".txt")));
                Assert.Equal("Check Routine Failed", ex.Message);
            }
            finally
            {
                UDSLogger.Instance.SetComponentLogger(null);
                Console.SetOut(console);
            }
            Assert.Contains("Check Routine Failed", output.ToString());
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
            Assert.Equal(PDDIReflash.RunLocation_t.Boot, reflash.GetRunLocation());
        }

        [Fact]
        public void OpenSessionNeedsTheKeyOfTheCustomerIdAndAConnectedAdapter()
        {
            UDSProtocolManager manager = new UDSProtocolManager(m_adapter1, 0);
            manager.OpenConnection();
            Assert.False(manager.OpenSession((ushort)(m_ecu.CustomerId ^ 0x0101)));
            Assert.True(manager.OpenSession(m_ecu.CustomerId));
            m_adapter1.Disconnect();
            Assert.Throws<Exception>(() => new UDSProtocolManager(m_adapter1, 0).OpenConnection());
        }
    }
}
