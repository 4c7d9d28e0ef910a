namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// The buttons ActionConfirm shows. ActionConfirm casts the value to MessageBoxButtons, so
    /// each value is that of the same buttons there.
    /// </summary>
    public enum ActionConfirmButtons
    {
        YesNo = 4,
    }
}
