/*
 * Declares the COM dual interface that manages field groups. Groups can be retrieved singly by ID,
 * by name within an entity ID, or in bulk through a dmsHelper.IQuery; they can also be saved or
 * deleted, and a named group's link to an _IField can be added or removed. Single retrieval
 * returns CFieldGroup, and bulk retrieval returns the CFieldGroups collection.
 */
namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("FB09EBC9-ECB1-4F93-B935-7D376ADFA9B1")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldGroupManager {
        
        /// <summary>
        /// Delete takes the group as an _IEntity together with a BStr reason and returns a bool.
        /// Save, by contrast, takes the concrete CFieldGroup and returns an int.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        bool Delete([In] [MarshalAs(UnmanagedType.Interface)] _IEntity poFieldGroup, [In] [MarshalAs(UnmanagedType.BStr)] string psReason);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        int Save([In] [MarshalAs(UnmanagedType.Interface)] CFieldGroup poFieldGroup);
        
        /// <summary>
        /// Both link calls name the group by a BStr string rather than by an object. Adding returns
        /// a CFieldGroup, while removing returns only a bool.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup AddFieldGroupLink([In] [MarshalAs(UnmanagedType.BStr)] string psFieldGroup, [In] [MarshalAs(UnmanagedType.Interface)] _IField poField);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        bool RemoveFieldGroupLink([In] [MarshalAs(UnmanagedType.BStr)] string psFieldGroup, [In] [MarshalAs(UnmanagedType.Interface)] _IField poField);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroups BulkRetrive([In] [MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup Retrive([In] int plFieldGroupID);
        
        /// <summary>
        /// A name alone is not enough here: the call also needs an int entity ID.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup RetriveByName([In] [MarshalAs(UnmanagedType.BStr)] string psFieldGroupName, [In] int plEntityID);
    }
}
