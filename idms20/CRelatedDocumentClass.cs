using dmsHelper;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// Wrapper for a link between a data list item and a related document.
    /// </summary>
    [ClassInterface((short) 0), Guid("B711D39B-5D63-4EE8-A504-AE4B7AF83E5E"), ComImport, TypeLibType((short) 2)]
    public class CRelatedDocumentClass : _CRelatedDocument, CRelatedDocument, IPersist
    {
        /// <summary>
        /// Both ends of the link are taken as _IEntity, so any entity wrapper fits the COM
        /// signature.
        /// </summary>
        [DispId(0x6009000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetDataListItem([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDataListItem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6009000b)]
        public virtual extern void SetRelatedDocument([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDocument);
        /// <summary>
        /// Insert and Update validate by default; passing false skips validation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        /// <summary>
        /// The arguments reference is in/out, so the COM side may replace it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Validate();
        /// <summary>
        /// Dirty state is reported as an int.
        /// </summary>
        public virtual extern int IsDirty { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The persist context can be read and set, so it can be assigned before persisting.
        /// </summary>
        public virtual extern IPersistContext PersistContext { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        public virtual extern string ID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern ObjectStatus Status { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(1610809600)]
        public virtual extern _IEntity RelatedDocument { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
