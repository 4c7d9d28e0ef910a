namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// How the documents of one import are split among several new stacks; stored by name in a
    /// destination profile.
    /// </summary>
    public enum StackSeparationMode
    {
        None=0,
        NumberOfDocuments=1,
        BarcodeSeparator=2,
    }
}
