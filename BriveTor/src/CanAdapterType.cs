namespace BriveTor
{
    /// <summary>
    /// The maker of an adapter; the managers keep and drop adapters by it.
    /// </summary>
    public enum CanAdapterType
    {
        IXXAT,
        PEAK,
        EMS,
        RP1210
    }
}
