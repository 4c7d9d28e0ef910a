using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace RENRATO.DMS.PickListFramework
{
    /// <summary>
    /// Represents an ordered dictionary of picklist items, stored as key/value pairs.
    /// </summary>
    public class PickList : OrderedDictionary
    {
        #region Attributes

        /// <summary>
        /// Defines whether the text present in the picklist is on item level.
        /// </summary>
        private Globals.ItemLevel meItemLevel;
        /// <summary>
        /// Separator used by AddText to split one typed string into several items.
        /// </summary>
        private char C_MULTIPLE_VALUES_DELIMITER = ';';

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs an instance of the PickList to be used for handling items in picklist.
        /// </summary>
        /// <param name="poComparer"> The comparer object to be used for comparing the 
        /// keys. 
        /// e.g. To do a case insensitive string comparison.</param>
        public PickList(IEqualityComparer poComparer) : base(poComparer)
        {
            // A new list starts at level None, so it is only saved or unloaded for that level
            // until ItemLevel is set.
            meItemLevel = Globals.ItemLevel.None;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Adds text to the picklist.
        /// </summary>
        /// <param name="psValue">The text that is to be added to the picklist.</param>
        public void AddText(string psValue)
        {
            // A value holding the delimiter is split and each part stored as its own item, so
            // "a;b;a" adds "a" and "b" once each; empty parts such as from "a;;b" are kept as an
            // empty item.
            if (psValue.Contains(Convert.ToString(C_MULTIPLE_VALUES_DELIMITER)))
            {
                foreach (string loValue in psValue.Split(C_MULTIPLE_VALUES_DELIMITER))
                {
                    // Contains uses the comparer given to the constructor, so with
                    // PickListComparer "Abc" is skipped when "abc" is already present and the
                    // first spelling is kept.
                    if (!Contains(loValue))
                        Add(loValue, loValue);
                }
            }
            else
            {
                if (!Contains(psValue))
                    Add(psValue, psValue);
            }
        }

        #endregion

        #region Properties
       
        /// <summary>
        /// Defines whether the text present in the picklist is on item level.
        /// </summary>
        public Globals.ItemLevel ItemLevel
        {
            get { return meItemLevel; }
            set { meItemLevel = value; }
        }

        #endregion
    }
}
