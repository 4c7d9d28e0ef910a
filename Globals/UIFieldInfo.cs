/*
 * Struct describing one field's definition: type, position, limits, default, requirement flags,
 * pick list, lookup source, security label and auto-generation settings. The string constructor
 * assigns every field, so a new definition starts in a known state.
 */
using System;
using System.Collections.Generic;

namespace RENRATO.DMS.Globals
{
    public struct UIFieldInfo
    {
        public ItemState State;
        public int FieldID;
        public string FieldName;
        public string FieldDescription;
        public string SchemaName;
        public UIFieldTypes FieldType;
        public int Position;
        /// <summary>
        /// Min, Max and DefaultValue are typed as object, so any boxed value fits; the constructor
        /// leaves all three null.
        /// </summary>
        public object Min;
        public object Max;
        public string Format;
        public int DecimalPlaces;
        public object DefaultValue;
        public bool ValueRequired;
        public bool ValueRecommended;
        public bool AllowDuplicates;
        public Dictionary<int, UIFieldPickList> PickList;//required incase of Picklist fields only
        public UIEntityItem LookupDataSource;//required incase of Lookup Fields only
		public int SecurityLabelID;
		
		public bool IsPrimaryField;
		public bool AutoGenerateValues;
		public string AGFormat;
		public string AGStartValue;
		public int AGIncrement;

		public bool UseSystemDateAsDefaultValue;
        /// <summary>
        /// new UIFieldInfo("Amount") yields State New, FieldID -1, DecimalPlaces 2, AllowDuplicates
        /// true, an empty pick list, and every other flag false.
        /// </summary>
        public UIFieldInfo(string psFieldName)
        {
            State = ItemState.New;
            FieldID = -1;
            FieldName = psFieldName;
            FieldDescription = String.Empty;
            SchemaName = string.Empty;
            FieldType = UIFieldTypes.None;
            Position = 0;
            Min = null;
            Max = null;
            Format = string.Empty;
            DecimalPlaces = 2;
            DefaultValue = null;
            ValueRequired = false;
            ValueRecommended = false;
            AllowDuplicates = true;
            // LookupDataSource is a struct field, so assigning its members one by one counts as
            // definite assignment of the whole field.
            LookupDataSource.EntityItemID = 0;
            LookupDataSource.EntityItemIDName = string.Empty;
            LookupDataSource.EntityTypeCode = 0;
            LookupDataSource.EntityTypeCodeName = string.Empty;
            LookupDataSource.EntityLinkID = 0;
            SecurityLabelID = 0;
			IsPrimaryField = false;
            // Each instance gets its own dictionary, but copying the struct copies only the
            // reference, so the copies share one pick list.
            PickList = new Dictionary<int, UIFieldPickList>();
			AutoGenerateValues = false;
			AGFormat = string.Empty;
			AGStartValue = string.Empty;
			AGIncrement = 0;
			UseSystemDateAsDefaultValue = false;
        }
    }
}
