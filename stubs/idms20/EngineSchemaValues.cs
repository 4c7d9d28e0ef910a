// Stand-in engine (idms20): the values of custom entities' fields. A document of a document type
// (CDocType) keeps its values in a row of the type's table keyed by its document ID; an item of a
// stack type (CDataListItem) is a row of the stack type's table. Values are checked against the
// fields (required fields, lengths, limits, pick list options) before they are written.
// Also the links between items (tblEntityLink), the documents related to a stack item
// (tblEntityMap) and the stack items themselves (the data manager).
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;

    #region Values

    /// <summary>The value one field holds on one item, in the form its column keeps.</summary>
    public abstract class EngineFieldValue : IFieldValue
    {
        private readonly EngineField moField;
        protected object moValue;

        protected EngineFieldValue(EngineField poField)
        {
            moField = poField;
        }

        internal EngineField Field { get { return moField; } }

        public string SchemaName { get { return moField.SchemaName; } }
        public DBFieldTypeEnum FieldType { get { return moField.FieldType; } }
        public abstract FieldValueTypeEnum FieldValueType { get; }

        public bool IsNullValue
        {
            get { return moValue == null; }
            set { if (value) moValue = null; }
        }

        public void Reset() { moValue = null; }

        /// <summary>The value as its column holds it (null for none).</summary>
        internal object Column
        {
            get { return moValue; }
            set { moValue = (value == DBNull.Value) ? null : value; }
        }

        protected T As<T>(T pDefault)
        {
            if (moValue == null) return pDefault;
            if (typeof(T) == typeof(DateTime)) return (T)(object)(moValue is DateTime ? (DateTime)moValue : DateTime.Parse(Convert.ToString(moValue), CultureInfo.InvariantCulture));
            return (T)Convert.ChangeType(moValue, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>A value object of the field's kind.</summary>
        internal static EngineFieldValue For(EngineField poField)
        {
            switch (poField.FieldType)
            {
                case DBFieldTypeEnum.igftInteger: return new CIntegerValueClass(poField);
                case DBFieldTypeEnum.igftDouble: return new CDoubleValueClass(poField);
                case DBFieldTypeEnum.igftCurrency: return new CCurrencyValueClass(poField);
                case DBFieldTypeEnum.igftDate: return new CDateValueClass(poField);
                case DBFieldTypeEnum.igftTime: return new CTimeValueClass(poField);
                case DBFieldTypeEnum.igftDateTime: return new CDateTimeValueClass(poField);
                case DBFieldTypeEnum.igftYesNo: return new CYesNoValueClass(poField);
                case DBFieldTypeEnum.igftPicklist: return new CPickListValueClass(poField);
                case DBFieldTypeEnum.igftLookup: return new CLookupValueClass(poField);
                default: return new CStringValueClass(poField);
            }
        }
    }

    public partial class CStringValueClass : EngineFieldValue, CStringValue
    {
        public CStringValueClass() : base(null) { }
        internal CStringValueClass(EngineField poField) : base(poField) { }
        public override FieldValueTypeEnum FieldValueType { get { return FieldValueTypeEnum.String; } }
        public string Value { get { return As<string>(null); } set { moValue = value; } }
    }

    public partial class CIntegerValueClass : EngineFieldValue, CIntegerValue
    {
        public CIntegerValueClass() : base(null) { }
        internal CIntegerValueClass(EngineField poField) : base(poField) { }
        public override FieldValueTypeEnum FieldValueType { get { return FieldValueTypeEnum.BigInteger; } }
        public int Value { get { return As<int>(0); } set { moValue = value; } }
    }

    public partial class CDoubleValueClass : EngineFieldValue, CDoubleValue
    {
        public CDoubleValueClass() : base(null) { }
        internal CDoubleValueClass(EngineField poField) : base(poField) { }
        public override FieldValueTypeEnum FieldValueType { get { return FieldValueTypeEnum.Numeric; } }
        public double Value { get { return As<double>(0); } set { moValue = value; } }
    }

    public partial class CCurrencyValueClass : EngineFieldValue, CCurrencyValue
    {
        public CCurrencyValueClass() : base(null) { }
        internal CCurrencyValueClass(EngineField poField) : base(poField) { }
        public override FieldValueTypeEnum FieldValueType { get { return FieldValueTypeEnum.Decimal; } }
        public decimal Value { get { return As<decimal>(0); } set { moValue = (double)value; } }
    }

    public partial class CDateValueClass : EngineFieldValue, CDateValue
    {
        public CDateValueClass() : base(null) { }
        internal CDateValueClass(EngineField poField) : base(poField) { }
        public override FieldValueTypeEnum FieldValueType { get { return FieldValueTypeEnum.Date; } }
        public DateTime Value { get { return As<DateTime>(DateTime.MinValue); } set { moValue = value.Date; } }
    }

    public partial class CTimeValueClass : EngineFieldValue, CTimeValue
    {
        public CTimeValueClass() : base(null) { }
        internal CTimeValueClass(EngineField poField) : base(poField) { }
        public override FieldValueTypeEnum FieldValueType { get { return FieldValueTypeEnum.Time; } }
        public DateTime Value { get { return As<DateTime>(DateTime.MinValue); } set { moValue = value; } }
    }

    public partial class CDateTimeValueClass : EngineFieldValue, CDateTimeValue
    {
        public CDateTimeValueClass() : base(null) { }
        internal CDateTimeValueClass(EngineField poField) : base(poField) { }
        public override FieldValueTypeEnum FieldValueType { get { return FieldValueTypeEnum.DateTime; } }
        public DateTime Value { get { return As<DateTime>(DateTime.MinValue); } set { moValue = value; } }
    }

    public partial class CYesNoValueClass : EngineFieldValue, CYesNoValue
    {
        public CYesNoValueClass() : base(null) { }
        internal CYesNoValueClass(EngineField poField) : base(poField) { }
        public override FieldValueTypeEnum FieldValueType { get { return FieldValueTypeEnum.YesNo; } }
        public bool Value { get { return As<long>(0) != 0; } set { moValue = value ? 1 : 0; } }
    }

    /// <summary>
    /// A pick list value: an option's label, as the indexing controls give and read it, or its value (several
    /// joined by ',' for a multi-select list).
    /// </summary>
    public partial class CPickListValueClass : EngineFieldValue, CPickListValue
    {
        public CPickListValueClass() : base(null) { }
        internal CPickListValueClass(EngineField poField) : base(poField) { }
        public override FieldValueTypeEnum FieldValueType { get { return FieldValueTypeEnum.Picklist; } }
        public string Value { get { return As<string>(null); } set { moValue = value; } }
    }

    /// <summary>A lookup value: the ID of the item of the referenced entity; it gives the item with its name, as the lists show it.</summary>
    public partial class CLookupValueClass : EngineFieldValue, CLookupValue
    {
        public CLookupValueClass() : base(null) { }
        internal CLookupValueClass(EngineField poField) : base(poField) { }
        public override FieldValueTypeEnum FieldValueType { get { return FieldValueTypeEnum.Lookup; } }

        public CEntityProxy Value
        {
            get
            {
                if (moValue == null) return null;
                CEntityProxyClass o = new CEntityProxyClass();
                o.EntityTypeCode = ((CFieldLookupClass)Field).ReferencedEntityTypeCode;
                o.EntityID = Convert.ToInt32(moValue);
                o.EntityIDName = EngineValues.ItemName(Field.Database, o.EntityTypeCode, o.EntityID);
                return o;
            }
            set { moValue = (value == null) ? (object)null : value.EntityID; }
        }
    }

    /// <summary>The values of an item, by schema name.</summary>
    public partial class CFieldValueListClass : EngineCollection<IFieldValue>, CFieldValueList
    {
        protected override int IndexOfKey(string psKey)
        {
            return moItems.FindIndex(o => String.Compare(o.SchemaName, psKey, true) == 0);
        }

        /// <summary>A value by index or schema name, as Item gives it.</summary>
        public _IFieldValue this[object pvIndex]
        {
            get { return Item(pvIndex); }
        }

        public void AddColumn(_IFieldValue poItem, string psKey)
        {
            IFieldValue o = poItem as IFieldValue;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a value of this engine.");
            Add(o);
        }
    }

    /// <summary>Reading, checking and writing the values of a custom entity's items.</summary>
    internal static class EngineValues
    {
        /// <summary>The custom entity of a type code in a database.</summary>
        internal static CEntityClass Entity(EngineDatabase poDB, int piEntityTypeCode)
        {
            DataRow r = EngineSchema.CustomEntity(poDB, piEntityTypeCode);
            if (r == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "There is no custom entity of type code " + piEntityTypeCode + ".");
            return new CEntityClass(poDB, r);
        }

        private static IEnumerable<EngineField> CustomFields(CEntityClass poEntity)
        {
            CFieldList oFields = poEntity.Attributes;
            for (int i = 0; i < oFields.Count; i++)
            {
                EngineField f = (EngineField)oFields.Item(i);
                if (f.IsCustomField) yield return f;
            }
        }

        /// <summary>The values of a new item: each field's default.</summary>
        internal static CFieldValueListClass New(CEntityClass poEntity)
        {
            CFieldValueListClass oList = new CFieldValueListClass();
            foreach (EngineField f in CustomFields(poEntity))
            {
                EngineFieldValue v = EngineFieldValue.For(f);
                v.Column = f.DefaultFor();
                oList.Add(v);
            }
            return oList;
        }

        /// <summary>The values of a row of the entity's table.</summary>
        internal static CFieldValueListClass Read(CEntityClass poEntity, DataRow r)
        {
            CFieldValueListClass oList = new CFieldValueListClass();
            foreach (EngineField f in CustomFields(poEntity))
            {
                EngineFieldValue v = EngineFieldValue.For(f);
                if (r != null && r.Table.Columns.Contains(f.SchemaName)) v.Column = r[f.SchemaName];
                oList.Add(v);
            }
            return oList;
        }

        /// <summary>Checks the values against their fields: required values, lengths, limits and options.</summary>
        internal static void Check(EngineDatabase poDB, CEntityClass poEntity, CFieldValueListClass poValues, int piItemID)
        {
            foreach (IFieldValue o in poValues)
            {
                EngineFieldValue v = (EngineFieldValue)o;
                EngineField f = v.Field;
                bool bEmpty = v.Column == null || (v.Column is string && ((string)v.Column).Length == 0);
                if (bEmpty)
                {
                    if (f.IsRequired && !IsAutoGenerated(f)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A value is required for the field '" + f.FieldName + "'.");
                    continue;
                }
                CFieldSmallTextClass oText = f as CFieldSmallTextClass;
                if (oText != null && oText.MaxLengthSet && ((string)v.Column).Length > oText.MaxLength)
                    throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The value of the field '" + f.FieldName + "' is longer than " + oText.MaxLength + " characters.");
                CFieldIntegerClass oInteger = f as CFieldIntegerClass;
                if (oInteger != null && ((oInteger.MinValueSet && Convert.ToInt64(v.Column) < oInteger.MinValue) || (oInteger.MaxValueSet && Convert.ToInt64(v.Column) > oInteger.MaxValue)))
                    throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The value of the field '" + f.FieldName + "' is out of its range.");
                CFieldPicklistClass oPick = f as CFieldPicklistClass;
                if (oPick != null)
                {
                    foreach (string s in Convert.ToString(v.Column, CultureInfo.InvariantCulture).Split(','))
                    {
                        if (poDB.Scalar("SELECT ListDataID FROM tblListData WHERE FieldID = @p0 AND (ListValue = @p1 OR ListLabel = @p1)", f.FieldID, s.Trim()) == null)
                            throw EngineDatabase.Error(EngineDatabase.E_INVALID, "'" + s + "' is not an option of the field '" + f.FieldName + "'.");
                    }
                }
                if (f.IsUnique && poDB.Scalar("SELECT 1 FROM " + poEntity.SchemaName + " WHERE " + f.SchemaName + " = @p0 AND " + poEntity.KeyColumn + " <> @p1", v.Column, piItemID) != null)
                    throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The value of the field '" + f.FieldName + "' is already used.");
            }
        }

        private static bool IsAutoGenerated(EngineField f)
        {
            return (f is CFieldSmallTextClass && ((CFieldSmallTextClass)f).AutoGenerate) || (f is CFieldIntegerClass && ((CFieldIntegerClass)f).AutoGenerate);
        }

        /// <summary>Gives empty auto-generated fields of a new item their next value.</summary>
        private static void Generate(EngineDatabase poDB, CFieldValueListClass poValues)
        {
            foreach (IFieldValue o in poValues)
            {
                EngineFieldValue v = (EngineFieldValue)o;
                if (v.Column != null || !IsAutoGenerated(v.Field)) continue;
                CFieldIntegerClass oInteger = v.Field as CFieldIntegerClass;
                CFieldSmallTextClass oText = v.Field as CFieldSmallTextClass;
                int iStep = (oInteger != null) ? oInteger.AutoGenerateIncrementBy : oText.AutoGenerateIncrementBy;
                if (iStep == 0) iStep = 1;
                int iStart = (oInteger != null) ? oInteger.AutoGenerateStartValue : ParseStart(oText.AutoGenerateStartValue);
                object oLast = poDB.Scalar("SELECT Properties FROM tblFieldList WHERE FieldID = @p0", v.Field.FieldID);
                int iNext = iStart;
                foreach (string sLine in Convert.ToString(oLast).Split('\n'))
                {
                    if (sLine.StartsWith("LastAutoGenerateValue=", StringComparison.Ordinal)) iNext = Int32.Parse(sLine.Substring(22), CultureInfo.InvariantCulture) + iStep;
                }
                v.Column = (oInteger != null) ? (object)iNext : new CValueGeneratorClass().GenerateValue(oText.AutoGenerateEditMask, iNext, string.Empty);
                string sProps = Convert.ToString(oLast);
                int iAt = sProps.IndexOf("LastAutoGenerateValue=", StringComparison.Ordinal);
                if (iAt >= 0) sProps = sProps.Substring(0, iAt) + sProps.Substring(sProps.IndexOf('\n', iAt) + 1);
                poDB.Exec("UPDATE tblFieldList SET Properties = @p0 WHERE FieldID = @p1", sProps + "LastAutoGenerateValue=" + iNext.ToString(CultureInfo.InvariantCulture) + "\n", v.Field.FieldID);
            }
        }

        private static int ParseStart(string s)
        {
            int i;
            return Int32.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : 1;
        }

        /// <summary>Writes the values of an item: a new row (ID 0: a stack item gets its ID) or the item's row.</summary>
        internal static int Write(EngineDatabase poDB, CEntityClass poEntity, CFieldValueListClass poValues, int piItemID, int piUserID)
        {
            bool bNew = piItemID == 0 || poDB.Scalar("SELECT 1 FROM " + poEntity.SchemaName + " WHERE " + poEntity.KeyColumn + " = @p0", piItemID) == null;
            if (bNew) Generate(poDB, poValues);
            Check(poDB, poEntity, poValues, piItemID);

            List<string> oColumns = new List<string>();
            List<object> oArgs = new List<object>();
            foreach (IFieldValue o in poValues)
            {
                oColumns.Add(o.SchemaName);
                oArgs.Add(((EngineFieldValue)o).Column);
            }
            bool bDocType = poEntity.KeyColumn == EngineSchema.DOCUMENT_KEY;
            DateTime dNow = DateTime.Now;
            if (!bDocType)
            {
                oColumns.Add("RecModifiedByUserID");
                oArgs.Add(piUserID);
                oColumns.Add("ModifiedDate");
                oArgs.Add(dNow);
            }
            if (bNew)
            {
                if (bDocType || piItemID != 0)
                {
                    oColumns.Add(poEntity.KeyColumn);
                    oArgs.Add(piItemID);
                }
                if (!bDocType)
                {
                    oColumns.Add("OwnerID"); oArgs.Add(piUserID);
                    oColumns.Add("CreatorID"); oArgs.Add(piUserID);
                    oColumns.Add("CreatedDate"); oArgs.Add(dNow);
                }
                List<string> p = new List<string>();
                for (int i = 0; i < oArgs.Count; i++) p.Add("@p" + i);
                int iID = poDB.Insert("INSERT INTO " + poEntity.SchemaName + " (" + String.Join(", ", oColumns.ToArray()) + ") VALUES (" + String.Join(", ", p.ToArray()) + ")", oArgs.ToArray());
                return bDocType ? piItemID : iID;
            }
            if (oColumns.Count > 0)
            {
                List<string> p = new List<string>();
                for (int i = 0; i < oColumns.Count; i++) p.Add(oColumns[i] + " = @p" + i);
                oArgs.Add(piItemID);
                poDB.Exec("UPDATE " + poEntity.SchemaName + " SET " + String.Join(", ", p.ToArray()) + " WHERE " + poEntity.KeyColumn + " = @p" + (oArgs.Count - 1), oArgs.ToArray());
            }
            return piItemID;
        }

        /// <summary>The name of a stack item (its ID when it has none, or is gone), as the item gives it.</summary>
        internal static string ItemName(EngineDatabase poDB, int piEntityTypeCode, int piItemID)
        {
            CEntityClass oEntity = Entity(poDB, piEntityTypeCode);
            DataTable t = poDB.Query("SELECT * FROM " + oEntity.SchemaName + " WHERE " + EngineSchema.ITEM_KEY + " = @p0", piItemID);
            return (t.Rows.Count == 0) ? piItemID.ToString() : new CDataListItemClass(null, oEntity, t.Rows[0]).EntityIDName;
        }

        /// <summary>The item of a custom entity (a stack item, or a typed document) as an entity.</summary>
        internal static _IEntity LoadItem(CDBClass poDB, int piEntityTypeCode, int piItemID)
        {
            CEntityClass oEntity = Entity(poDB.Database, piEntityTypeCode);
            if (oEntity.EntityType == EntityTypeEnum.esdkDocTypeID) return EngineDocuments.Load(poDB, piItemID);
            return CDataListItemClass.Load(poDB, oEntity, piItemID);
        }
    }

    #endregion

    #region Typed documents

    /// <summary>A document of a document type: the document and its values.</summary>
    public partial class CDocTypeClass : CDocumentClass, CDocType, IDocument, _IDocument, IObjectContext
    {
        private readonly int miTypeCode;
        private readonly string msTypeName;
        private CFieldValueListClass moColumns;

        public CDocTypeClass()
        {
        }

        /// <summary>A new document of a type (plain document for type code 2).</summary>
        internal CDocTypeClass(CDBClass poDB, int piTypeCode)
        {
            miTypeCode = piTypeCode;
            msTypeName = "Document";
            if (piTypeCode != (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY)
            {
                CEntityClass oEntity = EngineValues.Entity(poDB.Database, piTypeCode);
                if (oEntity.EntityType != EntityTypeEnum.esdkDocTypeID) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "'" + oEntity.Name + "' is not a document type.");
                msTypeName = oEntity.Name;
                moColumns = EngineValues.New(oEntity);
            }
            else moColumns = new CFieldValueListClass();
        }

        /// <summary>A stored document given a type: its values if it has that type already, the type's defaults otherwise.</summary>
        internal CDocTypeClass(CDBClass poDB, DataRow r, int piTypeCode)
            : base(poDB, r)
        {
            miTypeCode = piTypeCode;
            msTypeName = "Document";
            moColumns = new CFieldValueListClass();
            if (piTypeCode == (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY) return;
            CEntityClass oEntity = EngineValues.Entity(poDB.Database, piTypeCode);
            if (oEntity.EntityType != EntityTypeEnum.esdkDocTypeID) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "'" + oEntity.Name + "' is not a document type.");
            msTypeName = oEntity.Name;
            DataTable t = poDB.Database.Query("SELECT * FROM " + oEntity.SchemaName + " WHERE " + EngineSchema.DOCUMENT_KEY + " = @p0", OID);
            moColumns = (t.Rows.Count == 0) ? EngineValues.New(oEntity) : EngineValues.Read(oEntity, t.Rows[0]);
        }

        /// <summary>The document of a row of tblDocument: typed when its type is a document type.</summary>
        internal static CDocumentClass Of(CDBClass poDB, DataRow r)
        {
            int iType = r.Table.Columns.Contains("DocTypeCode") ? EngineDatabase.Int(r, "DocTypeCode") : 0;
            if (iType < EngineSchema.FIRST_CUSTOM_TYPE_CODE || EngineSchema.CustomEntity(poDB.Database, iType) == null) return new CDocumentClass(poDB, r);
            return new CDocTypeClass(poDB, r, iType);
        }

        /// <summary>Checks a typed document's values before its document is saved.</summary>
        internal static void Validate(CDBClass poDB, CDocumentClass poDocument)
        {
            CDocTypeClass o = poDocument as CDocTypeClass;
            if (o == null || o.miTypeCode < EngineSchema.FIRST_CUSTOM_TYPE_CODE) return;
            EngineValues.Check(poDB.Database, EngineValues.Entity(poDB.Database, o.miTypeCode), o.moColumns, o.OID);
        }

        /// <summary>
        /// After a document is saved: a typed document's values and type are written (its row of
        /// another type removed); a document taken out of its stack item loses its related links.
        /// </summary>
        internal static void Saved(CDBClass poDB, CDocumentClass poDocument, int piDocumentID)
        {
            EngineDatabase oDB = poDB.Database;
            EngineSchema.Ensure(oDB);
            if (poDocument.DataEntity == null) oDB.Exec("DELETE FROM tblEntityMap WHERE DocumentID = @p0", piDocumentID);

            CDocTypeClass o = poDocument as CDocTypeClass;
            if (o == null || o.miTypeCode == 0) return;
            int iOld = Convert.ToInt32(oDB.Scalar("SELECT COALESCE(DocTypeCode, 2) FROM tblDocument WHERE DocumentID = @p0", piDocumentID) ?? 2);
            if (iOld != o.miTypeCode)
            {
                DataRow rOld = EngineSchema.CustomEntity(oDB, iOld);
                if (rOld != null) oDB.Exec("DELETE FROM " + EngineDatabase.Str(rOld, "EntitySchemaName") + " WHERE " + EngineSchema.DOCUMENT_KEY + " = @p0", piDocumentID);
            }
            if (o.miTypeCode >= EngineSchema.FIRST_CUSTOM_TYPE_CODE)
                EngineValues.Write(oDB, EngineValues.Entity(oDB, o.miTypeCode), o.moColumns, piDocumentID, poDB.UserID);
            oDB.Exec("UPDATE tblDocument SET DocTypeCode = @p0 WHERE DocumentID = @p1", o.miTypeCode, piDocumentID);
        }

        /// <summary>Before a document is deleted: its values, links and relations to stack items go.</summary>
        internal static void Deleting(CDBClass poDB, int piDocumentID)
        {
            EngineDatabase oDB = poDB.Database;
            EngineSchema.Ensure(oDB);
            DataRow rType = EngineSchema.CustomEntity(oDB, Convert.ToInt32(oDB.Scalar("SELECT COALESCE(DocTypeCode, 2) FROM tblDocument WHERE DocumentID = @p0", piDocumentID) ?? 2));
            if (rType != null) oDB.Exec("DELETE FROM " + EngineDatabase.Str(rType, "EntitySchemaName") + " WHERE " + EngineSchema.DOCUMENT_KEY + " = @p0", piDocumentID);
            int iDocument = (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY;
            oDB.Exec("DELETE FROM tblEntityLink WHERE (FromEntityTypeCode = @p0 AND FromEntityID = @p1) OR (ToEntityTypeCode = @p0 AND ToEntityID = @p1)", iDocument, piDocumentID);
            oDB.Exec("DELETE FROM tblEntityMap WHERE DocumentID = @p0", piDocumentID);
        }

        public CFieldValueList Columns { get { return moColumns; } }

        public new CEnumValue DocumentTypeCode { get { return new CEnumValueClass(miTypeCode, msTypeName); } }

        /// <summary>Makes it a new document of the type, its values at the type's defaults (one item is reused for many).</summary>
        public void Reset()
        {
            MakeNew();
            foreach (IFieldValue o in moColumns)
            {
                EngineFieldValue v = (EngineFieldValue)o;
                v.Column = v.Field.DefaultFor();
            }
        }
    }

    public partial class CDocumentManagerClass
    {
        /// <summary>A new document of a document type, its values at their defaults.</summary>
        public CDocType CreateTypedDocument(int plEntityTypeCode)
        {
            return new CDocTypeClass(Open, plEntityTypeCode);
        }

        /// <summary>The stored document as a document of the type (saved by SaveDocument).</summary>
        public CDocType SetDocType(_IDocument poDocument, int plEntityTypeCode)
        {
            DataTable t = Open.Database.Query("SELECT * FROM tblDocument WHERE DocumentID = @p0", poDocument.OID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The document does not exist.");
            return new CDocTypeClass(Open, t.Rows[0], plEntityTypeCode);
        }

        /// <summary>A stored document of a document type with its values.</summary>
        public CDocType RetriveTypedDocument(int plDocTypeCode, int plDocumentID)
        {
            DataTable t = Open.Database.Query("SELECT * FROM tblDocument WHERE DocumentID = @p0 AND DocTypeCode = @p1", plDocumentID, plDocTypeCode);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "There is no document " + plDocumentID + " of that type.");
            return new CDocTypeClass(Open, t.Rows[0], plDocTypeCode);
        }

        /// <summary>Links two documents; gives the link's ID.</summary>
        public int SaveDocumentLink(CEntityLink poEntityLink)
        {
            return EngineLinks.Save(Open.Database, poEntityLink);
        }

        public bool RemoveDocumentLink(_IEntity poEntityLink)
        {
            return EngineLinks.Remove(Open.Database, poEntityLink.EntityID);
        }

        public CEntityLinkList LinkedTo(_IEntity poDataListItem) { return EngineLinks.List(Open, poDataListItem, true); }

        public CEntityLinkList LinkedFrom(_IEntity poDataListItem) { return EngineLinks.List(Open, poDataListItem, false); }

        /// <summary>The documents related to stack items (tblEntityMap) that match the query.</summary>
        public CRelatedDocumentList BulkRetriveRelatedDocumentLink(dmsHelper.IQuery poQuery)
        {
            EngineDatabase oDB = Open.Database;
            EngineSchema.Ensure(oDB);
            List<object> oArgs = new List<object>();
            CRelatedDocumentListClass oList = new CRelatedDocumentListClass();
            foreach (DataRow r in oDB.Query("SELECT * FROM tblEntityMap" + EngineQuery.Where(oDB, "tblEntityMap", poQuery, oArgs) + EngineQuery.OrderBy(oDB, "tblEntityMap", poQuery, "EntityMapID") + EngineQuery.Limit(poQuery), oArgs.ToArray()).Rows)
                oList.Add(new CRelatedDocumentClass(r));
            return oList;
        }

        public CRelatedDocument RetriveRelatedDocumentLink(int plRElatedDocumentID)
        {
            EngineDatabase oDB = Open.Database;
            EngineSchema.Ensure(oDB);
            DataTable t = oDB.Query("SELECT * FROM tblEntityMap WHERE EntityMapID = @p0", plRElatedDocumentID);
            return (t.Rows.Count == 0) ? null : new CRelatedDocumentClass(t.Rows[0]);
        }
    }

    #endregion

    #region Links and related documents

    internal static class EngineLinks
    {
        internal static int Save(EngineDatabase poDB, CEntityLink poLink)
        {
            EngineSchema.Ensure(poDB);
            if (poLink.LinkFrom == null || poLink.LinkTo == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A link needs the items it links.");
            if (poLink.LinkFrom.EntityTypeCode == poLink.LinkTo.EntityTypeCode && poLink.LinkFrom.EntityID == poLink.LinkTo.EntityID)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "An item cannot be linked to itself.");
            object o = poDB.Scalar("SELECT EntityLinkID FROM tblEntityLink WHERE FromEntityTypeCode = @p0 AND FromEntityID = @p1 AND ToEntityTypeCode = @p2 AND ToEntityID = @p3",
                poLink.LinkFrom.EntityTypeCode, poLink.LinkFrom.EntityID, poLink.LinkTo.EntityTypeCode, poLink.LinkTo.EntityID);
            // The link the other way is the same link: the links list shows both ways, a typed document's end under its type's code.
            if (o == null) o = poDB.Scalar("SELECT EntityLinkID FROM tblEntityLink WHERE FromEntityTypeCode = @p0 AND FromEntityID = @p1 AND ToEntityTypeCode = @p2 AND ToEntityID = @p3",
                poLink.LinkTo.EntityTypeCode, poLink.LinkTo.EntityID, poLink.LinkFrom.EntityTypeCode, poLink.LinkFrom.EntityID);
            if (o != null) return Convert.ToInt32(o);
            return poDB.Insert("INSERT INTO tblEntityLink (FromEntityTypeCode, FromEntityID, ToEntityTypeCode, ToEntityID, CreatedDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
                poLink.LinkFrom.EntityTypeCode, poLink.LinkFrom.EntityID, poLink.LinkTo.EntityTypeCode, poLink.LinkTo.EntityID, DateTime.Now);
        }

        internal static bool Remove(EngineDatabase poDB, int piLinkID)
        {
            return poDB.Exec("DELETE FROM tblEntityLink WHERE EntityLinkID = @p0", piLinkID) > 0;
        }

        /// <summary>
        /// The links from (or to) an item: LinkedTo gives the links from it (the items it is linked to are their
        /// LinkTo), LinkedFrom the links to it (their LinkFrom), as the links list reads them; both ends carry
        /// their items' names, which the list shows, and a typed document's end its type's code and name.
        /// </summary>
        internal static CEntityLinkList List(CDBClass poDB, _IEntity poItem, bool pbFrom)
        {
            EngineSchema.Ensure(poDB.Database);
            string sSide = pbFrom ? "From" : "To";
            CEntityLinkListClass oList = new CEntityLinkListClass();
            foreach (DataRow r in poDB.Database.Query("SELECT * FROM tblEntityLink WHERE " + sSide + "EntityTypeCode = @p0 AND " + sSide + "EntityID = @p1 ORDER BY EntityLinkID", Code(poItem.EntityTypeCode), poItem.EntityID).Rows)
            {
                CEntityLinkClass oLink = new CEntityLinkClass(r);
                Load((CEntityProxyClass)oLink.LinkFrom, poDB);
                Load((CEntityProxyClass)oLink.LinkTo, poDB);
                oList.Add(oLink);
            }
            return oList;
        }

        private static void Load(CEntityProxyClass poEnd, CDBClass poDB)
        {
            CDocTypeClass o = poEnd.GetEntity(poDB) as CDocTypeClass;
            if (o == null) return;
            poEnd.EntityTypeCode = o.DocumentTypeCode.Value;
            poEnd.EntityTypeCodeName = o.DocumentTypeCode.Label;
        }

        /// <summary>
        /// The code a link keeps an item's end under: a document is one item whatever its type's code (2, or a
        /// document type's from 2000), kept under the document's.
        /// </summary>
        internal static int Code(int piTypeCode)
        {
            return (piTypeCode >= EngineSchema.FIRST_DOCUMENT_TYPE_CODE) ? (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY : piTypeCode;
        }

        internal static CEntityProxyClass Proxy(int piTypeCode, int piID)
        {
            CEntityProxyClass o = new CEntityProxyClass();
            o.EntityTypeCode = piTypeCode;
            o.EntityID = piID;
            return o;
        }
    }

    public partial class CEntityLinkClass : CEntityLink, IEntity
    {
        private int miOID;
        private IEntity moFrom;
        private IEntity moTo;

        public CEntityLinkClass()
        {
        }

        internal CEntityLinkClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "EntityLinkID");
            moFrom = EngineLinks.Proxy(EngineDatabase.Int(r, "FromEntityTypeCode"), EngineDatabase.Int(r, "FromEntityID"));
            moTo = EngineLinks.Proxy(EngineDatabase.Int(r, "ToEntityTypeCode"), EngineDatabase.Int(r, "ToEntityID"));
        }

        public void SetLinkFromEntity(_IEntity poLinkFrom) { moFrom = EngineLinks.Proxy(EngineLinks.Code(poLinkFrom.EntityTypeCode), poLinkFrom.EntityID); }
        public void SetLinkToEntity(_IEntity poLinkTo) { moTo = EngineLinks.Proxy(EngineLinks.Code(poLinkTo.EntityTypeCode), poLinkTo.EntityID); }
        public IEntity LinkFrom { get { return moFrom; } }
        public IEntity LinkTo { get { return moTo; } }
        public int OID { get { return miOID; } }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return miOID.ToString(); } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.ENTITYLINKENTITY; } }
        public string EntityTypeName { get { return "Link"; } }
    }

    public partial class CEntityLinkListClass : EngineList<CEntityLink>, CEntityLinkList
    {
    }

    /// <summary>A document related to a stack item (a row of tblEntityMap).</summary>
    public partial class CRelatedDocumentClass : CRelatedDocument, IEntity
    {
        private int miOID;
        private _IEntity moItem;
        private _IEntity moDocument;

        public CRelatedDocumentClass()
        {
        }

        internal CRelatedDocumentClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "EntityMapID");
            moItem = EngineLinks.Proxy(EngineDatabase.Int(r, "ParentDataEntityTypeCode"), EngineDatabase.Int(r, "ParentDataEntityObjectID"));
            moDocument = EngineLinks.Proxy(EngineDatabase.Int(r, "DocumentEntityTypeCode"), EngineDatabase.Int(r, "DocumentID"));
        }

        internal _IEntity DataListItem { get { return moItem; } }

        public void SetDataListItem(_IEntity poDataListItem) { moItem = EngineLinks.Proxy(poDataListItem.EntityTypeCode, poDataListItem.EntityID); }
        public void SetRelatedDocument(_IEntity poDocument) { moDocument = EngineLinks.Proxy(poDocument.EntityTypeCode, poDocument.EntityID); }
        public _IEntity RelatedDocument { get { return moDocument; } }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return miOID.ToString(); } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.DataListItemLink; } }
        public string EntityTypeName { get { return "Related Document"; } }
    }

    public partial class CRelatedDocumentListClass : EngineList<CRelatedDocument>, CRelatedDocumentList
    {
    }

    #endregion

    #region Stacks

    /// <summary>An item of a stack type: a row of the type's table.</summary>
    public partial class CDataListItemClass : CDataListItem, dmsHelper.IPersist, IEntity, IObjectContext
    {
        private CDBClass moDB;
        private CEntityClass moEntity;
        private int miOID;
        private int miOwnerID;
        private int miCreatorID;
        private int miModifiedByID;
        private DateTime mdCreated;
        private DateTime mdModified;
        private CFieldValueListClass moColumns;

        public CDataListItemClass()
        {
        }

        internal CDataListItemClass(CDBClass poDB, CEntityClass poEntity, DataRow r)
        {
            moDB = poDB;
            moEntity = poEntity;
            if (r == null)
            {
                moColumns = EngineValues.New(poEntity);
                return;
            }
            miOID = EngineDatabase.Int(r, EngineSchema.ITEM_KEY);
            miOwnerID = EngineDatabase.Int(r, "OwnerID");
            miCreatorID = EngineDatabase.Int(r, "CreatorID");
            miModifiedByID = EngineDatabase.Int(r, "RecModifiedByUserID");
            mdCreated = EngineDatabase.Date(r, "CreatedDate");
            mdModified = EngineDatabase.Date(r, "ModifiedDate");
            moColumns = EngineValues.Read(poEntity, r);
        }

        internal static CDataListItemClass Load(CDBClass poDB, CEntityClass poEntity, int piItemID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM " + poEntity.SchemaName + " WHERE " + EngineSchema.ITEM_KEY + " = @p0", piItemID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The " + poEntity.Name + " item does not exist.");
            return new CDataListItemClass(poDB, poEntity, t.Rows[0]);
        }

        internal int Save()
        {
            miOID = EngineValues.Write(moDB.Database, moEntity, moColumns, miOID, moDB.UserID);
            CDataListItemClass o = Load(moDB, moEntity, miOID);
            mdCreated = o.mdCreated;
            mdModified = o.mdModified;
            miOwnerID = o.miOwnerID;
            miCreatorID = o.miCreatorID;
            miModifiedByID = o.miModifiedByID;
            return miOID;
        }

        public CFieldValueList Columns { get { return moColumns; } }
        public int OID { get { return miOID; } }
        public DateTime CreatedDate { get { return mdCreated; } }
        public DateTime ModifiedDate { get { return mdModified; } }
        public _ISecurityPrincipal Owner { get { return EngineDocuments.User(moDB, miOwnerID) as _ISecurityPrincipal; } }
        public _ISecurityPrincipal Creator { get { return EngineDocuments.User(moDB, miCreatorID) as _ISecurityPrincipal; } }
        public _ISecurityPrincipal ModifiedBy { get { return EngineDocuments.User(moDB, miModifiedByID) as _ISecurityPrincipal; } }

        /// <summary>Makes it a new item of the type, its values at their defaults (one item is reused for many).</summary>
        public void Reset()
        {
            miOID = miOwnerID = miCreatorID = miModifiedByID = 0;
            foreach (IFieldValue o in moColumns)
            {
                EngineFieldValue v = (EngineFieldValue)o;
                v.Column = v.Field.DefaultFor();
            }
        }

        public int EntityID { get { return miOID; } }
        public int EntityTypeCode { get { return moEntity.EntityTypeCode; } }
        public string EntityTypeName { get { return moEntity.Name; } }

        /// <summary>The value of the item's primary name field, or its ID.</summary>
        public string EntityIDName
        {
            get
            {
                foreach (IFieldValue o in moColumns)
                {
                    EngineFieldValue v = (EngineFieldValue)o;
                    if (v.Field.IsPrimaryNameKey && v.Column != null) return Convert.ToString(v.Column, CultureInfo.InvariantCulture);
                }
                return miOID.ToString();
            }
        }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CDataListClass : EngineList<CDataListItem>, CDataList
    {
        protected override int IndexOfKey(string psKey)
        {
            return moItems.FindIndex(o => o.OID.ToString() == psKey);
        }
    }

    /// <summary>Stack items, their links to each other and the documents related to them.</summary>
    public partial class CDataManagerClass : CDataManager
    {
        public event __CDataManager_CompletedEventHandler Completed;

        public CDB DB { get; set; }

        private CDBClass Open
        {
            get
            {
                CDBClass o = DB as CDBClass;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No database is open.");
                EngineSchema.Ensure(o.Database);
                return o;
            }
        }

        private CEntityClass StackType(int piEntityTypeCode)
        {
            CEntityClass o = EngineValues.Entity(Open.Database, piEntityTypeCode);
            if (o.EntityType == EntityTypeEnum.esdkDocTypeID) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "'" + o.Name + "' is a document type, not a stack type.");
            return o;
        }

        public CDataListItem CreateDataListItem(int plDataTypeCode)
        {
            return new CDataListItemClass(Open, StackType(plDataTypeCode), null);
        }

        public CDataListItem RetriveDataListItem(int plEntityTypeCode, int plDataListItemID)
        {
            return CDataListItemClass.Load(Open, StackType(plEntityTypeCode), plDataListItemID);
        }

        /// <summary>Adds a new item or saves a read one; gives its ID.</summary>
        public int SaveDataListItem(CDataListItem poDataListItem)
        {
            CDataListItemClass o = poDataListItem as CDataListItemClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a stack item of this engine.");
            return o.Save();
        }

        /// <summary>The items of the stack type the query's EntityName names that match it.</summary>
        public CDataList BulkRetriveDataListItem(dmsHelper.IQuery poQuery)
        {
            CDBClass oDB = Open;
            CQuery oQuery = poQuery as CQuery;
            DataRow rEntity = (oQuery == null) ? null : EngineSchema.CustomEntity(oDB.Database, oQuery.EntityName);
            if (rEntity == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Unknown stack type '" + (oQuery == null ? null : oQuery.EntityName) + "'.");
            CEntityClass oEntity = StackType(EngineDatabase.Int(rEntity, "EntityTypeCode"));
            List<object> oArgs = new List<object>();
            CDataListClass oList = new CDataListClass();
            string sSql = "SELECT * FROM " + oEntity.SchemaName + EngineQuery.Where(oDB.Database, oEntity.SchemaName, poQuery, oArgs) + EngineQuery.OrderBy(oDB.Database, oEntity.SchemaName, poQuery, EngineSchema.ITEM_KEY) + EngineQuery.Limit(poQuery);
            foreach (DataRow r in oDB.Database.Query(sSql, oArgs.ToArray()).Rows) oList.Add(new CDataListItemClass(oDB, oEntity, r));
            return oList;
        }

        /// <summary>Deletes an item with its links; its documents are no longer related to it.</summary>
        public bool DeleteDataListItem(_IEntity poDataListItem, string psReason)
        {
            CDBClass oDB = Open;
            CEntityClass oEntity = StackType(poDataListItem.EntityTypeCode);
            EngineDatabase d = oDB.Database;
            d.Exec("DELETE FROM tblEntityLink WHERE (FromEntityTypeCode = @p0 AND FromEntityID = @p1) OR (ToEntityTypeCode = @p0 AND ToEntityID = @p1)", oEntity.EntityTypeCode, poDataListItem.EntityID);
            d.Exec("DELETE FROM tblEntityMap WHERE ParentDataEntityTypeCode = @p0 AND ParentDataEntityObjectID = @p1", oEntity.EntityTypeCode, poDataListItem.EntityID);
            d.Exec("UPDATE tblDocument SET DataEntityTypeCode = NULL, DataEntityID = NULL, DataEntityIDName = NULL WHERE DataEntityTypeCode = @p0 AND DataEntityID = @p1", oEntity.EntityTypeCode, poDataListItem.EntityID);
            return d.Exec("DELETE FROM " + oEntity.SchemaName + " WHERE " + EngineSchema.ITEM_KEY + " = @p0", poDataListItem.EntityID) > 0;
        }

        public int SaveDataListItemLink(CEntityLink poEntityLink) { return EngineLinks.Save(Open.Database, poEntityLink); }

        public bool RemoveDataListItemLink(_IEntity poEntityLink) { return EngineLinks.Remove(Open.Database, poEntityLink.EntityID); }

        public CEntityLinkList LinkedTo(_IEntity poDataListItem) { return EngineLinks.List(Open, poDataListItem, true); }

        public CEntityLinkList LinkedFrom(_IEntity poDataListItem) { return EngineLinks.List(Open, poDataListItem, false); }

        /// <summary>Relates a document to a stack item (the document is then regarding the item); gives the relation's ID.</summary>
        public int SaveRelatedDocumentLink(CRelatedDocument poRelatedDocument)
        {
            CRelatedDocumentClass o = poRelatedDocument as CRelatedDocumentClass;
            if (o == null || o.DataListItem == null || o.RelatedDocument == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A related document needs its stack item and its document.");
            CDBClass oDB = Open;
            CDataListItemClass oItem = CDataListItemClass.Load(oDB, StackType(o.DataListItem.EntityTypeCode), o.DataListItem.EntityID);
            EngineDocuments.Load(oDB, o.RelatedDocument.EntityID);
            object oID = oDB.Database.Scalar("SELECT EntityMapID FROM tblEntityMap WHERE ParentDataEntityTypeCode = @p0 AND ParentDataEntityObjectID = @p1 AND DocumentID = @p2", oItem.EntityTypeCode, oItem.OID, o.RelatedDocument.EntityID);
            if (oID != null) return Convert.ToInt32(oID);
            oDB.Database.Exec("UPDATE tblDocument SET DataEntityTypeCode = @p0, DataEntityID = @p1, DataEntityIDName = @p2 WHERE DocumentID = @p3", oItem.EntityTypeCode, oItem.OID, oItem.EntityIDName, o.RelatedDocument.EntityID);
            return oDB.Database.Insert("INSERT INTO tblEntityMap (ParentDataEntityTypeCode, ParentDataEntityObjectID, DocumentEntityTypeCode, DocumentID, CreatedDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
                oItem.EntityTypeCode, oItem.OID, o.RelatedDocument.EntityTypeCode, o.RelatedDocument.EntityID, DateTime.Now);
        }

        public bool RemoveRelatedDocumentLink(int plRElatedDocumentID)
        {
            return Open.Database.Exec("DELETE FROM tblEntityMap WHERE EntityMapID = @p0", plRElatedDocumentID) > 0;
        }
    }

    #endregion
}
