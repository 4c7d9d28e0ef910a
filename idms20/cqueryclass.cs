using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// Wrapper for a query; it also implements dmsHelper.IQuery so it can be handed to list filters
    /// and the query manager.
    /// </summary>
    [ClassInterface((short) 0), TypeLibType((short) 2), Guid("84193D50-7232-4FC4-B95D-A8E4BD54C4B1"), ComImport]
    public class CQueryClass : _CQuery, CQuery, _IXMLSerializer, dmsHelper.IQuery
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string psXML);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string Serialize();
        /// <summary>
        /// MaxRows is an explicit implementation, reachable only through an IQuery reference, not
        /// through CQueryClass.
        /// </summary>
        extern int dmsHelper.IQuery.MaxRows { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern int EntityTypeCode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(1610809600)]
        public virtual extern ColumnSetEnum ColumnSet { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern ConditionExpression Criteria { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        public virtual extern string EntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809603)]
        public virtual extern CJoinExpressions Join { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809604)]
        public virtual extern int MaxRows { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809605)]
        public virtual extern COrderExpressionList OrderBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
