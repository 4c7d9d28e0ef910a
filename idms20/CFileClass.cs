using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass for a single file; its serialized form is a BSTR produced and read by the native
    /// object.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("71A74C25-4C63-40B5-8662-810152B01100"), ClassInterface(ClassInterfaceType.None)]
    public class CFileClass : _CFile, CFile, dmsHelper.ISerializable
    {

        // Methods

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.Interface), Out] ref dmsHelper.IArguments poArgument);
        /// <summary>
        /// Deserialize takes its arguments by ref, so the IArguments object passed in may come back
        /// replaced.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string Serialize();
        [DispId(1610809600)]
        public virtual extern string AbsoluteFilePath { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern string FileName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern long FileSize { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
