namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// Whether a schema belongs to the system or is user defined.
    /// </summary>
    public enum EntitySchemaType
    {
        System=1,
        UserDefined=2,
    }
}
