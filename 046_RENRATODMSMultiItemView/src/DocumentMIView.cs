namespace RENRATO.DMS.MultiItemView
{
    /// <summary>
    /// The view of documents. It lists them as the grid view lists any item type; the thumbnail
    /// display styles are not part of it yet.
    /// </summary>
    public class DocumentMIView : GridView
    {
    }
}
