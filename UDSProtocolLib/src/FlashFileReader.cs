/*
 * Parses a flash file made of text lines into segment descriptions and data records. LoadFile
 * reads a first line that is only printed, then a header line whose single character after '='
 * gives the segment count, then that many segment lines, then colon records until an end-of-file
 * record or the end of the stream. ReadLine supplies every line, splitting on \n, \r or \r\n.
 * LoadFile must run before GetDataRecords and GetSegmentInfo, which hand back the lists it built
 * and return null before that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;


namespace UDSProtocolLib
{
    /// <summary>
    /// One segment line: a start address and a length, each parsed from eight hex characters.
    /// </summary>
    class SegmentInfo
    {
        public int SegStartAddr { get; set; }
        public int SegLength { get; set; }
        public SegmentInfo()
        {
        }
    }
    /// <summary>
    /// One data record; EndAddress is StartAddress plus DataSize, one past the last byte, and
    /// DataSize equals the length of DataArray.
    /// </summary>
    class DataRecordInfo
    {
        public int StartAddress { get; set; }
        public int EndAddress { get; set; }
        public byte[] DataArray { get; set; }
        public int RecordtType { get; set; }

        public int DataSize { get; set; }
        public DataRecordInfo()
        {
        }
    }

    class FlashFileReader
    {
        List<DataRecordInfo> m_dataRecordsList;
        List<SegmentInfo> m_segInfoList ;

        /// <summary>
        /// Reads the whole file in one pass and replaces both lists on every call. The file is
        /// closed again whether the parse succeeds or throws.
        /// </summary>
        public void LoadFile(string filePath)
        {
            using BinaryReader reader = new BinaryReader(File.Open(filePath, FileMode.Open));
            m_dataRecordsList = new List<DataRecordInfo>();
            
            string headerStr = ReadLine(reader);
            Console.WriteLine("CRC = " + headerStr);
            headerStr = ReadLine(reader);
            Console.WriteLine("Header = " + headerStr);
            int numberOfSegments = 0;
            // Without "NumberOfSegments" the count stays 0, so no segment lines are read and the
            // next line is taken as a data record.
            if (headerStr.Contains("NumberOfSegments"))
            {
                int index1 = headerStr.IndexOf("=");
                Console.WriteLine("no of seg = " + headerStr[index1+1].ToString());
                byte[] numOfSegBytes = new byte[1];
                // Only the one character after '=' is read, so a header ending in "=2" gives two
                // segments.
                numOfSegBytes[0] = Convert.ToByte(headerStr[index1 + 1]);
                numberOfSegments = Convert.ToInt32(Encoding.ASCII.GetString(numOfSegBytes));
                
            }
            
            m_segInfoList = new List<SegmentInfo>();
            // Each of the counted lines is consumed even when it lacks "StartAddress", and such a
            // line adds no segment.
            for (int i = 0; i < numberOfSegments; i++)
            {
                headerStr = ReadLine(reader);
                if (headerStr.Contains("StartAddress"))
                {
                    // The start address is the eight characters after the first '=' and the length
                    // the eight after the last '='. For example, 0000A000 and 00001000 give 0xA000
                    // and 0x1000. Fewer than eight characters after either '=' throws an
                    // IndexOutOfRangeException.
                    int stAddr_ind = headerStr.IndexOf("=");
                    byte[] startAddrBytes = new byte[8];
                    for (int j = 0; j < 8; j++)
                    {
                        startAddrBytes[j] = Convert.ToByte(headerStr[stAddr_ind + 1]);
                        stAddr_ind++;
                    }
                    int StartAddrInt = Convert.ToInt32(Encoding.ASCII.GetString(startAddrBytes), 16);
                    int length_ind = headerStr.LastIndexOf("=");
                    byte[] lengthBytes = new byte[8];
                    for (int j = 0; j < 8; j++)
                    {
                        lengthBytes[j] = Convert.ToByte(headerStr[length_ind + 1]);
                        length_ind++;
                    }
                    int LengthInt = Convert.ToInt32(Encoding.ASCII.GetString(lengthBytes), 16);
                    SegmentInfo segInfo = new SegmentInfo();
                    segInfo.SegLength = LengthInt;
                    segInfo.SegStartAddr = StartAddrInt;
                    m_segInfoList.Add(segInfo);
                }
                
            }
            string dataStr = "";
            while (dataStr != null) {
                dataStr = ReadLine(reader);
                // A blank line is passed over, and the end of the file ends the data like an
                // end-of-file record.
                if (string.IsNullOrEmpty(dataStr))
                    continue;
                // After ':' come two hex digits of byte count, four of address, two of record
                // type, then two per data byte; ":10010000..." gives count 16, address 0x0100 and
                // type 0.
                int index2 = dataStr.IndexOf(":");
                byte[] recSizebytes = new byte[2];
                recSizebytes[0] = Convert.ToByte(dataStr[++index2]);
                recSizebytes[1] = Convert.ToByte(dataStr[++index2]);
                int recSizeInt = Convert.ToInt32(Encoding.ASCII.GetString(recSizebytes), 16);
                int dataAddrIndex = index2 + 1;
                byte[] dataAddrbytes = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    dataAddrbytes[i] = Convert.ToByte(dataStr[dataAddrIndex++]);
                }
                int dataAddrInt = Convert.ToInt32(Encoding.ASCII.GetString(dataAddrbytes), 16);

                

                int startOfData = dataAddrIndex;
                byte[] recordTypeBytes = new byte[2];
                recordTypeBytes[0] = Convert.ToByte(dataStr[startOfData++]);
                recordTypeBytes[1] = Convert.ToByte(dataStr[startOfData++]);
                int dataRecordType = Convert.ToInt32(Encoding.ASCII.GetString(recordTypeBytes), 16);
                // Type 1 ends the parse; every other type is stored as a data record with its
                // count of bytes.
                if (dataRecordType == 1)
                    break;
                int dataStartIndex = startOfData;
                byte[] dataByteArrayBytes = new byte[recSizeInt];
                for (int i = 0; i < recSizeInt; i++)
                {
                    byte[] data = new byte[2];
                    data[0] = Convert.ToByte(dataStr[dataStartIndex++]);
                    data[1] = Convert.ToByte(dataStr[dataStartIndex++]);
                    // Each pair of hex characters is parsed as a short and cast to a byte; the
                    // largest pair, "FF", is 255 and fits.
                    short val = Convert.ToInt16(Encoding.ASCII.GetString(data), 16);
                    dataByteArrayBytes[i] = (byte)val;
                }
                DataRecordInfo  info = new DataRecordInfo();
                info.StartAddress = dataAddrInt;
                info.EndAddress = dataAddrInt + recSizeInt;
                info.RecordtType = dataRecordType;
                info.DataArray = dataByteArrayBytes;
                info.DataSize = recSizeInt;
                m_dataRecordsList.Add(info);
            }
            reader.Close();
        }
        /// <summary>
        /// Builds one line character by character from the reader's decoding and drops the
        /// terminator. It returns null only when the stream ends before any character is read; a
        /// last line without a terminator is returned as it is, and an empty line gives an empty
        /// string, which LoadFile skips.
        /// </summary>
        public string ReadLine(BinaryReader reader)
        {
            StringBuilder builder = new StringBuilder();
            bool read = false;
            while (!read)
            {
                char ch;
                try
                {
                    ch = reader.ReadChar();
                }
                catch (EndOfStreamException)
                {
                    if (builder.Length == 0)
                    {
                        return null;
                    }
                    // Return what we've got...
                    break;
                }

                switch (ch)
                {
                    case '\n':
                        // Reached end of line
                        read = true;
                        break;
                    case '\r':
                        // Reached end of line, or possibly first part of \r\n
                        // Consume \n if it's there, then finish
                        if (reader.PeekChar() == '\n')
                        {
                            reader.ReadChar();
                        }
                        read = true;
                        break;
                    default:
                        // Normal character, append and carry on
                        builder.Append(ch);
                        break;
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Returns the list itself, not a copy, so callers see and can change the reader's records.
        /// </summary>
        public List<DataRecordInfo> GetDataRecords()
        {
            return m_dataRecordsList;
        }
        public List<SegmentInfo> GetSegmentInfo()
        {
            return m_segInfoList;
        }
    }



}
