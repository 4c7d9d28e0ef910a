/*
 * Manages the fields of DMS entities through the SDK schema objects that SDKWrapper holds: it
 * deletes an entity, reads its security flag, lists and looks up its fields, and creates new ones.
 * Most reads resolve the entity with GetEntityByTypeCode and then work on its Attributes
 * collection. The query-based listing asks moDB.Schema for a bulk attribute retrieval instead.
 * Field creation happens in two stages: GetNewField maps a UIFieldInfo onto the matching SDK field
 * class, then AddField, AddPickListField or AddLookupField adjusts that object, saves it with
 * SaveAttribute and, after a positive result, calls RefreshRequiredFieldEntityList. COM errors go
 * to HandleSDKError with meErrContext and become a false or null result, while other exception
 * types pass to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using System.Windows.Forms;
using dmsHelper;
using idms20;
using System.Runtime.InteropServices;

namespace RENRATO.DMS.SDK
{
    public partial class SDKWrapper
    {
        #region Fields

        /// <summary>
        /// Delete the Entity
        /// </summary>
        /// <param name="piEntityTypeCode">EntityCode from the Drop Down.</param>
        /// <returns>Retruns true when the Entity is Deleted,returns</returns>
        public bool DeleteEntity(int piEntityTypeCode)
        {
            // Declared outside the try so that the catch and finally blocks can reach both locals,
            // and so that a COM failure returns false unless the schema deletion had already
            // reported success.
            CEntity loEntity = null;
            bool llRetVal = false;
            try
            {
                // An unknown type code yields null here, which skips the deletion and leaves
                // llRetVal false, so callers get false for a missing entity as well as for a
                // refused deletion.
                loEntity = GetEntityByTypeCode(piEntityTypeCode);
                if (loEntity != null)
                {
                    // Only the schema result decides success, and the wrapper's own collections
                    // are touched only after it reports true.
                    llRetVal = moDB.Schema.DeleteEntity(loEntity, "");
                }
                // After a successful delete, the type code is removed from the three collections
                // that track entities by code, so later lookups in them no longer find an entity
                // the schema has dropped. Each removal is guarded by a membership check, so a code
                // that was never cached in one of them is simply skipped.
                if (llRetVal)
                {
                    if (moStackEntityList.ContainsKey(piEntityTypeCode))
                    {
                        moStackEntityList.Remove(piEntityTypeCode);
                    }
                    if (moDocTypeEntityList.ContainsKey(piEntityTypeCode))
                    {
                        moDocTypeEntityList.Remove(piEntityTypeCode);
                    }
                    // moEntitiesWithRequiredFields is tested with Contains rather than
                    // ContainsKey, so it is a set-like collection of codes, unlike the two keyed
                    // lists above.
                    if (moEntitiesWithRequiredFields.Contains(piEntityTypeCode))
                    {
                        moEntitiesWithRequiredFields.Remove(piEntityTypeCode);
                    }
                }
                return llRetVal;
            }
            catch (COMException loEx)
            {
                // HandleSDKError receives the exception together with the wrapper's current error
                // context, and the method then reports failure through its return value instead of
                // rethrowing.
                HandleSDKError(loEx, meErrContext);
                return llRetVal;
            }
            finally
            {
                // Clearing the local only drops this method's reference to the COM entity object
                // and has no effect on the value already returned.
                loEntity = null;
            }
        }

        /// <summary>
        /// check the Entity is Secure.
        /// </summary>
        /// <param name="piEntityTypeCode">Enitytype code</param>
        /// <returns></returns>
        public bool IsEntitySecure(int piEntityTypeCode)
        {
            bool llRetVal = false;
            CEntity loEntity = null;
            try
            {
                // The entity comes from the same lookup that the other methods here use, and its
                // IsSecured property is returned directly.
                loEntity = GetEntityByTypeCode(piEntityTypeCode);
                llRetVal = loEntity.IsSecured;
                return llRetVal;
            }
            catch (COMException loEx)
            {
                // A COM failure while resolving the entity or reading the flag returns false, so a
                // caller cannot tell a failure apart from an entity that is not secured.
                HandleSDKError(loEx, meErrContext);
                return llRetVal;
            }
            finally
            {
                loEntity = null;
            }
        }

        /// <summary>
        /// Gets the list of fields present for the selected Entity.
        /// </summary>
        /// <param name="piEntityTypeCode">Selected Entity.</param>
        /// <returns>List of fields present in the Entity.</returns>
        public CFieldList GetFieldList(int piEntityTypeCode)
        {
            try
            {
                CFieldList loFieldList = null;
                CEntity loEntity = null;

                // An unknown type code leaves loFieldList null, so the method returns null both
                // for a missing entity and after a COM error.
                loEntity = GetEntityByTypeCode(piEntityTypeCode);
                if (loEntity != null)
                {
                    // The entity's own Attributes collection is returned as the list, without
                    // copying, filtering or sorting.
                    loFieldList = loEntity.Attributes;
                }

                return loFieldList;
            }
            catch (COMException loEx)
            {
                HandleSDKError(loEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Retrives the list of field based on the query.
        /// </summary>
        /// <param name="poQuery">Query generated based on the entity.</param>
        /// <returns>List of field for the given query.</returns>
        public CFieldList GetFieldList(CQuery poQuery)
        {
            try
            {
                CFieldList loFieldList = null;
                // The query is cast to the dmsHelper IQuery interface that BulkRetriveAttribute
                // accepts. The schema runs the query and returns the matching attribute rows as a
                // field list.
                loFieldList = moDB.Schema.BulkRetriveAttribute((dmsHelper.IQuery)poQuery);
                return loFieldList;
            }
            catch (COMException loEx)
            {
                HandleSDKError(loEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Gets the sorted alphabetical list of fields present for the selected Entity.
        /// </summary>
        /// <param name="piEnityID">Item ID of the Entity</param>
        /// <returns>List of sorted fields present in the Entity.</returns>
        public CFieldList GetSortedFieldList(int piEnityID)
        {
            // Stays null unless the bulk retrieval returns a list. COM errors raised inside
            // GetFieldList(CQuery) are already handled there and arrive here as null.
            CFieldList loFieldList = null;

            try
            {
                // Builds a query that selects the attribute rows of one entity, ordered by their
                // stored position, and hands it to the query overload of GetFieldList.
                CQuery loQuery = new CQuery();
                // The entity queried is the schema name held at index 28 of
                // moEntitySchemaNameList, so that list must be filled and hold at least 29 entries
                // before this method is called.
                loQuery.EntityName = moEntitySchemaNameList[28];
                loQuery.MaxRows = -1;
                // A single equality condition on EntityID limits the rows to the given entity ID,
                // which is the entity's item ID rather than its type code.
                Condition loCondition = new Condition();
                loCondition.AttributeName = "EntityID";
                loCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                loCondition.Value = piEnityID;
                loQuery.Criteria = new ConditionExpression();
                loQuery.Criteria.Conditions.Add(loCondition);
                // Results are ordered by FieldPosition ascending, not by name. For example, fields
                // stored at positions 3, 1 and 2 come back in the order 1, 2, 3.
                COrderExpression loOrderExpr = new COrderExpression();
                loOrderExpr.AttributeName = "FieldPosition";
                loOrderExpr.SortOrder = SortOrderEnum.dsAscending;
                loQuery.OrderBy.Add(loOrderExpr);
                loFieldList = GetFieldList(loQuery);
                return loFieldList;
            }
            catch (COMException loEx)
            {
                HandleSDKError(loEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Gets the field information for the given entity type code corresponding to the input field index.
        /// </summary>
        /// <param name="piEntityTypeCode">EntityTypeCode of the entity the field is present in.</param>
        /// <param name="piFieldIndex">FieldIndex value of the field.</param>
        /// <returns>IField object for the field if the field is found else return null.</returns>
        public IField GetField(int piEntityTypeCode, int piFieldIndex)
        {
            IField loField = null;
            try
            {
                // The entity is resolved again on every call, so repeated lookups each go through
                // GetEntityByTypeCode.
                CEntity loEntity = GetEntityByTypeCode(piEntityTypeCode);

                if (loEntity != null)
                {
                    // Only the upper bound is checked. With five attributes, index 5 returns null
                    // without calling Item, while index 4 is passed on to Item.
                    if (piFieldIndex < loEntity.Attributes.Count)
                    {
                        // Item returns a general object, which is cast to IField so that callers
                        // get the common field interface whatever the concrete field class is.
                        loField = (IField)loEntity.Attributes.Item(piFieldIndex);
                    }
                }

                return loField;
            }
            catch (COMException loEx)
            {
                // A COM failure from Item or from the entity lookup yields null, the same result
                // as an index that is out of range.
                HandleSDKError(loEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Gets the Field information for the given field schema name.
        /// </summary>
        /// <param name="piEntityTypeCode">EntityTypeCode of the entity the field is present in.</param>
        /// <param name="psFieldSchemaName">Schema name of the field.</param>
        /// <returns>IField object for the field if the field is found else return null.</returns>
        public IField GetField(int piEntityTypeCode, string psFieldSchemaName)
        {
            IField loField = null;
            try
            {
                // Returns null when the entity type code is not found. When the entity exists, the
                // result is whatever GetAttributeBySchemaName returns for that name, cast to
                // IField.
                CEntity loEntity = GetEntityByTypeCode(piEntityTypeCode);

                if (loEntity != null)
                {
                    loField = (IField)loEntity.Attributes.GetAttributeBySchemaName(psFieldSchemaName);
                }

                return loField;
            }
            catch (COMException loEx)
            {
                HandleSDKError(loEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Based on the field type initializes the required properties of the field.
        /// </summary>
        /// <param name="poUIFieldInfo">The UIFieldInfo object intialized with the field details.</param>
        /// <returns>IField object instantiated in the corresponding field type.</returns>
        private IField GetNewField(UIFieldInfo poUIFieldInfo)
        {
            try
            {
                CFieldSmallText loFieldTypeSmallText = null;
                CFieldLargeText loFieldTypeLargeText = null;
                CFieldDate loFieldTypeDate = null;
                CFieldDateTime loFieldTypeDateTime = null;
                CFieldTime loFieldTypeTime = null;
                CFieldDouble loFieldTypeDouble = null;
                CFieldInteger loFieldTypeInteger = null;
                CFieldCurrency loFieldTypeCurrency = null;
                CFieldYesNo loFieldYesNo = null;
                CFieldPicklist loFieldPickList = null;
                CFieldLookup loFieldLookup = null;
                IField loRetVal = null;

                // Picks the SDK field class from FieldType and copies the UI settings onto it. A
                // FieldType that matches none of the cases leaves loRetVal null, so null is
                // returned. Values are converted with Convert, and a FormatException or
                // InvalidCastException from a bad Min, Max or default value is not caught here.
                switch (poUIFieldInfo.FieldType)
                {
                        #region Developer creation of an Entity - using the Editor
                    case UIFieldTypes.Text:
                        loFieldTypeSmallText = new CFieldSmallText();
                        loFieldTypeSmallText.FieldName = poUIFieldInfo.FieldName;
                        loFieldTypeSmallText.Description = poUIFieldInfo.FieldDescription;
                        loFieldTypeSmallText.FieldPosition = poUIFieldInfo.Position;
                        if (poUIFieldInfo.AutoGenerateValues)
                        {
                            loFieldTypeSmallText.AutoGenerate = true;
                            loFieldTypeSmallText.AutoGenerateEditMask = poUIFieldInfo.AGFormat;
                            loFieldTypeSmallText.AutoGenerateStartValue = poUIFieldInfo.AGStartValue;
                            loFieldTypeSmallText.AutoGenerateIncrementBy = poUIFieldInfo.AGIncrement;
                            loFieldTypeSmallText.DefaultValue = "";
                            loFieldTypeSmallText.ResetMaxLength();
                        }
                        else
                        {
                            // A null default becomes an empty string rather than staying unset,
                            // and any other default object is stored through its ToString text.
                            if (poUIFieldInfo.DefaultValue != null)
                            {
                                loFieldTypeSmallText.DefaultValue = poUIFieldInfo.DefaultValue.ToString();
                            }
                            else
                            {
                                loFieldTypeSmallText.DefaultValue = "";
                            }
                            // Min and Max are converted with Convert.ToInt32, so a string "5"
                            // becomes length 5. A null bound calls the matching Reset method so
                            // that the field has no limit of its own.
                            if (poUIFieldInfo.Min != null)
                            {
                                loFieldTypeSmallText.MinLength = Convert.ToInt32(poUIFieldInfo.Min);
                            }
                            else
                            {
                                loFieldTypeSmallText.ResetMinLength();
                            }

                            if (poUIFieldInfo.Max != null)
                            {
                                loFieldTypeSmallText.MaxLength = Convert.ToInt32(poUIFieldInfo.Max);
                            }
                            else
                            {
                                loFieldTypeSmallText.ResetMaxLength();
                            }
                        }
                        // The primary-name-key flag is copied only for Text. The other field types
                        // never set IsPrimaryNameKey here.
                        loFieldTypeSmallText.IsPrimaryNameKey = poUIFieldInfo.IsPrimaryField;
                        loFieldTypeSmallText.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldTypeSmallText.IsRecommended = poUIFieldInfo.ValueRecommended;
                        // Uniqueness is the inverse of AllowDuplicates: AllowDuplicates false
                        // gives IsUnique true.
                        loFieldTypeSmallText.IsUnique = !poUIFieldInfo.AllowDuplicates;
                        loFieldTypeSmallText.IsSearchable = true;
                        loRetVal = (IField)loFieldTypeSmallText;
                        break;

                    // Memo maps to a large text field. It takes a default value and length bounds,
                    // but it has no auto-generation and no uniqueness setting.
                    case UIFieldTypes.Memo:
                        loFieldTypeLargeText = new CFieldLargeText();
                        loFieldTypeLargeText.FieldName = poUIFieldInfo.FieldName;
                        loFieldTypeLargeText.Description = poUIFieldInfo.FieldDescription;
                        loFieldTypeLargeText.FieldPosition = poUIFieldInfo.Position;
                        if (poUIFieldInfo.DefaultValue != null)
                        {
                            loFieldTypeLargeText.DefaultValue = poUIFieldInfo.DefaultValue.ToString();
                        }
                        else
                        {
                            loFieldTypeLargeText.DefaultValue = "";
                        }
                        loFieldTypeLargeText.IsRequired = poUIFieldInfo.ValueRequired;
                        if (poUIFieldInfo.Min != null)
                        {
                            loFieldTypeLargeText.MinLength = Convert.ToInt32(poUIFieldInfo.Min);
                        }
                        else
                        {
                            loFieldTypeLargeText.ResetMinLength();
                        }

                        if (poUIFieldInfo.Max != null)
                        {
                            loFieldTypeLargeText.MaxLength = Convert.ToInt32(poUIFieldInfo.Max);
                        }
                        else
                        {
                            loFieldTypeLargeText.ResetMaxLength();
                        }
                        loFieldTypeLargeText.IsSearchable = true;
                        loFieldTypeLargeText.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldTypeLargeText.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loRetVal = (IField)loFieldTypeLargeText;
                        break;
                    #endregion
                    // Phone and Url differ from Text only in the DisplayMask they set. Neither
                    // applies length bounds, auto-generation or the primary-name-key flag.
                    case UIFieldTypes.Phone:
                        loFieldTypeSmallText = new CFieldSmallText();
                        loFieldTypeSmallText.FieldName = poUIFieldInfo.FieldName;
                        loFieldTypeSmallText.DisplayMask = (int)DataMask.dmInternationalPhone;
                        loFieldTypeSmallText.Description = poUIFieldInfo.FieldDescription;
                        loFieldTypeSmallText.FieldPosition = poUIFieldInfo.Position;
                        if (poUIFieldInfo.DefaultValue != null)
                        {
                            loFieldTypeSmallText.DefaultValue = poUIFieldInfo.DefaultValue.ToString();
                        }
                        else
                        {
                            loFieldTypeSmallText.DefaultValue = "";
                        }
                        loFieldTypeSmallText.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldTypeSmallText.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loFieldTypeSmallText.IsUnique = !poUIFieldInfo.AllowDuplicates;
                        loFieldTypeSmallText.IsSearchable = true;
                        loRetVal = (IField)loFieldTypeSmallText;
                        break;

                    case UIFieldTypes.Url:
                        loFieldTypeSmallText = new CFieldSmallText();
                        loFieldTypeSmallText.FieldName = poUIFieldInfo.FieldName;
                        loFieldTypeSmallText.DisplayMask = (int)DataMask.dmUrl;
                        loFieldTypeSmallText.Description = poUIFieldInfo.FieldDescription;
                        loFieldTypeSmallText.FieldPosition = poUIFieldInfo.Position;
                        if (poUIFieldInfo.DefaultValue != null)
                        {
                            loFieldTypeSmallText.DefaultValue = poUIFieldInfo.DefaultValue.ToString();
                        }
                        else
                        {
                            loFieldTypeSmallText.DefaultValue = "";
                        }
                        loFieldTypeSmallText.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldTypeSmallText.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loFieldTypeSmallText.IsUnique = !poUIFieldInfo.AllowDuplicates;
                        loFieldTypeSmallText.IsSearchable = true;
                        loRetVal = (IField)loFieldTypeSmallText;
                        break;
                    // Integer fields support auto-generation, with the start value converted to an
                    // integer. Without auto-generation, the default, minimum and maximum are each
                    // converted with Convert.ToInt32 or reset when null.
                    case UIFieldTypes.Integer:
                        loFieldTypeInteger = new CFieldInteger();
                        loFieldTypeInteger.FieldName = poUIFieldInfo.FieldName;
                        loFieldTypeInteger.Description = poUIFieldInfo.FieldDescription;
                        loFieldTypeInteger.FieldPosition = poUIFieldInfo.Position;

                        if (poUIFieldInfo.AutoGenerateValues)
                        {
                            loFieldTypeInteger.AutoGenerate = true;
                            // The start value is converted with Convert.ToInt32 here, whereas the
                            // Text case assigns AGStartValue unchanged, so a non-numeric start
                            // value fails only for integer fields.
                            loFieldTypeInteger.AutoGenerateStartValue = Convert.ToInt32(poUIFieldInfo.AGStartValue);
                            loFieldTypeInteger.AutoGenerateIncrementBy = poUIFieldInfo.AGIncrement;
                            loFieldTypeInteger.ResetDefaultValue();
                        }
                        else
                        {
                            if (poUIFieldInfo.DefaultValue != null)
                            {
                                loFieldTypeInteger.DefaultValue = Convert.ToInt32(poUIFieldInfo.DefaultValue);
                            }
                            else
                            {
                                loFieldTypeInteger.ResetDefaultValue();
                            }
                            if (poUIFieldInfo.Min != null)
                            {
                                loFieldTypeInteger.MinValue = Convert.ToInt32(poUIFieldInfo.Min);
                            }
                            else
                            {
                                loFieldTypeInteger.ResetMinValue();
                            }
                            if (poUIFieldInfo.Max != null)
                            {
                                loFieldTypeInteger.MaxValue = Convert.ToInt32(poUIFieldInfo.Max);
                            }
                            else
                            {
                                loFieldTypeInteger.ResetMaxValue();
                            }
                        }
                        loFieldTypeInteger.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldTypeInteger.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loFieldTypeInteger.IsUnique = !poUIFieldInfo.AllowDuplicates;
                        loFieldTypeInteger.IsSearchable = true;
                        loRetVal = (IField)loFieldTypeInteger;
                        break;
                    case UIFieldTypes.Decimal:
                        loFieldTypeDouble = new CFieldDouble();
                        loFieldTypeDouble.FieldName = poUIFieldInfo.FieldName;
                        loFieldTypeDouble.Description = poUIFieldInfo.FieldDescription;
                        loFieldTypeDouble.FieldPosition = poUIFieldInfo.Position;
                        if (poUIFieldInfo.DefaultValue != null)
                        {
                            loFieldTypeDouble.DefaultValue = Convert.ToDouble(poUIFieldInfo.DefaultValue);
                        }
                        else
                        {
                            loFieldTypeDouble.ResetDefaultValue();
                        }
                        if (poUIFieldInfo.Min != null)
                        {
                            loFieldTypeDouble.MinValue = Convert.ToDouble(poUIFieldInfo.Min);
                        }
                        else
                        {
                            loFieldTypeDouble.ResetMinValue();
                        }
                        if (poUIFieldInfo.Max != null)
                        {
                            loFieldTypeDouble.MaxValue = Convert.ToDouble(poUIFieldInfo.Max);
                        }
                        else
                        {
                            loFieldTypeDouble.ResetMaxValue();
                        }
                        loFieldTypeDouble.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldTypeDouble.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loFieldTypeDouble.IsUnique = !poUIFieldInfo.AllowDuplicates;
                        // DecimalPlaces becomes the field's precision. Decimal is the only type
                        // here that sets a precision.
                        loFieldTypeDouble.PrecisionValue = poUIFieldInfo.DecimalPlaces;
                        loFieldTypeDouble.IsSearchable = true;
                        loRetVal = (IField)loFieldTypeDouble;
                        break;
                    // For Currency, the default is converted to decimal while Min and Max are
                    // converted to double, so each value follows the type of the SDK property it
                    // is assigned to.
                    case UIFieldTypes.Currency:
                        loFieldTypeCurrency = new CFieldCurrency();
                        loFieldTypeCurrency.FieldName = poUIFieldInfo.FieldName;
                        loFieldTypeCurrency.Description = poUIFieldInfo.FieldDescription;
                        loFieldTypeCurrency.FieldPosition = poUIFieldInfo.Position;
                        if (poUIFieldInfo.DefaultValue != null)
                        {
                            loFieldTypeCurrency.DefaultValue = Convert.ToDecimal(poUIFieldInfo.DefaultValue);
                        }
                        else
                        {
                            loFieldTypeCurrency.ResetDefaultValue();
                        }
                        if (poUIFieldInfo.Min != null)
                        {
                            loFieldTypeCurrency.MinValue = Convert.ToDouble(poUIFieldInfo.Min);
                        }
                        else
                        {
                            loFieldTypeCurrency.ResetMinValue();
                        }
                        if (poUIFieldInfo.Max != null)
                        {
                            loFieldTypeCurrency.MaxValue = Convert.ToDouble(poUIFieldInfo.Max);
                        }
                        else
                        {
                            loFieldTypeCurrency.ResetMaxValue();
                        }
                        loFieldTypeCurrency.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldTypeCurrency.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loFieldTypeCurrency.IsUnique = !poUIFieldInfo.AllowDuplicates;
                        loFieldTypeCurrency.IsSearchable = true;
                        loRetVal = (IField)loFieldTypeCurrency;
                        break;
                    // Date, Time and DateTime share one pattern: either the system date or time
                    // becomes the default and the stored default is reset, or the given default is
                    // converted with Convert.ToDateTime. Min and Max apply in both cases.
                    case UIFieldTypes.Date:
                        loFieldTypeDate = new CFieldDate();
                        loFieldTypeDate.FieldName = poUIFieldInfo.FieldName;
                        loFieldTypeDate.Description = poUIFieldInfo.FieldDescription;
                        loFieldTypeDate.FieldPosition = poUIFieldInfo.Position;
                        // The flag is always written, true or false, so the field's system-default
                        // setting is never left at the SDK's initial value.
                        if (poUIFieldInfo.UseSystemDateAsDefaultValue)
                        {
                            loFieldTypeDate.SetSystemDateAsDefault = true;
                            loFieldTypeDate.ResetDefaultValue();
                        }
                        else
                        {
                            loFieldTypeDate.SetSystemDateAsDefault = false;
                            if (poUIFieldInfo.DefaultValue != null)
                            {
                                loFieldTypeDate.DefaultValue = Convert.ToDateTime(poUIFieldInfo.DefaultValue);
                            }
                            else
                            {
                                loFieldTypeDate.ResetDefaultValue();
                            }
                        }
                        if (poUIFieldInfo.Min != null)
                        {
                            loFieldTypeDate.MinDate = Convert.ToDateTime(poUIFieldInfo.Min);
                        }
                        else
                        {
                            loFieldTypeDate.ResetMinDate();
                        }
                        if (poUIFieldInfo.Max != null)
                        {
                            loFieldTypeDate.MaxDate = Convert.ToDateTime(poUIFieldInfo.Max);
                        }
                        else
                        {
                            loFieldTypeDate.ResetMaxDate();
                        }
                        loFieldTypeDate.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldTypeDate.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loFieldTypeDate.IsSearchable = true;
                        loRetVal = (IField)loFieldTypeDate;
                        break;
                    // Time fields use the same UseSystemDateAsDefaultValue flag from the UI to set
                    // SetSystemTimeAsDefault, and their bounds are stored in the MinDate and
                    // MaxDate properties.
                    case UIFieldTypes.Time:
                        loFieldTypeTime = new CFieldTime();
                        loFieldTypeTime.FieldName = poUIFieldInfo.FieldName;
                        loFieldTypeTime.Description = poUIFieldInfo.FieldDescription;
                        loFieldTypeTime.FieldPosition = poUIFieldInfo.Position;
                        if (poUIFieldInfo.UseSystemDateAsDefaultValue)
                        {
                            loFieldTypeTime.SetSystemTimeAsDefault = true;
                            loFieldTypeTime.ResetDefaultValue();
                        }
                        else
                        {
                            loFieldTypeTime.SetSystemTimeAsDefault = false;
                            if (poUIFieldInfo.DefaultValue != null)
                            {
                                loFieldTypeTime.DefaultValue = Convert.ToDateTime(poUIFieldInfo.DefaultValue);
                            }
                            else
                            {
                                loFieldTypeTime.ResetDefaultValue();
                            }
                        }
                        if (poUIFieldInfo.Min != null)
                        {
                            loFieldTypeTime.MinDate = Convert.ToDateTime(poUIFieldInfo.Min);
                        }
                        else
                        {
                            loFieldTypeTime.ResetMinDate();
                        }
                        if (poUIFieldInfo.Max != null)
                        {
                            loFieldTypeTime.MaxDate = Convert.ToDateTime(poUIFieldInfo.Max);
                        }
                        else
                        {
                            loFieldTypeTime.ResetMaxDate();
                        }
                        loFieldTypeTime.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldTypeTime.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loFieldTypeTime.IsSearchable = true;
                        loRetVal = (IField)loFieldTypeTime;
                        break;
                    case UIFieldTypes.DateTime:
                        loFieldTypeDateTime = new CFieldDateTime();
                        loFieldTypeDateTime.FieldName = poUIFieldInfo.FieldName;
                        loFieldTypeDateTime.Description = poUIFieldInfo.FieldDescription;
                        loFieldTypeDateTime.FieldPosition = poUIFieldInfo.Position;
                        if (poUIFieldInfo.UseSystemDateAsDefaultValue)
                        {
                            loFieldTypeDateTime.SetSystemDateAsDefault = true;
                            loFieldTypeDateTime.ResetDefaultValue();
                        }
                        else
                        {
                            loFieldTypeDateTime.SetSystemDateAsDefault = false;
                            if (poUIFieldInfo.DefaultValue != null)
                            {
                                loFieldTypeDateTime.DefaultValue = Convert.ToDateTime(poUIFieldInfo.DefaultValue);
                            }
                            else
                            {
                                loFieldTypeDateTime.ResetDefaultValue();
                            }
                        }
                        if (poUIFieldInfo.Min != null)
                        {
                            loFieldTypeDateTime.MinDate = Convert.ToDateTime(poUIFieldInfo.Min);
                        }
                        else
                        {
                            loFieldTypeDateTime.ResetMinDate();
                        }
                        if (poUIFieldInfo.Max != null)
                        {
                            loFieldTypeDateTime.MaxDate = Convert.ToDateTime(poUIFieldInfo.Max);
                        }
                        else
                        {
                            loFieldTypeDateTime.ResetMaxDate();
                        }
                        loFieldTypeDateTime.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldTypeDateTime.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loFieldTypeDateTime.IsSearchable = true;
                        loRetVal = (IField)loFieldTypeDateTime;
                        break;
                    // Yes/No fields set neither IsRequired nor IsUnique. Only the default,
                    // converted with Convert.ToBoolean so that "true" becomes true, and the
                    // recommended flag are copied.
                    case UIFieldTypes.YesNo:
                        loFieldYesNo = new CFieldYesNo();
                        loFieldYesNo.FieldName = poUIFieldInfo.FieldName;
                        loFieldYesNo.Description = poUIFieldInfo.FieldDescription;
                        loFieldYesNo.FieldPosition = poUIFieldInfo.Position;
                        if (poUIFieldInfo.DefaultValue != null)
                        {
                            loFieldYesNo.DefaultValue = Convert.ToBoolean(poUIFieldInfo.DefaultValue);
                        }
                        else
                        {
                            loFieldYesNo.ResetDefaultValue();
                        }
                        loFieldYesNo.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loFieldYesNo.IsSearchable = true;
                        loRetVal = (IField)loFieldYesNo;
                        break;
                    // Single and multiple picklists share one case. The field type only decides
                    // AllowMultiSelect, and the default value and options are applied by
                    // AddPickListField.
                    case UIFieldTypes.PickListSingle:
                    case UIFieldTypes.PickListMultiple:
                        loFieldPickList = new CFieldPicklist();
                        loFieldPickList.FieldName = poUIFieldInfo.FieldName;
                        loFieldPickList.Description = poUIFieldInfo.FieldDescription;
                        loFieldPickList.FieldPosition = poUIFieldInfo.Position;
                        //Set AllowMultiSelect with "True" if its a MultiSelect type else False for SingleSelect type.
                        loFieldPickList.AllowMultiSelect = poUIFieldInfo.FieldType == UIFieldTypes.PickListMultiple;
                        loFieldPickList.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldPickList.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loFieldPickList.IsSearchable = true;
                        loRetVal = (IField)loFieldPickList;
                        break;
                    // A lookup takes its referenced entity from LookupDataSource.EntityItemID, so
                    // LookupDataSource must be set when the type is Lookup. AddLookupField
                    // overwrites this value with its own parameter.
                    case UIFieldTypes.Lookup:
                        loFieldLookup = new CFieldLookup();
                        loFieldLookup.FieldName = poUIFieldInfo.FieldName;
                        loFieldLookup.Description = poUIFieldInfo.FieldDescription;
                        loFieldLookup.FieldPosition = poUIFieldInfo.Position;
                        loFieldLookup.ReferencedEntityTypeCode = poUIFieldInfo.LookupDataSource.EntityItemID;
                        loFieldLookup.IsRequired = poUIFieldInfo.ValueRequired;
                        loFieldLookup.IsRecommended = poUIFieldInfo.ValueRecommended;
                        loFieldLookup.IsSearchable = true;
                        loRetVal = (IField)loFieldLookup;
                        break;
                }
                // The field object is only built here and is not yet saved. The caller must pass
                // it to the entity's SaveAttribute.
                return loRetVal;
            }
            catch (COMException loEx)
            {
                // Because GetNewField is private and returns null on a COM error, each Add method
                // then saves or casts a null field.
                HandleSDKError(loEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Adds a new field of the given type to the given entity type code.
        /// </summary>
        /// <param name="poUIFieldInfo">The UIFieldInfo object intialized with the field details.</param>
        /// <param name="piEntityTypeCode">he entity type code where the new field will be added.</param>
        /// <returns>IField instance if the field creation is success full else return null.</returns>
        public IField AddField(UIFieldInfo poUIFieldInfo, int piEntityTypeCode)
        {
            try
            {
                CEntity loEntity = null;
                int liRetVal = 0;

                // A missing entity returns null before any field object is built.
                loEntity = GetEntityByTypeCode(piEntityTypeCode);
                if (loEntity == null)
                {
                    return null;
                }
                IField won = GetNewField(poUIFieldInfo);
                // SaveAttribute returns an integer, and only a value above zero counts as success.
                // Zero or a negative value returns null and skips the refresh.
                liRetVal = loEntity.SaveAttribute(won);
                if (liRetVal > 0)
                {
                    // The refresh runs only after a successful save, because a new field can
                    // change which entities have required fields.
                    RefreshRequiredFieldEntityList();
                    // The returned object is the same instance that was saved, not one read back
                    // from the schema.
                    return won;
                }
                return null;
            }
            catch (COMException loEx)
            {
                HandleSDKError(loEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Function takes care of adding the default value for pick list field type before adding the field
        /// to the entity in case of 'ValueRequired'
        /// </summary>
        /// <param name="poUIFieldInfo">UIFieldInfo instance with the field properties</param>
        /// <param name="piEntityTypeCode">Parent entity</param>
        /// <returns>IField value for newly added pick list field, Null on error</returns>
        public IField AddPickListField(UIFieldInfo poUIFieldInfo, int piEntityTypeCode)
        {
            try
            {
                CFieldPicklist loPicklistField = null;
                CEntity loEntity = null;
                int liRetVal = 0;

                loEntity = GetEntityByTypeCode(piEntityTypeCode);
                if (loEntity == null)
                {
                    return null;
                }
                // The field is built by the shared factory and then cast to the picklist class.
                // The cast throws InvalidCastException if FieldType is not one of the picklist
                // types, and that exception is not caught here.
                IField won = GetNewField(poUIFieldInfo);
                loPicklistField = (CFieldPicklist)won;
                //To overcome bug in DMS SDK
                if (poUIFieldInfo.DefaultValue != null)
                {
                    // The default is set on the object before it is saved, using its text form,
                    // because GetNewField gives picklist fields no default.
                    loPicklistField.DefaultValue = poUIFieldInfo.DefaultValue.ToString();
                }
                // The picklist options are handled only after the field itself has been saved
                // successfully.
                liRetVal = loEntity.SaveAttribute(won);
                if (liRetVal > 0)
                {
                    loPicklistField = (CFieldPicklist)won;
                    // ManagePickListOptions receives both the UI settings and the saved field, so
                    // the options are built against a field that already exists in the entity.
                    ManagePickListOptions(poUIFieldInfo, loPicklistField);
                }
                // The success check is repeated after the options step, so the refresh and the
                // returned field still depend only on the save result, not on
                // ManagePickListOptions.
                if (liRetVal > 0)
                {
                    RefreshRequiredFieldEntityList();
                    return won;
                }
                return null;
            }
            catch (COMException loEx)
            {
                HandleSDKError(loEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Function takes care of setting the referenced entity data for entity lookup field type before adding the field
        /// to the entity
        /// </summary>
        /// <param name="poUIFieldInfo">UIFieldInfo instance with the field properties</param>
        /// <param name="piEntityTypeCode">Parent entity</param>
        /// <param name="piReferencedEntityTypeCode">Entity type that is referenced by lookup</param>
        /// <returns>IField value for newly added lookup field, Null on error</returns>
        public IField AddLookupField(UIFieldInfo poUIFieldInfo, int piEntityTypeCode, int piReferencedEntityTypeCode)
        {
            try
            {
                CFieldLookup loLookupField = null;
                CEntity loEntity = null;
                int liRetVal = 0;

                loEntity = GetEntityByTypeCode(piEntityTypeCode);
                if (loEntity == null)
                {
                    return null;
                }
                // The field comes from the shared factory, which has already set
                // ReferencedEntityTypeCode from LookupDataSource. The cast throws
                // InvalidCastException if FieldType is not Lookup.
                IField won = GetNewField(poUIFieldInfo);
                loLookupField = (CFieldLookup)won;
                // The explicit parameter replaces the factory's referenced entity, so
                // piReferencedEntityTypeCode is the value that gets saved.
                loLookupField.ReferencedEntityTypeCode = piReferencedEntityTypeCode;
                // As in AddField, a positive SaveAttribute result triggers the refresh and returns
                // the field, and any other result returns null.
                liRetVal = loEntity.SaveAttribute(won);
                if (liRetVal > 0)
                {
                    RefreshRequiredFieldEntityList();
                    return won;
                }
                return null;
            }
            catch (COMException loEx)
            {
                HandleSDKError(loEx, meErrContext);
                return null;
            }
        }
        #endregion
    }
}
