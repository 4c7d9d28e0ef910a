/*
 * Defines error-category constants and context values for the SDK wrapper, plus a comparer that
 * treats security principals as equal when both their ID and principal type match.
 */
namespace RENRATO.DMS.SDK
{
    using System;
    using System.Collections.Generic;
    using RENRATO.DMS.Globals;
    using idms20;

    public partial class SDKWrapper : IDisposable
    {
        internal sealed class SDKErrorCategory
        {
            /// <summary>
            /// Categories occupy bits 12 to 15, so ANDing a code with this mask isolates its
            /// category; for example 0x3005 &amp; 0xF000 gives 0x3000, which is Functionality.
            /// </summary>
            public const int ErrorMask = 61440;
            public const int Security = 1 << 12;   //0001
            public const int Validation = 1 << 13; //0010
            public const int Functionality = 3 << 12; //0011
            public const int Critical = 61440;  //1111
        }

        private enum ErrorContext
        {
            Unknown = 0,
            SecurityDB = 1,
            SettingsDB = 2,
            DocumentsDB = 3,
        }
    }
    public class SecurityPrincipalEqualityComparer : IEqualityComparer<ISecurityPrincipal>
    {
        public bool Equals(ISecurityPrincipal x, ISecurityPrincipal y)
        {
            bool blnIsEqual = false;

            if (x.ID == y.ID && x.PrincipalType == y.PrincipalType)
            {
                blnIsEqual = true;
            }

            return blnIsEqual;
        }

        /// <summary>
        /// Combines the same two fields that Equals compares, so principals that Equals treats as
        /// equal always get equal hash codes.
        /// </summary>
        public int GetHashCode(ISecurityPrincipal obj)
        {
            return obj.ID.GetHashCode() ^ obj.PrincipalType.GetHashCode();
        }
    }
}
