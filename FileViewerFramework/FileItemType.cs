namespace RENRATO.DMS.FileViewerFramework
{
    /// <summary>
    /// The kinds of item inside a file that the viewers hand to actions such as share and
    /// restrict, by their engine entity type code.
    /// </summary>
    public enum FileItemType
    {
        Annotations = (int)dmsHelper.EntityTypeCodeEnum.DocumentImageAnnotation,
    }
}
