// Stands in for the engine's companion type library "dmsHelper" (persistence, query, cache and
// argument interfaces and their enums). Written from the callers in idms20 and the other parts; the
// declarations are used by both the interop build and the stand-in engine.
namespace dmsHelper
{
    using System.Runtime.InteropServices;

    /// <summary>Arguments handed to Load and Deserialize.</summary>
    public interface IArguments
    {
    }

    /// <summary>The context (database, session) an object is loaded from and saved to.</summary>
    public interface IPersistContext
    {
    }

    /// <summary>An object that loads and saves itself through its persist context.</summary>
    public interface IPersist
    {
        void Insert([In] bool pbValidate = true);

        void Update([In] bool pbValidate = true);

        void Delete();

        void Load([In, Out] ref IArguments poArgument);

        void ResetDirty();

        bool Validate();
    }

    /// <summary>A query handed to the bulk retrieve, execute and blob members.</summary>
    public interface IQuery
    {
        int MaxRows { get; }

        int EntityTypeCode { get; }
    }

    /// <summary>A collection that fills itself from its persist context.</summary>
    public interface IObjectRepository
    {
        void Init([In] IPersistContext poPersistContext, [In] DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [In] string psObjectSpaceID = "");
    }

    /// <summary>An object that writes itself to a string and reads itself back from arguments.</summary>
    public interface ISerializable
    {
        string Serialize();

        void Deserialize([In, Out] ref IArguments poArgument);
    }

    /// <summary>An item held by an <see cref="ICache"/>.</summary>
    public interface ICacheItem
    {
    }

    /// <summary>A keyed cache of items.</summary>
    public interface ICache
    {
        int Add([In] ICacheItem poCacheItem);

        void Remove([In] string psKey);

        void Reset();

        bool Exist([In] string psKey);

        ICacheItem GetCacheItem([In] string psKey);
    }

    /// <summary>Event data of a committed insert.</summary>
    public interface ICommitInsertEventInfo
    {
    }

    /// <summary>Event data raised before an object loads.</summary>
    public interface IPreLoadEventInfo
    {
    }

    /// <summary>Event data raised after an object loaded.</summary>
    public interface IPostLoadEventInfo
    {
    }


    public enum TransactionEnum
    {
        CommitTransaction = 0,
        RollbackTransaction = 1
    }

    public enum EntityTypeCodeEnum
    {
        edocDocumentTypeID = 1,
        DOCUMENTENTITY = 2,
        StackType = 2,
        FolderTypeCode = 4,
        TAGENTITY = 5,
        DocumentImageAnnotation = 9,
        edocNoteTypeID = 11,
        UserEntityTypeCode = 12,
        etcSecureEntityRestriction = 13,
        DataListItemLink = 16,
        StampDefinition = 17,
        GroupEntityTypeCode = 18,
        QueryDefinition = 19,
        dmDocVersionEntityTypeCode = 20,
        DataEntityLink = 21,
        ENTITYLINKENTITY = 22,
        RoleEntityTypeCode = 23,
        StackFileRelationshipType = 24,
        SpecialGroupsEntityTypeCode = 25,
        FILESTOREENTITY = 26,
        DatabaseEntity = 27,
        WordListTypeCode = 28,
        etcFileTemplate = 29,
        etcCache = 30,
        dmSecurityLabelEntityTypeCode = 31,
        dmSecurityLabelAceEntityTypeCode = 33,
        etcEncryptionSetting = 36
    }

    public enum EntityEnum
    {
        igEntityDocument = 1
    }

    public enum AttributeTypeEnum
    {
        idmsttUserRefID = 1
    }

    public enum SourceTypeEnum
    {
        SRCDisk = 1
    }

    public enum ObjectStatus
    {
    }

    public enum DependencyTypeEnum
    {
    }
}
