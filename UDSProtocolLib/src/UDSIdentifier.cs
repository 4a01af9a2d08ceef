namespace UDSProtocolLib
{
    /// <summary>
    /// The ECU data identifiers read with READ_DATA_BY_ID.
    /// </summary>
    public enum UDSIdentifier
    {
        VARIANT_ID = 0xF100,
        CUSTOMER_ID = 0xF101
    }
}
