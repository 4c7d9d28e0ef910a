/*
 * Struct naming an entity by type code and item ID, with an optional link ID and display names;
 * equality considers only the type code and the item ID.
 */
using System;

namespace RENRATO.DMS.Globals
{
    public struct UIEntityItem:IEquatable<UIEntityItem>
    {
        public int EntityLinkID;
        public int EntityTypeCode;
        public string EntityTypeCodeName;
        public int EntityItemID;
        public string EntityItemIDName;
        /// <summary>
        /// List&lt;T&gt;.Contains and IndexOf use IEquatable&lt;T&gt;, so an item with the same
        /// type and ID counts as present even when its names or link ID differ.
        /// </summary>
        public bool Equals(UIEntityItem other)
        {
            bool lbResult = false;
            if (this.EntityTypeCode == other.EntityTypeCode && this.EntityItemID == other.EntityItemID)
                lbResult = true;
            return lbResult;
        }
        
    }
}
