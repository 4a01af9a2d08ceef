/*
 * Runs a UDS reflash of an ECU over a CAN adapter through UDSProtocolManager. The session,
 * communication, DTC, erase, check and reset methods each clear a success flag, send a service,
 * wait up to one second on m_dataReceived, and throw if the flag is still clear.
 * DataReceivedHandler, attached to the manager's receive event, reads the first response byte,
 * sets the matching flag or stores read values such as the variant id, access id and block size,
 * and then signals the event. ExecuteReflash chains the steps in order, and TransferBlocks feeds
 * records from FlashFileReader through request download, transfer data and transfer exit.
 */
using BriveTor;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace UDSProtocolLib
{
    public class PDDIReflash
    {
        /// <summary>
        /// Chosen by GetRunLocation from the variant id value: 0 gives Boot, 1 gives Application,
        /// and anything else gives Unknown.
        /// </summary>
        public enum RunLocation_t
        {
            Boot = 0,
            Application = 1,
            Unknown = 3
        }

        public enum Session_t
        {
            Programming = 0x02,
            Diagnostic = 0x03,
            Default = 0x01
        }

        /// <summary>
        /// In boot mode the diagnostic session, communication and DTC steps run only for a variant
        /// id above the first constant and not equal to the second.
        /// </summary>
        private const int VARIANT_ID_PDDI_SPEC_REV5 = 0xF102;
        private const int VARIANT_ID_PDDI_RESERVED_ECU_VARIANT_ID = 0xF10000;

        /// <summary>
        /// Each positive response is the request's service id plus 0x40, for example 0x22 + 0x40 =
        /// 0x62 and 0x2E + 0x40 = 0x6E; 0x7F marks a negative response.
        /// </summary>
        public enum UDSResponse_t
        {
            UDS_READ_ACK = 0x62,
            UDS_WRITE_ACK = 0x6E,
            UDS_READ_BY_ADDRESS_ACK = 0x63,//for memory address
            UDS_WRITE_BY_ADDRESS_ACK = 0x7D,//for memory address
            UDS_NACK = 0x7F
        }

        public enum AccessLevel_t
        {
            ProgrammingLevel = 0x05,
            OEMLevel = 0x09
        }

        private RunLocation_t RunLoc { get; set; }

        /// <summary>
        /// Written by the handler when a VARIANT_ID read answers. It keeps its last value
        /// otherwise, and it is read both as the run location and as the variant id.
        /// </summary>
        private int m_ECUVariantID { get; set; }
        private ushort m_accessID { get; set; }
        /// <summary>
        /// The success flags below are set only by DataReceivedHandler and are cleared by each
        /// request method just before it sends.
        /// </summary>
        private bool m_checkRoutine { get; set; }

        private bool m_changeSession { get; set; }

        private bool m_ecuReset { get; set; }
        private bool m_commControl { get; set; }
        private bool m_DTCSetting { get; set; }
        private bool m_eraseMemory { get; set; }
        private bool m_securityAcess { get; set; }
        private string m_calFileName { get; set; }
        private bool m_requestDownload { get; set; }
        private bool m_transferData { get; set; }
        private bool m_requestTransferExit { get; set; }

        private UDSProtocolManager udsManager;
        /// <summary>
        /// Set once for each response the handler gets through; each WaitOne(1000) returns on the
        /// next Set or after one second, and its result is not checked, so a timeout shows up only
        /// as an unset flag.
        /// </summary>
        private AutoResetEvent m_dataReceived;
        /// <summary>
        /// Length byte and block size from the last request download response; TransferBlocks sizes
        /// its TRANSFER DATA payloads from m_ECUBlockSize.
        /// </summary>
        private int m_ECUByteSize;
        private int m_ECUBlockSize;


        /// <summary>
        /// A failure to open the connection is only logged, so the object is still built, and the
        /// handler is then not attached because the subscription comes after OpenConnection.
        /// </summary>
        public PDDIReflash(CanAdapter adapter)
        {
            udsManager = new UDSProtocolManager(adapter, 0);
            m_dataReceived = new AutoResetEvent(false);
            try
            {
                udsManager.OpenConnection();
                udsManager.ReceivedDataEvent += new UDSProtocolManager.ReceivedDataHandler(DataReceivedHandler);
            }
            catch (Exception ex)
            {
                UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);
            }
        }

        /// <summary>
        /// Dispatches on the first byte of a positive response (request service id plus 0x40). A
        /// negative response (0x7F) sets no flag but still signals the event, so the caller sees
        /// the flag it cleared before the request.
        /// </summary>
        private void DataReceivedHandler(ReceivedEventArgs e)
        {
            try
            {
                // ToString("X") gives uppercase hex without a leading zero, so 0xC5 becomes "C5"
                // and matches the case labels.
                switch (e.ReceivedData[0].ToString("X"))
                {
                    case "62":
                        // Values are joined one byte per element, low byte first. For example,
                        // elements [1]=0x02 and [2]=0xF1 give 0xF1*256+0x02 in this ID.
                        ushort receivedID = (ushort)(e.ReceivedData[2] * 16 * 16 + e.ReceivedData[1]);
                        switch (receivedID)
                        {
                            case (ushort)UDSIdentifier.VARIANT_ID:
                                // Four elements joined low byte first: [3]=0x01 with [4] to [6]
                                // zero gives 1, which GetRunLocation maps to Application.
                                m_ECUVariantID = (int)(e.ReceivedData[6] * 256 * 256 * 256 + e.ReceivedData[5] * 256 * 256 + e.ReceivedData[4] * 256 + e.ReceivedData[3]);
                                break;
                            case (ushort)UDSIdentifier.CUSTOMER_ID:
                                // Two elements joined low byte first: [3]=0x34 and [4]=0x12 give
                                // 0x1234.
                                m_accessID = (ushort)(e.ReceivedData[4] * 256 + e.ReceivedData[3]);
                                break;
                            default:
                                break;
                        }
                        break;
                    case "71":
                        // Unlike the read case, this id is built high byte first from elements [2]
                        // and [3], so [2]=0xFF and [3]=0x00 give 0xFF00, the routine id that
                        // EraseMemory sends.
                        receivedID = (ushort)(e.ReceivedData[2] * 16 * 16 + e.ReceivedData[3]);
                        switch (receivedID)
                        {
                            case (ushort)RoutineType.AppEraseCheck:
                                m_checkRoutine = true;
                                break;
                            case (ushort)RoutineType.AppErase:
                                m_eraseMemory = true;
                                break;
                            default:
                                break;
                        }
                        break;
                    case "50":
                        // Any session control response sets the flag; the session number in the
                        // response is not compared.
                        m_changeSession = true;
                        break;
                    case "67":
                        m_securityAcess = true;
                        break;
                    case "51":
                        m_ecuReset = true;
                        break;
                    case "68":
                        m_commControl = true;
                        break;
                    // 0xC5 is the DTC setting service 0x85 plus 0x40.
                    case "C5":
                        m_DTCSetting = true;
                        break;

                    case "74":
                        m_requestDownload = true;
                        m_ECUByteSize = (int)e.ReceivedData[1];
                        // A length byte of 0x02 reads the block size from two elements, otherwise
                        // from four, most significant byte first. The block size limits the
                        // TRANSFER DATA payload below.
                        if (m_ECUByteSize == 0x02)
                            m_ECUBlockSize = (int)(e.ReceivedData[2] * 256 + e.ReceivedData[3]);
                        else
                            m_ECUBlockSize = (int)(e.ReceivedData[2] * 256 * 256 * 256 + e.ReceivedData[3] * 256 * 256 + e.ReceivedData[4] * 256 + e.ReceivedData[5]);

                        break;
                    case "76":
                        m_transferData = true;break;
                    case "77":
                        m_requestTransferExit = true; break;
                    default:
                        break;

          
            }
            // Reached for every first byte, known or not; an exception while reading the elements
            // skips the Set, so the waiting request runs out its full second.
            m_dataReceived.Set();
            }
            catch(Exception ex)
            {
                UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);

            }
}

        /// <summary>
        /// Sequence: read run mode, prepare the session, unlock, erase, download, check, reset,
        /// then poll for application mode. Each step that fails throws, except the reset, and so
        /// does an ECU that is not in application mode at the end.
        /// </summary>
        public void ExecuteReflash(string calFileName)
        {
            //Try 3 times to get the run location.
            m_calFileName = calFileName;
            int retry = 0;
            // Each try waits one second first; the first success ends the tries, and only the
            // third failure is rethrown.
            while (retry++ < 3)
            {
                Thread.Sleep(1000);
                try
                {
                    RunLoc = GetRunLocation();
                    break;
                }
                catch (Exception ex)
                {
                    if (retry == 3)//catch the Exception for the last retry
                    {
                        UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);
                        throw ex;
                    }
                }
            }

            // Application and Unknown both take the else branch and switch straight to the
            // programming session.
            if (RunLoc == RunLocation_t.Boot)
            {
                // Sends the same VARIANT_ID read again and compares the raw value against the two
                // constants.
                int PartorSpecRevLevel = GetVariantID();

                if ((PartorSpecRevLevel > VARIANT_ID_PDDI_SPEC_REV5) && (PartorSpecRevLevel != VARIANT_ID_PDDI_RESERVED_ECU_VARIANT_ID))
                {
                    try
                    {
                        ChangeSession(Session_t.Diagnostic);
                    }
                    catch (Exception ex)
                    {
                        UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);
                        throw ex;
                    }

                    try
                    {
                        CommunicationControl(false); //disabled
                    }
                    catch (Exception ex)
                    {
                        UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);
                        throw ex;
                    }
                    try
                    {
                        ControlDTCSetting(false);
                    }
                    catch (Exception ex)
                    {
                        UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);
                        throw ex;
                    }
                }
         
            }
            else 
            {
                try
                {
                    ChangeSession(Session_t.Programming);
                }
                catch (Exception ex)
                {
                    UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);
                    throw ex;
                }
            }
            // Not wrapped like the other steps, so a failed handshake throws without being logged
            // here.
            SecurityHandshake(AccessLevel_t.ProgrammingLevel);
            try
            {
                EraseMemory();
            }
            catch (Exception ex)
            {
                UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);
                throw ex;
            }
            // TransferBlocks logs its own exceptions before throwing them on.
            TransferBlocks();
            try
            {
                CheckRoutine();
            }
            catch (Exception ex)
            {
                UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);

                throw ex;
            }
            // A failed reset is only logged; the run-mode poll below decides the outcome.
            try
            {
                ResetECU();
            }
            catch (Exception ex)
            {
                UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);

            }

            RunLocation_t ecuRunLoc;
            // Starting at Boot makes the loop run. A read that throws keeps Boot and retries,
            // while an Unknown result ends the loop and leads to the exception below.
            ecuRunLoc = RunLocation_t.Boot;
            //Check once a second for PDDI ECUs for 3 seconds for App mode. 
            for (int retry1 = 0; ecuRunLoc == RunLocation_t.Boot && retry1 < 3; retry1++)
            {
                Thread.Sleep(1000);
                try
                {

                    // Get Run Mode: Should respond with 0x1 (App Mode).
                    ecuRunLoc = GetRunLocation();
                    if (ecuRunLoc == RunLocation_t.Application)
                    {
                        break;
                    }
                }
                catch (Exception)
                {

                }
            }
            if (ecuRunLoc != RunLocation_t.Application)
                throw new Exception("ECU did not start the application");
        }
        /// <summary>
        /// Sends the VARIANT_ID read, waits up to one second, and maps whatever m_ECUVariantID then
        /// holds; the handler changes that value only when a VARIANT_ID response arrives.
        /// </summary>
        public RunLocation_t GetRunLocation()
        {
            ushort id = (ushort)UDSIdentifier.VARIANT_ID;
            udsManager.ReadParameter(id, 4);
            m_dataReceived.WaitOne(1000);

            if (m_ECUVariantID == 0)
            {
                RunLoc = RunLocation_t.Boot;
            }
            else if (m_ECUVariantID == 1)
            {
                RunLoc = RunLocation_t.Application;
            }
            else
            {
                RunLoc = RunLocation_t.Unknown; // Should never get here.
            }
            return RunLoc;
        }

        /// <summary>
        /// Same read as GetRunLocation, but returns the raw value without mapping it.
        /// </summary>
        public int GetVariantID()
        {
            ushort id = (ushort)UDSIdentifier.VARIANT_ID;
            udsManager.ReadParameter(id, 4);
            m_dataReceived.WaitOne(1000);

            return m_ECUVariantID;
        }
        public void ChangeSession(Session_t session)
        {
            byte service = (byte)UDSServices.DIAG_SESSION_CTRL;
            byte[] data = { (byte)session };
            // Each success flag is cleared before its request, so only this request's answer
            // counts.
            m_changeSession = false;
            udsManager.ExecuteService(service, data);
            m_dataReceived.WaitOne(1000);
            if (m_changeSession == false)
                throw new Exception("ChangeSession Failed.");
        }

        public void CommunicationControl(bool enabled)
        {
            byte service = (byte)UDSServices.COMMUNICATION_CTRL;
            // A new array is zeroed, so enabled leaves data[0] at 0x00.
            byte[] data = new byte[1];
            // Sub-function 0x00 enables receiving and sending, 0x03 disables both.
            if (!enabled)
                data[0] = 0x03;
            m_commControl = false;
            udsManager.ExecuteService(service, data);
            m_dataReceived.WaitOne(1000);
            if (m_commControl == false)
                throw new Exception("CommunicationControl Failed.");
        }

        /// <summary>
        /// Sends sub-function 0x01 to turn DTC setting on or 0x02 to turn it off.
        /// </summary>
        public void ControlDTCSetting(bool isOn)
        {
            byte service = (byte)UDSServices.DTC_SETTING;
            byte[] data = new byte[1];
            if (isOn)
                data[0] = 0x01;
            else
                data[0] = 0x02;

            m_DTCSetting = false;
            udsManager.ExecuteService(service, data);
            m_dataReceived.WaitOne(1000);
            if (m_DTCSetting == false)
                throw new Exception("DTCControlSetting failed.");
        }

        /// <summary>
        /// Reads the access id through GetAccessID and passes it to udsManager.OpenSession; a false
        /// return throws.
        /// </summary>
        public void SecurityHandshake(AccessLevel_t accessLevel)
        {
            ushort CustomerID = GetAccessID();
            if (!udsManager.OpenSession(CustomerID))
                throw new Exception("Failed to perform security handshake");
        }

        public ushort GetAccessID()
        {
            ushort id = (ushort)UDSIdentifier.CUSTOMER_ID;
            udsManager.ReadParameter(id, 4);
            m_dataReceived.WaitOne(1000);

            return m_accessID;
        }

        public void EraseMemory()
        {
            byte service = (byte)UDSServices.ROUTINE_CONTROL;
            // Sub-function 0x01 starts the routine, and 0xFF 0x00 is the routine id that the
            // handler's "71" case rebuilds as 0xFF00.
            byte[] data = { 0x01, 0xff, 0x00 };
            m_eraseMemory = false;
            udsManager.ExecuteService(service, data);
            m_dataReceived.WaitOne(1000);
            if (m_eraseMemory == false)
                throw new Exception("Failed to EraseMemory");
        }

        /// <summary>
        /// Per record: request download, send the data in numbered blocks, then request transfer
        /// exit. Every exception, including a failed file load, is logged and thrown on.
        /// </summary>
        public void TransferBlocks()
        {
            // A new reader loads the file on each call, so changes to the file between calls are
            // picked up.
            FlashFileReader reader = new FlashFileReader();
            try
            {
                reader.LoadFile(m_calFileName);
                List<DataRecordInfo> dataRecord = reader.GetDataRecords();
          
                // Each record gets its own request download, its blocks and its transfer exit, in
                // file order.
                for (int j = 0; j < dataRecord.Count; j++)
                {
                    DataRecordInfo currentRecordInfo = dataRecord[j];
                    // Address and size go most significant byte first (network order), whatever
                    // the host's byte order. The two BlockCopy calls fill bytes 2-9 after the
                    // values set in bytes 0 and 1.
                    byte[] startAddrBytes = BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(currentRecordInfo.StartAddress));
                    byte[] dataSizeBytes = BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(currentRecordInfo.DataSize));
                    byte[] value = new byte[10];
                    // Byte 0 is the data format (0) and byte 1 is 0x44, four bytes each of address
                    // and size. StartAddress 0x0100 with DataSize 16 gives 00 44 00 00 01 00 00 00
                    // 00 10.
                    value[0] = 0;
                    value[1] = 0x44;
                    System.Buffer.BlockCopy(startAddrBytes, 0, value, 2, 4);
                    System.Buffer.BlockCopy(dataSizeBytes, 0, value, 6, 4);
                   
                    m_requestDownload = false;
                    try
                    {
                        udsManager.ExecuteService(0x34/*request download*/, value);
                        m_dataReceived.WaitOne(1000);
                       
                    }
                    catch (Exception ex)
                    {
                        UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);
                    }
                    if (m_requestDownload == false)
                        throw new Exception("RequestDownload Failed.");
                    int remainSize = currentRecordInfo.DataSize;
                    int counter = 1;
                    int dataOffset = 0;
                    while (remainSize > 0)
                    {
                        
                        // Two bytes of the ECU's block size go to the service id and the block
                        // counter. With a block size of 1026, a 2500-byte record is sent as 1024,
                        // 1024 and 452 bytes under counters 1, 2 and 3.
                        int dataBlockSize = m_ECUBlockSize - 2;
                        dataBlockSize = remainSize < dataBlockSize ? remainSize : dataBlockSize;
                        byte[] sendArray = new byte[dataBlockSize+1 ];
                        // The cast keeps the low eight bits, so counter 256 is sent as 0x00.
                        sendArray[0] = (byte)counter;
                        System.Buffer.BlockCopy(currentRecordInfo.DataArray, dataOffset, sendArray, 1, dataBlockSize);
                        m_transferData = false;
                        try
                        {
                            udsManager.ExecuteService(0x36 /*TRANSFER DATA */, sendArray);
                            m_dataReceived.WaitOne(1000);
                         
                        }
                        catch (Exception ex)
                        {
                            UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);
                        }
                        if (m_transferData == false)
                            throw new Exception("TransferData Failed");

                        remainSize = remainSize - dataBlockSize;
                        counter++;
                        dataOffset = dataOffset + dataBlockSize;
                       
                    }

                    m_requestTransferExit = false;
                    try
                    {
                        // Transfer exit is sent with no data bytes.
                        udsManager.ExecuteService(0x37, null);
                        m_dataReceived.WaitOne(1000);
                    }
                    catch (Exception ex)
                    {
                        UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);
                    }
                    if (m_requestTransferExit == false)
                        throw new Exception("RequestTransferExit Failed");
                }
            
                
            }
            catch (Exception ex)
            {

                UDSLogger.Instance.LogMessage(ex.Message, FennoFen.LogLevel.HighLevel);
                throw;
            }

        }

        public void CheckRoutine()
        {
                byte service = (byte)UDSServices.ROUTINE_CONTROL;
                // Starts routine 0xFF01; success needs a "71" response whose id the handler maps
                // to RoutineType.AppEraseCheck.
                byte[] data = {0x01, 0xff, 0x01};
                m_checkRoutine = false;
                  udsManager.ExecuteService(service, data);
                m_dataReceived.WaitOne(1000);
                if (m_checkRoutine == false)
                    throw new Exception("Check Routine Failed");
        }

        public void ResetECU()
        {

                byte service = (byte)UDSServices.ECU_RESET;
                // Sub-function 0x01 requests a hard reset.
                byte[] data = { 0x01 };
                m_ecuReset = false;
                   udsManager.ExecuteService(service, data);
                m_dataReceived.WaitOne(1000);
                if (m_ecuReset == false)
                    throw new Exception("ECUReset Failed");
            }
        
    }
}
