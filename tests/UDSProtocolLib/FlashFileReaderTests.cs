using System;
using System.Collections.Generic;
using System.IO;
using UDSProtocolLib;
using Xunit;

namespace Tests.UDSProtocolLib
{
    public class FlashFileReaderTests
    {
        /// <summary>
        /// 100 bytes at 0x1000 (two transfer blocks for the ECU stand-in) and 5 bytes at 0x1100.
        /// </summary>
        internal static readonly int[] Addresses = { 0x1000, 0x1100 };
        internal static readonly byte[][] Records = { Bytes(100, 3), Bytes(5, 200) };

        private static byte[] Bytes(int count, int seed)
        {
            byte[] bytes = new byte[count];
            for (int i = 0; i < count; i++)
                bytes[i] = (byte)(seed + i * 7);
            return bytes;
        }

        /// <summary>
        /// Writes the records as a flash file with one segment and returns its path.
        /// </summary>
        internal static string WriteFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "flash-" + Guid.NewGuid() + ".txt");
            // The segment spans 0x105 = 261 bytes from 0x1000. It ends at 0x1104, the last byte of
            // the 5-byte record at 0x1100.
            List<string> lines = new List<string> { "CRC=1234ABCD", "NumberOfSegments=1", "StartAddress=00001000 Length=00000105" };
            for (int r = 0; r < Records.Length; r++)
                lines.Add(":" + Records[r].Length.ToString("X2") + Addresses[r].ToString("X4") + "00" + Convert.ToHexString(Records[r]) + "00");
            // Intel HEX end-of-file record.
            lines.Add(":00000001FF");
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void ReadsSegmentsAndRecordsOfTheSameFileTwice()
        {
            string path = WriteFile();
            try
            {
                // A fresh reader on each pass checks that loading the same path a second time
                // yields the same segments and records.
                for (int pass = 0; pass < 2; pass++)
                {
                    FlashFileReader reader = new FlashFileReader();
                    reader.LoadFile(path);
                    SegmentInfo segment = Assert.Single(reader.GetSegmentInfo());
                    Assert.Equal(0x1000, segment.SegStartAddr);
                    Assert.Equal(0x105, segment.SegLength);
                    List<DataRecordInfo> records = reader.GetDataRecords();
                    Assert.Equal(Records.Length, records.Count);
                    for (int r = 0; r < Records.Length; r++)
                    {
                        Assert.Equal(Addresses[r], records[r].StartAddress);
                        // Assert.Equal compares the byte arrays element by element.
                        Assert.Equal(Records[r], records[r].DataArray);
                    }
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AFileThatFailsToParseIsClosedAgain()
        {
            string path = Path.Combine(Path.GetTempPath(), "flash-" + Guid.NewGuid() + ".txt");
            File.WriteAllLines(path, new[] { "CRC=1234ABCD", "NumberOfSegments=0", ":ZZ100000" });
            try
            {
                Assert.Throws<FormatException>(() => new FlashFileReader().LoadFile(path));
                // Opening with FileShare.None succeeds only when no other handle is open on the
                // file. So this shows the reader closed it after the FormatException caused by the
                // non-hex "ZZ".
                File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
