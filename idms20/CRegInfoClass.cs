using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// Wrapper exposing registration and subscription details read by the COM component.
    /// </summary>
    [TypeLibType((short) 2), Guid("C09DE6E8-A6D6-44B5-B0FD-95AA44410FA8"), ClassInterface((short) 0), ComImport]
    public class CRegInfoClass : _CRegInfo, CRegInfo
    {
        /// <summary>
        /// Looks up a named extended value and returns it as text.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6009002b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string ExtendedInfo([In, MarshalAs(UnmanagedType.BStr)] string psName);
        /// <summary>
        /// Takes a configuration folder path; it is presumably to be called before the subscription
        /// queries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60090023)]
        public virtual extern void Read([In, MarshalAs(UnmanagedType.BStr)] string psConfigFolderPath);
        /// <summary>
        /// Returns day counts as ints.
        /// </summary>
        [DispId(0x60090027), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SubscriptionDaysLeft();
        [DispId(0x60090028), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SubscriptionPeriod();
        /// <summary>
        /// Both checks return bools computed by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60090029)]
        public virtual extern bool SubscriptionExpired();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6009002a)]
        public virtual extern bool IsRegisteredCopy();
        [DispId(1610809600)]
        public virtual extern string EditionTitle { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern int FullAccessUserCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern string LicenceTo { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        public virtual extern DateTime SubscriptionEndDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809604)]
        public virtual extern int ViewOnlyUserCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
