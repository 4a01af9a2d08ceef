namespace UDSProtocolLib
{
    /// <summary>
    /// UDS service ids; a positive answer carries the service id plus 0x40.
    /// </summary>
    public enum UDSServices
    {
        DIAG_SESSION_CTRL = 0x10,
        ECU_RESET = 0x11,
        READ_DATA_BY_ID = 0x22,
        SECURITY_ACCESS = 0x27,
        COMMUNICATION_CTRL = 0x28,
        ROUTINE_CONTROL = 0x31,
        DTC_SETTING = 0x85
    }
}
