namespace UDSProtocolLib
{
    /// <summary>
    /// The routine ids started with ROUTINE_CONTROL: erase the application, then check it.
    /// </summary>
    public enum RoutineType
    {
        AppErase = 0xFF00,
        AppEraseCheck = 0xFF01
    }
}
