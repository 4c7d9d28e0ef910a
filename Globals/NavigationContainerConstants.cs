/*
 * Names the navigation container, its groups and items, the default filters and the control panel
 * items by fixed string identifiers. Each class has its own prefix (ngc, ng, ni, cpi), while the
 * default filter values have none and equal their member names.
 */
namespace RENRATO.DMS.Globals
{
    public sealed class NavigationContainerConstants
    {
        public const string MainForm = "ngcMainForm";
    }

    public sealed class NavigationGroupConstants
    {
        public const string Workspace = "ngWorkspace";
        public const string AllItems = "ngAllItems";
        public const string Settings = "ngSettings";
    }

    /// <summary>
    /// Member and value differ in places: Tag gives "niTags" and DocumentType gives
    /// "niDocumentTypes", so the identifier text cannot be built from the member name.
    /// </summary>
    public sealed class NavigationItemMetaDataConstants
    {
        public const string CreateNew = "niCreateNew";
        public const string Workflow = "niWorkflow";
        public const string AllDocuments = "niAllDocuments";
        public const string Folders = "niFolders";
        public const string PrivateFolders = "niPrivateFolders";
        public const string PublicFolders = "niPublicFolders";
        public const string Tag = "niTags";
        public const string SystemSettings = "niSystemSettings";
        public const string DBSettings = "niDBSettings";
        public const string SavedSearches = "niSavedSearches";
        public const string CustomSearches = "niCustomSearches";
        public const string DBList = "niDBList";
        public const string StackTypes = "niStackTypes";
        public const string StackSettings = "niStackSettings";
        public const string DocumentType = "niDocumentTypes";
        public const string RecentDocuments = "niRecentDocuments";
    }

    public sealed class DefaultFilterConstants
    {
        public const string CreatedLast3Months = "CreatedLast3Months";
        public const string RecentlyScanned = "RecentlyScanned";
        public const string MyDraftMessages = "MyDraftMessages";
        public const string MyReceivedMessages = "MyReceivedMessages";
        public const string MySentMessages = "MySentMessages";
        public const string MyTasksReceived = "MyTasksReceived";
        public const string MyTasksCompleted = "MyTasksCompleted";
        public const string CustomStacks = "CustomStacks";
        public const string CustomDocumentTypes = "CustomDocumentTypes";
    }

    /// <summary>
    /// SystemSettings and DBSettings also exist in NavigationItemMetaDataConstants, but with the ni
    /// prefix rather than cpi, so the two sets of values never collide.
    /// </summary>
    public sealed class ControlPanelConstants
    {
        public const string SystemSettings = "cpiSystemSettings";
        public const string DBSettings = "cpiDBSettings";
    }
    
}
