namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// Which password rule a policy value applies to.
    /// </summary>
    public enum PasswordPolicyType
    {
        PasswordAge = 1,
        PasswordLength = 2,
        LogonAttempts = 3,
    }
}
