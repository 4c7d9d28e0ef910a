using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass for file properties with native formatting helpers.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("38A90353-5212-4AF9-8BEC-83264A281A92")]
    public class CFilePropertiesClass : _CFileProperties, CFileProperties
    {
        // Methods

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809372)]
        public virtual extern void Refresh();
        /// <summary>
        /// Call this after the underlying file changes so the properties are reloaded before they
        /// are read.
        /// </summary>
        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FormatFileDate([In] double dt, [Out, In] ref bool NoTime);
        /// <summary>
        /// NoTime is in/out, so the native call can change the caller's flag as well as read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809374)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FormatFileSize([In] int Size);
    }
#endif
}
