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
        /// <summary>
        /// The system's whole password policy, as the administrator sees and sets it.
        /// </summary>
        SystemLevel = 4,
    }
}
