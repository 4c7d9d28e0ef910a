using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace idms20
{
    // Summary:
    //     Represents a collection of objects and provides a mechanism for enumerating
    //     through the collection using a foreach statement
#if !IDMS20_ENGINE
    [Guid("B9D09028-A6EE-4959-8A1D-3DD0CA03E5BE")]
    [TypeLibType(2)]
    [DefaultMember("Item")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public class CEntityLinkListClass : _CEntityLinkList, CEntityLinkList, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        /// <summary>
        /// Returns if an item exist based on its key value
        /// </summary>
        /// <param name="pvIndexKey">Index Key Value to use to check the existance of an item</param>
        /// <returns>True or False, based on wether the item with the given key exists or not</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        public virtual extern bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        /// <summary>
        /// Returns the item in the list at a given index
        /// </summary>
        /// <param name="pvIndexKey">Index Key Value to identify the item that must be returned</param>
        /// <returns>The reference of the object stored at a given position in the list or a NO_MORE_ITEMS error (E_FAIL) </returns>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntityLink Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        /// <summary>
        /// Returns an enumerator that can iterate through a sequential collection exposing a IEnumVariant interface
        /// </summary>
        /// <returns>Returns IEnumVariant interface for the collection</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Gets next item in the list.
        /// </summary>
        /// <param name="NextItem">Contains next item in the list</param>
        /// <returns>1 if there are other items in the list</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([MarshalAs(UnmanagedType.Struct)][In][Out] ref object NextItem);

        /// <summary>
        /// Reset the enumeration; Nothinging to do upon Reset.
        /// </summary>
        /// <returns>Returns 0</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Reset();

        /// <summary>
        /// SKIP N elements in the list.
        /// </summary>
        /// <param name="plSkipItemCount">Amount of items to skip</param>
        /// <returns>Returns the number of Items actually skiped</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Skip([In] int plSkipItemCount);

        /// <summary>
        /// Reset the enumeration; Nothingto do upon Reset  .
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Reset();

        /// <summary>
        /// Gets next item in the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNext();

        /// <summary>
        /// Checks is collection has been iterated through all items.
        /// </summary>
        /// <returns>True ( next item available) or False (no more items)</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsDone();

        /// <summary>
        /// Retrieve the current item in the enumeration.
        /// </summary>
        /// <returns>reference to the current item</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();

        /// <summary>
        /// Skip the specified number of items in the enumeration.
        /// </summary>
        /// <param name="plSkipCount">number of items to skip</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);

        /// <summary>
        /// Initialize a Collection to hold Relationships; If requested, it can retrieve the list from cache.
        /// </summary>
        /// <param name="poPersistContext">Provides the collection access to the object's context (usually InfoObject)</param>
        /// <param name="peDependencyType">Type of relationship used.</param>
        /// <param name="plReferenceID">ID of the object requesting the collection.</param>
        /// <param name="CacheObject">1 if Relationship list must be retrieved from cache; 0 otherwise</param>
        /// <param name="psObjectSpaceID">ObjectSpace identifier for relationship list</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([MarshalAs(UnmanagedType.Interface)][In] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [MarshalAs(UnmanagedType.BStr)][In] string psObjectSpaceID = "");

        /// <summary>
        /// Returns the filter object to a collection.
        /// </summary>
        /// <returns>Filter object containing filtering criteria</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IQuery get_Filter();

        /// <summary>
        ///  Stores the filter object to a collection.
        /// </summary>
        /// <param name="poQuery">Filter object containing filtering criteria</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Filter([MarshalAs(UnmanagedType.Interface)][In] dmsHelper.IQuery poQuery);
    }
#endif

#if !IDMS20_ENGINE
    [Guid("07205A6B-8B09-4CF7-A7D4-619B82DF80EB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(2)]
    public class CEntityProxyClass : _CEntityProxy, CEntityProxy, dmsHelper.ISerializable, _IEntity
    {
        /// <summary>
        /// retrieves actual entity object from the proxy using the passed in persist context.
        /// </summary>
        /// <param name="poDB">Database object</param>
        /// <returns>Returns entity object</returns>
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity GetEntity([MarshalAs(UnmanagedType.Interface)][In] _IDB poDB);

        /// <summary>
        /// Loads the persist object from an associative array the serialized copy of the object.
        /// </summary>
        /// <param name="poArgument">Associative array containing the serialized, representation of a persist object</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([MarshalAs(UnmanagedType.Interface)][In][Out] ref dmsHelper.IArguments poArgument);

        /// <summary>
        /// Returns an associative array containing the serialized representation of the persist object.
        /// </summary>
        /// <returns>Associative array containing the serialized representation of the persist object</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }

        [DispId(1610809600)]
        public virtual extern int EntityID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        public virtual extern string EntityIDName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        public virtual extern int EntityTypeCode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        public virtual extern string EntityTypeCodeName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

    // Summary:
    //     Represents a collection of objects and provides a mechanism for enumerating
    //     through the collection using a foreach statement
#if !IDMS20_ENGINE
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1936E678-937B-4A3F-B6C8-61FEE5CADF05")]
    [TypeLibType(2)]
    [DefaultMember("Item")]
    [ComImport]
    public class CEntityRelationshipListClass : _CEntityRelationshipList, CEntityRelationshipList, dmsHelper.IObjectRepository, VBEnumerable20.IVBEnumerable, IEnumerable
    {
        /// <summary>
        /// Returns if an item exists based on its key value
        /// </summary>
        /// <param name="pvIndexKey">Index Key Value to use to check the existance of an item</param>
        /// <returns>True or False, based on wether the item with the given key exists or not</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        public virtual extern bool Exist([In][MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// Returns the item in the list at a given index
        /// </summary>
        /// <param name="pvIndexKey">Index Key Value to identify the item that must be returned</param>
        /// <returns>The reference of the object stored at a given position in the list or a NO_MORE_ITEMS error (E_FAIL) </returns>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRelationship Item([In][MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// DispId -4 marks this as the standard COM new-enumeration member, so foreach over the
        /// list works. The custom marshaler wraps the IEnumVARIANT from the component as a .NET
        /// IEnumerator. TypeLibFunc 64 hides the member from type-library browsers but leaves it
        /// callable. This enumerator is separate from the list's own GetNext, Reset and Skip
        /// cursor, so moving one does not move the other. Keep the MarshalType string exactly as it
        /// is, because the runtime looks the marshaler up by that assembly-qualified name.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the relationship associated with for given primary and realted entities and their attributes
        /// </summary>
        /// <param name="plPrimaryEntityIDName">Primary Entity Id name</param>
        /// <param name="plPrimaryAttributeIDName">Primary Attribute Id Name</param>
        /// <param name="plRelatedEntityIDName">Related Entity Id name</param>
        /// <param name="plRelatedAttributeIDName">Related Attribute Id Name</param>
        /// <returns>reference to the relationship requested</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRelationship GetRelationByAttribute([In] [MarshalAs(UnmanagedType.BStr)] string plPrimaryEntityIDName, [In] [MarshalAs(UnmanagedType.BStr)] string plPrimaryAttributeIDName, [MarshalAs(UnmanagedType.BStr)][In] string plRelatedEntityIDName, [MarshalAs(UnmanagedType.BStr)][In] string plRelatedAttributeIDName);

        /// <summary>
        /// Initialize a Collection to hold Relationships; If requested, it can retrieve the list from cache.
        /// </summary>
        /// <param name="poPersistContext">Provides the collection access to the object's context (usually InfoObject)</param>
        /// <param name="peDependencyType">Type of relationship used.</param>
        /// <param name="plReferenceID">ID of the object requesting the collection.</param>
        /// <param name="CacheObject">1 if Relationship list must be retrieved from cache; 0 otherwise</param>
        /// <param name="psObjectSpaceID">ObjectSpace identifier for relationship list</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([MarshalAs(UnmanagedType.Interface)][In] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [MarshalAs(UnmanagedType.BStr)][In] string psObjectSpaceID = "");

        /// <summary>
        /// Returns the filter object to a collection.
        /// </summary>
        /// <returns>Filter object containing filtering criteria</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern dmsHelper.IQuery get_Filter();

        /// <summary>
        ///  Stores the filter object to a collection.
        /// </summary>
        /// <param name="poQuery">Filter object containing filtering criteria</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Filter([MarshalAs(UnmanagedType.Interface)][In] dmsHelper.IQuery poQuery);

        /// <summary>
        /// Gets next item in the list.
        /// </summary>
        /// <param name="NextItem">Contains next item in the list</param>
        /// <returns>1 if there are other items in the list</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([In][Out][MarshalAs(UnmanagedType.Struct)] ref object NextItem);

        /// <summary>
        /// Reset the enumeration; Nothingto do upon Reset.
        /// </summary>
        /// <returns>Returns 0</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Reset();

        /// <summary>
        /// SKIP N elements in the list.
        /// </summary>
        /// <param name="plSkipItemCount">Amount of items to skip</param>
        /// <returns>Returns the number of Items actually skiped</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Skip([In] int plSkipItemCount);
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    ///  Implements the Enumeration interface for InfoDiscovery metadata objects.
    /// A non-thread aggregate class.
    /// </summary>
    [Guid("AB68F7A8-7674-447A-BC48-4114AA38D48C")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(2)]
    [DefaultMember("Item")]
    [ComImport]
    public class CEnumClass : _CEnum, CEnum, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        /// <summary>
        /// Returns if an item exist based on its key value
        /// </summary>
        /// <param name="pvIndexKey">Index Key Value to use to check the existance of an item</param>
        /// <returns>True or False, based on wether the item with the given key exists or not</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        public virtual extern bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        /// <summary>
        ///  Return the value associated with the label from a given enumeration. If not found, returns 0.
        /// </summary>
        /// <param name="psLabel">Label that must be matched against the enumeration specified to return the value</param>
        /// <returns>Value from enumeration corresponding to the label requested</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        public virtual extern int GetValue([MarshalAs(UnmanagedType.BStr)][In] string psLabel);

        /// <summary>
        /// Returns a string containing the label corresponding to a given value from the enumeration. If not found, returns NULL
        /// </summary>
        /// <param name="plValue">Value that must be matche against the enumeration specified to return the label</param>
        /// <returns>Label corresponding to the value</returns>
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLabel([In] int plValue);

        /// <summary>
        /// Returns the item in the list at a given index
        /// </summary>
        /// <param name="pvIndexKey">Index Key Value to identify the item that must be returned</param>
        /// <returns>The reference of the object stored at a given position in the list or a NO_MORE_ITEMS error (E_FAIL) </returns>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CElement Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        /// <summary>
        /// Returns an enumerator that can iterate through a sequential collection exposing a IEnumVariant interface
        /// </summary>
        /// <returns>Returns IEnumVariant interface for the collection</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Gets next item in the list.
        /// </summary>
        /// <param name="NextItem">Contains next item in the list</param>
        /// <returns>1 if there are other items in the list</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([In][Out][MarshalAs(UnmanagedType.Struct)] ref object NextItem);

        /// <summary>
        /// Reset the enumeration; Nothingto do upon Reset.
        /// </summary>
        /// <returns>Returns 0</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Reset();

        /// <summary>
        /// SKIP N elements in the list.
        /// </summary>
        /// <param name="plSkipItemCount">Amount of items to skip</param>
        /// <returns>Returns the number of Items actually skiped</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Skip([In]int plSkipItemCount);

        /// <summary>
        /// Reset the enumeration; Nothingto do upon Reset.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Reset();

        /// <summary>
        /// Gets next item in the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNext();

        /// <summary>
        /// Checks is collection has been iterated through all items.
        /// </summary>
        /// <returns>True ( next item available) or False (no more items)</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsDone();

        /// <summary>
        ///  Retrieve the current item in the enumeration.
        /// </summary>
        /// <returns>reference to the current item</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();

        /// <summary>
        /// Skip the specified number of items in the enumeration.
        /// </summary>
        /// <param name="plSkipCount">number of items to skip</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);

        /// <summary>
        /// Initialize a Collection to hold Relationships; If requested, it can retrieve the list from cache.
        /// </summary>
        /// <param name="poPersistContext">Provides the collection access to the object's context (usually InfoObject)</param>
        /// <param name="peDependencyType">Type of relationship used.</param>
        /// <param name="plReferenceID">ID of the object requesting the collection.</param>
        /// <param name="CacheObject">1 if Relationship list must be retrieved from cache; 0 otherwise</param>
        /// <param name="psObjectSpaceID">ObjectSpace identifier for relationship list</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([MarshalAs(UnmanagedType.Interface)][In] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [MarshalAs(UnmanagedType.BStr)][In] string psObjectSpaceID = "");

        /// <summary>
        /// Returns the filter object to a collection.
        /// </summary>
        /// <returns>Filter object containing filtering criteria</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern dmsHelper.IQuery get_Filter();

        /// <summary>
        ///  Stores the filter object to a collection.
        /// </summary>
        /// <param name="poQuery">Filter object containing filtering criteria</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Filter([MarshalAs(UnmanagedType.Interface)][In] dmsHelper.IQuery poQuery);

        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// A class to model the required behavior for a Field object that handles bit masks maps.
    /// </summary>
    [Guid("35D1C3BE-66F8-40CA-A554-8947CD66687B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(2)]
    [ComImport]
    public class CFieldBitMaskClass : _CFieldBitMask, CFieldBitMask, dmsHelper.IPersist, _IField, _IEntity
    {
        /// <summary>
        /// Reset the default value of a field back to the original
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809407)]
        public virtual extern void ResetDefaultValue();

        /// <summary>
        /// Returns all options that are associated with the list
        /// </summary>
        /// <returns>Collection of options</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CListOptions Options();

        /// <summary>
        /// Inserts the object into its hosting database if it does not exist
        /// </summary>
        /// <param name="pbValidate">Whether to validate the object</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In][Optional][DefaultParameterValue(true)] bool pbValidate);

        /// <summary>
        /// Updates the object to its hosting database if it exists in db
        /// </summary>
        /// <param name="pbValidate">Whether to validate the object</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In][Optional][DefaultParameterValue(true)] bool pbValidate);

        /// <summary>
        /// Deletes object from a hosting database
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// Loads the persist object from an associative array the serialized copy of the object.
        /// </summary>
        /// <param name="poArgument">Associative array containing the serialized, representation of a persist object</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([MarshalAs(UnmanagedType.Interface)][In][Out] ref dmsHelper.IArguments poArgument);

        /// <summary>
        /// Returns non-zero value if the object has been modified; The value returned  corresponds to the object member that has been modified.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_IsDirty();

        /// <summary>
        /// Resets the IsDirty flag to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        
        /// <summary>
        /// Return the PersistContext corresponding to the instantiated object
        /// </summary>
        /// <returns>PersistContext object used</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        
        /// <summary>
        /// Setter to associate a PersistContext to use with the instantiated object. Typically used by a Collection class to know from where
        /// a persist object was retrieved.
        /// </summary>
        /// <param name="Value">PersistContext object to assign</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_PersistContext([MarshalAs(UnmanagedType.Interface)][In] ref dmsHelper.IPersistContext Value);

        /// <summary>
        /// Getter that returns the ID of the object
        /// </summary>
        /// <returns>ID of the object</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public virtual extern string get_ID();

        /// <summary>
        /// Getter that returns the Status of the object
        /// </summary>
        /// <returns>Lifecycle status of the object</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();

        /// <summary>
        /// Validates validity of a persist object. Implementation defined (i.e database persist objects can verify FKs)
        /// </summary>
        /// <returns>Returns 1 if object is valid, otherwise returns 0 if not</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
                
        /// <summary>
        /// Add the {string} to a field group.
        /// </summary>
        /// <param name="psGroupName"> to add to the field group</param>
        /// <returns>Returns all field groups</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([MarshalAs(UnmanagedType.BStr)][In] string psGroupName);

        /// <summary>
        /// Removes the {string} from the field group.
        /// </summary>
        /// <param name="psGroupName"> to remove from the field group</param>
        /// <returns>success or failure if the {string} is not found</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveFromFieldGroup([MarshalAs(UnmanagedType.BStr)][In] string psGroupName);
        extern bool _IField.CanEnterData { get; }
        extern bool _IField.CanModifyData { get; }
        extern bool _IField.CanViewData { get; }
        extern string _IField.Description { get; }
        extern int _IField.DisplayMask { get; }
        extern string _IField.FieldName { get; }
        extern DBFieldTypeEnum _IField.FieldType { get; }
        extern bool _IField.IsCustomField { get; }
        extern bool _IField.IsPrimaryKey { get; }
        extern bool _IField.IsRecommended { get; }
        extern bool _IField.IsRequired { get; }
        extern bool _IField.IsUnique { get; }
        extern bool _IField.IsVirtual { get; }
        extern string _IField.SchemaName { get; }
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// A class to model the required behavior to model a Field object
    /// </summary>
    [Guid("7CDBDD8E-46FC-48FD-9780-A92221939F6B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(2)]
    public class CFieldCreatorClass : _CFieldCreator, CFieldCreator, _IField, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// Adds this field to the named field group and returns the resulting CFieldGroup. The
        /// group name travels as a BSTR, and the handling of an empty or null name is up to the
        /// component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([MarshalAs(UnmanagedType.BStr)][In] string psGroupName);

        /// <summary>
        /// Removes this field from the named field group. It returns false, rather than throwing,
        /// when the field is not found in that group, so callers must check the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveFromFieldGroup([MarshalAs(UnmanagedType.BStr)][In] string psGroupName);

        /// <summary>
        /// Inserts the object into its hosting database. pbValidate defaults to true through
        /// Optional and DefaultParameterValue, so a caller that leaves it out gets validation
        /// before the write. Passing false skips the Validate step, so integrity checks such as
        /// foreign keys may then only fail inside the database, if they fail at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In][Optional][DefaultParameterValue(true)] bool pbValidate);
        
        /// <summary>
        /// Updates the object in its hosting database. As with Insert, leaving out pbValidate means
        /// true, so validation runs unless the caller turns it off. A failure from the component
        /// surfaces in .NET as a COMException carrying its HRESULT, not as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([Optional][DefaultParameterValue(true)][In] bool pbValidate);

        /// <summary>
        /// Deletes the object from its hosting database. Afterwards the value of get_Status
        /// reflects the new lifecycle state, and the object should not be inserted or updated again
        /// without reloading it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// Fills the object from an associative array holding its serialized form. The array is
        /// passed by reference with In and Out, so the component may replace or change the caller's
        /// instance. Do not reuse it afterwards on the assumption that it is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([MarshalAs(UnmanagedType.Interface)][In][Out] ref dmsHelper.IArguments poArgument);

        /// <summary>
        /// Returns zero when the object is unmodified. A non-zero value identifies the member that
        /// was modified, so test it against zero rather than comparing it with true or 1.
        /// SpecialName marks it as the accessor of the IsDirty property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_IsDirty();

        /// <summary>
        /// Sets IsDirty back to 0 without saving anything. Calling it before Update can hide
        /// changes from code that decides whether to save by checking IsDirty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();

        /// <summary>
        /// Getter for the persist context the object was retrieved from or last assigned. It may be
        /// unset for an object that was never loaded through a collection or given a context with
        /// set_PersistContext.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();

        /// <summary>
        /// Setter for the persist context. The value is passed by reference as the component's
        /// signature requires, so the caller must pass a variable, not an expression. A collection
        /// sets this to record where the object came from, and Insert, Update and Delete then act
        /// against that context. Change the context before persisting, not after.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_PersistContext([MarshalAs(UnmanagedType.Interface)][In] ref dmsHelper.IPersistContext Value);

        /// <summary>
        /// Getter for the object's ID, returned as a BSTR string rather than a number. It may be
        /// empty for an object that has not been inserted yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public virtual extern string get_ID();

        /// <summary>
        /// Getter for the object's lifecycle status. Use it to choose between Insert and Update,
        /// because Insert acts only when the object does not exist and Update acts only when it
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();

        /// <summary>
        /// Runs the implementation's own checks, for example foreign keys for database objects. It
        /// returns true when the object is valid. Insert and Update call it unless pbValidate is
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        extern bool _IField.CanEnterData { get; }
        extern bool _IField.CanModifyData { get; }
        extern bool _IField.CanViewData { get; }
        extern string _IField.Description { get; }
        extern int _IField.DisplayMask { get; }
        extern string _IField.FieldName { get; }
        extern DBFieldTypeEnum _IField.FieldType { get; }
        extern bool _IField.IsCustomField { get; }
        extern bool _IField.IsPrimaryKey { get; }
        extern bool _IField.IsRecommended { get; }
        extern bool _IField.IsRequired { get; }
        extern bool _IField.IsUnique { get; }
        extern bool _IField.IsVirtual { get; }
        extern string _IField.SchemaName { get; }
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
    }
#endif
}
