/*
 * Declares a COM tag-manager interface. It saves, deletes and fetches CTag objects, merges two
 * tags given by name, and adds or removes the link between a named tag and an entity. Fetching is
 * done by integer ID, by name, or in bulk through a dmsHelper query. Each call is forwarded to the
 * COM object, and the DB property is read and written through COM as well.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace idms20 {
    [ComImport()]
    [Guid("E8DFA86E-AE88-4778-8FBA-66FAB171F92E")]
    [TypeLibType(4304)]
    public interface _CTagManager {
        /// <summary>
        /// Delete takes the tag as _IEntity with a BSTR reason and returns a bool, while Save takes
        /// the concrete CTag and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        bool Delete([In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poTag, [In()] [MarshalAs(UnmanagedType.BStr)] string psReason);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        int Save([In()] [MarshalAs(UnmanagedType.Interface)] CTag poTag);
        
        /// <summary>
        /// Both tags are identified by name strings marshaled as BSTRs, not by tag objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool MergeTags([In()] [MarshalAs(UnmanagedType.BStr)] string psSrcTag, [In()] [MarshalAs(UnmanagedType.BStr)] string psDestTag);
        
        /// <summary>
        /// Adding a link takes a tag name and returns a CTag, whereas removing a link takes the
        /// same pair of arguments and returns only a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CTag AddEntityTagLink([In()] [MarshalAs(UnmanagedType.BStr)] string psTag, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        bool RemoveEntityTagLink([In()] [MarshalAs(UnmanagedType.BStr)] string psTag, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        
        /// <summary>
        /// The query comes from the dmsHelper interop namespace, and the result is the CTags
        /// collection declared alongside.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CTags BulkRetrive([In()] [MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CTag Retrive([In()] int plTagID);
        
        /// <summary>
        /// Lookup by name is the string counterpart of Retrive, which takes an integer ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CTag RetriveByName([In()] [MarshalAs(UnmanagedType.BStr)] string psTagName);

        /// <summary>
        /// DB has InternalCall get and set accessors, so assigning it makes a COM property call.
        /// </summary>
        [DispId(1610809600)]
        CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
