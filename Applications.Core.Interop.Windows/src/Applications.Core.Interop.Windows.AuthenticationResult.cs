namespace Applications.Core.Interop.Windows
{
    /// <summary>
    /// What an authentication provider has found out about the user.
    /// </summary>
    public enum AuthenticationResult
    {
        None,
        Authenticated,
        NotAuthenticated
    }
}
