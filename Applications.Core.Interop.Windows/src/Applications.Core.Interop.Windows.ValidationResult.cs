namespace Applications.Core.Interop.Windows
{
    /// <summary>
    /// Whether the access controller granted access.
    /// </summary>
    public enum ValidationResult
    {
        NotValidated,
        AccessGranted,
        AccessDenied
    }
}
