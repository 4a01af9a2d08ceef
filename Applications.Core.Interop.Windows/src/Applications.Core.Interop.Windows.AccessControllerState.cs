namespace Applications.Core.Interop.Windows
{
    /// <summary>
    /// Where the access controller is in the validation of a user.
    /// </summary>
    public enum AccessControllerState
    {
        Idle,
        Validating,
        Validated
    }
}
