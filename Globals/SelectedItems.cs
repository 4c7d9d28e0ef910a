/*
 * A List of UIEntityItem that carries its own content type code, plus a shortcut that adds an item
 * from a type code and an item ID.
 */
using System.Collections.Generic;

namespace RENRATO.DMS.Globals
{
    public class SelectedItems:List<UIEntityItem>
    {
        int miContentEntityTypeCode;
        public SelectedItems()
        {
            miContentEntityTypeCode = 0;
        }
        public int ContentEntityTypeCode
        {
            get { return miContentEntityTypeCode; }
            set { miContentEntityTypeCode = value; }
        }
        public void Add(int piEnityTypeCode, int piEntityItemID)
        {
            // Only EntityTypeCode and EntityItemID are set; EntityLinkID stays 0 and both name
            // strings stay null.
            UIEntityItem loItem = new UIEntityItem();
            loItem.EntityTypeCode = piEnityTypeCode;
            loItem.EntityItemID = piEntityItemID;
            // The argument is a UIEntityItem, so this calls List.Add rather than recursing into
            // this overload.
            this.Add(loItem);
        }
    }
}
