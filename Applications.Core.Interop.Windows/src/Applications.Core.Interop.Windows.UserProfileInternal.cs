namespace Applications.Core.Interop.Windows
{
    /// <summary>
    /// The native memory of a user profile.
    /// </summary>
    internal struct UserProfileInternal
    {
    }
}
