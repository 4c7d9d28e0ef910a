/*
 * Fronts a COM service for encryption details. A query returns a CEncryptionList, and an int ID
 * fetches one CEncryption. SaveEncryption writes an entry and DeleteEncryption removes one, and
 * DefaultEncryption returns a single entry without taking any input. Every call is dispatched into
 * the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dmsHelper;

namespace idms20
{
    [TypeLibType(4304)]
    [Guid("6DF9ECC2-112D-4F4B-B2A6-79D555F96B00")]
    [ComImport]
    public interface _CEncryptionManager
    {
        [DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CEncryptionList BulkRetriveEncryptionDetails([MarshalAs(UnmanagedType.Interface)] [In] IQuery poQuery);
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEncryption RetriveEncryptionDetails([In] int plEncryptionDetailID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool DeleteEncryption([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poEncryption);
        /// <summary>
        /// Returns an int from COM, as the document manager's Save calls do, and takes the concrete
        /// CEncryption while DeleteEncryption accepts any _IEntity.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SaveEncryption([MarshalAs(UnmanagedType.Interface)] [In] CEncryption poEncryption);

        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEncryption DefaultEncryption();

        /// <summary>
        /// DB is an untyped object here, marshaled as a VARIANT, whereas the document manager types
        /// its DB as CDB. A caller must pass an object the COM side accepts.
        /// </summary>
        [DispId(1610809600)]
        object DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
