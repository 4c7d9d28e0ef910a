// Stand-in engine (idms20): the fields of an entity. A custom field is a row of tblFieldList and a
// column of its entity's table; the settings of its kind (lengths, limits, default value,
// auto-generation) are kept as name=value lines in its Properties. The engine's own columns of a
// table are read as fields too (not custom). Pick list and bit mask options are rows of tblListData.
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Text;

    /// <summary>What every field kind shares: its row of tblFieldList and its settings.</summary>
    public abstract class EngineField : _IField, IField, dmsHelper.IPersist, IEntity
    {
        private int miFieldID;
        private int miEntityTypeCode;
        private string msSchemaName;
        private bool mbCustomField = true;
        private bool mbPrimaryKey;
        private readonly Dictionary<string, string> moProps = new Dictionary<string, string>();

        #region Row

        /// <summary>A field of a row of tblFieldList.</summary>
        internal static EngineField FromRow(DataRow r)
        {
            EngineField o = New((DBFieldTypeEnum)EngineDatabase.Int(r, "FieldType"));
            o.miFieldID = EngineDatabase.Int(r, "FieldID");
            o.miEntityTypeCode = EngineDatabase.Int(r, "EntityID");
            o.msSchemaName = EngineDatabase.Str(r, "SchemaName");
            o.FieldName = EngineDatabase.Str(r, "FieldName");
            o.Description = EngineDatabase.Str(r, "Description");
            o.DisplayMask = EngineDatabase.Int(r, "DisplayMask");
            o.FieldPosition = EngineDatabase.Int(r, "FieldPosition");
            o.IsRequired = EngineDatabase.Bool(r, "IsRequired");
            o.IsRecommended = EngineDatabase.Bool(r, "IsRecommended");
            o.IsUnique = EngineDatabase.Bool(r, "IsUnique");
            o.IsSearchable = EngineDatabase.Bool(r, "IsSearchable");
            o.IsPrimaryNameKey = EngineDatabase.Bool(r, "IsPrimaryNameKey");
            foreach (string sLine in EngineDatabase.Str(r, "Properties").Split('\n'))
            {
                int i = sLine.IndexOf('=');
                if (i > 0) o.moProps[sLine.Substring(0, i)] = Unescape(sLine.Substring(i + 1));
            }
            return o;
        }

        /// <summary>An empty field of a kind.</summary>
        internal static EngineField New(DBFieldTypeEnum peType)
        {
            switch (peType)
            {
                case DBFieldTypeEnum.igftSmallText: return new CFieldSmallTextClass();
                case DBFieldTypeEnum.igftLargeText: return new CFieldLargeTextClass();
                case DBFieldTypeEnum.igftInteger: return new CFieldIntegerClass();
                case DBFieldTypeEnum.igftDouble: return new CFieldDoubleClass();
                case DBFieldTypeEnum.igftCurrency: return new CFieldCurrencyClass();
                case DBFieldTypeEnum.igftDate: return new CFieldDateClass();
                case DBFieldTypeEnum.igftTime: return new CFieldTimeClass();
                case DBFieldTypeEnum.igftDateTime: return new CFieldDateTimeClass();
                case DBFieldTypeEnum.igftYesNo: return new CFieldYesNoClass();
                case DBFieldTypeEnum.igftPicklist: return new CFieldPicklistClass();
                case DBFieldTypeEnum.igftLookup: return new CFieldLookupClass();
                default: throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Field type " + peType + " is not supported.");
            }
        }

        /// <summary>A column of a table that the engine keeps, read as a field.</summary>
        internal static EngineField FromColumn(int piEntityTypeCode, string psColumn, string psSqlType, bool pbPrimaryKey)
        {
            string sType = (psSqlType ?? string.Empty).ToUpperInvariant();
            DBFieldTypeEnum eType = DBFieldTypeEnum.igftSmallText;
            if (sType.Contains("INT")) eType = DBFieldTypeEnum.igftInteger;
            else if (sType.Contains("REAL") || sType.Contains("FLOA") || sType.Contains("DOUB")) eType = DBFieldTypeEnum.igftDouble;
            else if (psColumn.EndsWith("Date", StringComparison.OrdinalIgnoreCase) || psColumn.EndsWith("On", StringComparison.Ordinal)) eType = DBFieldTypeEnum.igftDateTime;
            EngineField o = New(eType);
            o.miEntityTypeCode = piEntityTypeCode;
            o.msSchemaName = psColumn;
            o.FieldName = psColumn;
            o.Description = psColumn;
            o.mbCustomField = false;
            o.mbPrimaryKey = pbPrimaryKey;
            o.IsSearchable = true;
            return o;
        }

        /// <summary>The fields of an entity: the columns of its table, the custom ones as their rows say.</summary>
        internal static CFieldListClass LoadFields(EngineDatabase poDB, CEntityClass poEntity)
        {
            CFieldListClass oList = new CFieldListClass();
            Dictionary<string, EngineField> oCustom = new Dictionary<string, EngineField>(StringComparer.OrdinalIgnoreCase);
            if (poEntity.IsCustomEntity)
            {
                foreach (DataRow r in poDB.Query("SELECT * FROM tblFieldList WHERE EntityID = @p0 ORDER BY FieldPosition, FieldID", poEntity.EntityTypeCode).Rows)
                {
                    EngineField f = FromRow(r);
                    f.Database = poDB;
                    oCustom[f.SchemaName] = f;
                }
            }
            foreach (DataRow r in poDB.Query("PRAGMA table_info(" + poEntity.SchemaName + ")").Rows)
            {
                string sColumn = Convert.ToString(r["name"]);
                if (!oCustom.ContainsKey(sColumn))
                    oList.Add(FromColumn(poEntity.EntityTypeCode, sColumn, Convert.ToString(r["type"]), Convert.ToInt32(r["pk"]) == 1));
            }
            foreach (EngineField f in oCustom.Values) oList.Add(f);
            return oList;
        }

        /// <summary>Inserts the field (a new column of the entity's table) or updates its row; gives its ID.</summary>
        internal int Save(EngineDatabase poDB, CEntityClass poEntity)
        {
            if (String.IsNullOrEmpty(FieldName) || FieldName.Trim().Length == 0) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The field has no name.");
            if (poDB.Scalar("SELECT FieldID FROM tblFieldList WHERE EntityID = @p0 AND FieldName = @p1 COLLATE NOCASE AND FieldID <> @p2", poEntity.EntityTypeCode, FieldName, miFieldID) != null)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A field named '" + FieldName + "' already exists.");

            DateTime dNow = DateTime.Now;
            if (miFieldID == 0)
            {
                // The column's name: the field's name in letters and digits, unique in the table.
                HashSet<string> oColumns = EngineQuery.Columns(poDB, poEntity.SchemaName);
                string sBase = EngineSchema.MakeName(FieldName, "f");
                string sName = sBase;
                for (int i = 2; oColumns.Contains(sName); i++) sName = sBase + i.ToString();

                poDB.Exec("ALTER TABLE " + poEntity.SchemaName + " ADD COLUMN " + sName + " " + EngineSchema.SqlType(FieldType));
                miEntityTypeCode = poEntity.EntityTypeCode;
                msSchemaName = sName;
                miFieldID = poDB.Insert("INSERT INTO tblFieldList (EntityID, SchemaName, FieldName, Description, FieldType, DisplayMask, FieldPosition, IsRequired, IsRecommended, IsUnique, IsSearchable, IsPrimaryNameKey, Properties, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p13)",
                    miEntityTypeCode, msSchemaName, FieldName, Description, (int)FieldType, DisplayMask, FieldPosition, IsRequired, IsRecommended, IsUnique, IsSearchable, IsPrimaryNameKey, Properties(), dNow);
            }
            else
            {
                poDB.Exec("UPDATE tblFieldList SET FieldName = @p0, Description = @p1, DisplayMask = @p2, FieldPosition = @p3, IsRequired = @p4, IsRecommended = @p5, IsUnique = @p6, IsSearchable = @p7, IsPrimaryNameKey = @p8, Properties = @p9, ModifiedDate = @p10 WHERE FieldID = @p11",
                    FieldName, Description, DisplayMask, FieldPosition, IsRequired, IsRecommended, IsUnique, IsSearchable, IsPrimaryNameKey, Properties(), dNow, miFieldID);
            }
            Database = poDB;
            return miFieldID;
        }

        private string Properties()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in moProps) sb.Append(kv.Key).Append('=').Append(Escape(kv.Value)).Append('\n');
            return sb.ToString();
        }

        private static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n"); }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length) { i++; sb.Append(s[i] == 'n' ? '\n' : s[i]); }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        #endregion

        #region Settings

        /// <summary>ID of the field's row of tblFieldList (0 for an engine column or an unsaved field).</summary>
        internal int FieldID { get { return miFieldID; } }

        /// <summary>The database the field is stored in (null while unsaved).</summary>
        internal EngineDatabase Database { get; set; }

        protected T Get<T>(string psName)
        {
            string s;
            if (!moProps.TryGetValue(psName, out s)) return default(T);
            Type t = typeof(T);
            if (t == typeof(string)) return (T)(object)s;
            if (t == typeof(DateTime)) return (T)(object)DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return (T)Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }

        protected void Set(string psName, object poValue)
        {
            if (poValue == null) { moProps.Remove(psName); return; }
            moProps[psName] = (poValue is DateTime) ? ((DateTime)poValue).ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(poValue, CultureInfo.InvariantCulture);
        }

        protected bool Has(string psName) { return moProps.ContainsKey(psName); }

        protected void Reset(string psName) { moProps.Remove(psName); }

        /// <summary>The default value of the field for a new item, null when it has none.</summary>
        internal virtual object DefaultFor()
        {
            string s;
            return moProps.TryGetValue("DefaultValue", out s) && s.Length > 0 ? s : null;
        }

        #endregion

        #region _IField

        public string SchemaName { get { return msSchemaName; } }
        public string FieldName { get; set; }
        public string Description { get; set; }
        public abstract DBFieldTypeEnum FieldType { get; }
        public int DisplayMask { get; set; }
        public int FieldPosition { get; set; }
        public bool IsRequired { get; set; }
        public bool IsRecommended { get; set; }
        public bool IsUnique { get; set; }
        public bool IsSearchable { get; set; }
        public bool IsPrimaryNameKey { get; set; }
        public bool IsPrimaryKey { get { return mbPrimaryKey; } }
        public bool IsCustomField { get { return mbCustomField; } }
        public bool IsVirtual { get { return false; } }
        public bool CanViewData { get { return true; } }
        public bool CanEnterData { get { return mbCustomField; } }
        public bool CanModifyData { get { return mbCustomField; } }

        #endregion

        #region _IEntity, IPersist

        public int EntityID { get { return miFieldID; } }
        public string EntityIDName { get { return msSchemaName; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.WordListTypeCode; } }
        public string EntityTypeName { get { return "Field"; } }

        /// <summary>Type code of the entity the field belongs to.</summary>
        internal int OwnerTypeCode { get { return miEntityTypeCode; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }

        public CFieldGroup AddToFieldGroup(string psGroupName) { throw new NotSupportedException(); }
        public bool RemoveFromFieldGroup(string psGroupName) { throw new NotSupportedException(); }

        #endregion
    }

    /// <summary>The fields of an entity, by position, ID, schema name or name.</summary>
    public partial class CFieldListClass : EngineCollection<_IField>, CFieldList
    {
        /// <summary>The list is keyed by the field's ID as text.</summary>
        protected override int IndexOfKey(string psKey)
        {
            return moItems.FindIndex(o => ((EngineField)o).FieldID.ToString() == psKey);
        }

        public _IField GetAttributeBySchemaName(string psSchemaName)
        {
            return moItems.Find(o => String.Compare(o.SchemaName, psSchemaName, true) == 0);
        }

        public _IField GetAttributeByName(string psName)
        {
            return moItems.Find(o => String.Compare(o.FieldName, psName, true) == 0);
        }

        public _IField GetAttributeByKey(string psKey, string psValue)
        {
            switch ((psKey ?? string.Empty).ToLowerInvariant())
            {
                case "schemaname": return GetAttributeBySchemaName(psValue);
                case "fieldname":
                case "name": return GetAttributeByName(psValue);
                case "fieldid":
                case "id": return moItems.Find(o => ((EngineField)o).FieldID.ToString() == psValue);
                default: throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Unknown field key '" + psKey + "'.");
            }
        }

        public IField PrimaryKey
        {
            get { return (IField)moItems.Find(o => o.IsPrimaryKey); }
        }
    }

    #region Field kinds

    public partial class CFieldSmallTextClass : EngineField, CFieldSmallText
    {
        public override DBFieldTypeEnum FieldType { get { return DBFieldTypeEnum.igftSmallText; } }

        public void ResetMaxLength() { Reset("MaxLength"); }
        public void ResetMinLength() { Reset("MinLength"); }
        public void ResetDefaultValue() { Reset("DefaultValue"); }
        public bool AutoGenerate { get { return Get<bool>("AutoGenerate"); } set { Set("AutoGenerate", value); } }
        public string AutoGenerateEditMask { get { return Get<string>("AutoGenerateEditMask"); } set { Set("AutoGenerateEditMask", value); } }
        public int AutoGenerateIncrementBy { get { return Get<int>("AutoGenerateIncrementBy"); } set { Set("AutoGenerateIncrementBy", value); } }
        public string AutoGenerateStartValue { get { return Get<string>("AutoGenerateStartValue"); } set { Set("AutoGenerateStartValue", value); } }
        public string DefaultValue { get { return Get<string>("DefaultValue"); } set { Set("DefaultValue", value); } }
        public bool IsDefaultValueSet { get { return Has("DefaultValue"); } }
        public int MaxLength { get { return Get<int>("MaxLength"); } set { Set("MaxLength", value); } }
        public bool MaxLengthSet { get { return Has("MaxLength"); } }
        public int MinLength { get { return Get<int>("MinLength"); } set { Set("MinLength", value); } }
        public bool MinLengthSet { get { return Has("MinLength"); } }
    }

    public partial class CFieldLargeTextClass : EngineField, CFieldLargeText
    {
        public override DBFieldTypeEnum FieldType { get { return DBFieldTypeEnum.igftLargeText; } }

        public void ResetMaxLength() { Reset("MaxLength"); }
        public void ResetMinLength() { Reset("MinLength"); }
        public void ResetDefaultValue() { Reset("DefaultValue"); }
        public string DefaultValue { get { return Get<string>("DefaultValue"); } set { Set("DefaultValue", value); } }
        public bool IsDefaultValueSet { get { return Has("DefaultValue"); } }
        public int MaxLength { get { return Get<int>("MaxLength"); } set { Set("MaxLength", value); } }
        public bool MaxLengthSet { get { return Has("MaxLength"); } }
        public int MinLength { get { return Get<int>("MinLength"); } set { Set("MinLength", value); } }
        public bool MinLengthSet { get { return Has("MinLength"); } }
    }

    public partial class CFieldIntegerClass : EngineField, CFieldInteger
    {
        public override DBFieldTypeEnum FieldType { get { return DBFieldTypeEnum.igftInteger; } }

        public void ResetStartValue() { Reset("AutoGenerateStartValue"); }
        public void ResetMaxValue() { Reset("MaxValue"); }
        public void ResetMinValue() { Reset("MinValue"); }
        public void ResetDefaultValue() { Reset("DefaultValue"); }
        public bool AutoGenerate { get { return Get<bool>("AutoGenerate"); } set { Set("AutoGenerate", value); } }
        public int AutoGenerateIncrementBy { get { return Get<int>("AutoGenerateIncrementBy"); } set { Set("AutoGenerateIncrementBy", value); } }
        public int AutoGenerateStartValue { get { return Get<int>("AutoGenerateStartValue"); } set { Set("AutoGenerateStartValue", value); } }
        public int DefaultValue { get { return Get<int>("DefaultValue"); } set { Set("DefaultValue", value); } }
        public bool IsDefaultValueSet { get { return Has("DefaultValue"); } }
        public string LastAutoGenerateValue { get { return Get<string>("LastAutoGenerateValue"); } }
        public int MaxValue { get { return Get<int>("MaxValue"); } set { Set("MaxValue", value); } }
        public bool MaxValueSet { get { return Has("MaxValue"); } }
        public int MinValue { get { return Get<int>("MinValue"); } set { Set("MinValue", value); } }
        public bool MinValueSet { get { return Has("MinValue"); } }
    }

    public partial class CFieldDoubleClass : EngineField, CFieldDouble
    {
        public override DBFieldTypeEnum FieldType { get { return DBFieldTypeEnum.igftDouble; } }

        public void ResetMaxValue() { Reset("MaxValue"); }
        public void ResetMinValue() { Reset("MinValue"); }
        public void ResetDefaultValue() { Reset("DefaultValue"); }
        public double DefaultValue { get { return Get<double>("DefaultValue"); } set { Set("DefaultValue", value); } }
        public bool IsDefaultValueSet { get { return Has("DefaultValue"); } }
        public double MaxValue { get { return Get<double>("MaxValue"); } set { Set("MaxValue", value); } }
        public bool MaxValueSet { get { return Has("MaxValue"); } }
        public double MinValue { get { return Get<double>("MinValue"); } set { Set("MinValue", value); } }
        public bool MinValueSet { get { return Has("MinValue"); } }
        public int PrecisionValue { get { return Get<int>("PrecisionValue"); } set { Set("PrecisionValue", value); } }
    }

    public partial class CFieldCurrencyClass : EngineField, CFieldCurrency
    {
        public override DBFieldTypeEnum FieldType { get { return DBFieldTypeEnum.igftCurrency; } }

        public void ResetMaxValue() { Reset("MaxValue"); }
        public void ResetMinValue() { Reset("MinValue"); }
        public void ResetDefaultValue() { Reset("DefaultValue"); }
        public decimal DefaultValue { get { return Get<decimal>("DefaultValue"); } set { Set("DefaultValue", value); } }
        public bool IsDefaultValueSet { get { return Has("DefaultValue"); } }
        public double MaxValue { get { return Get<double>("MaxValue"); } set { Set("MaxValue", value); } }
        public bool MaxValueSet { get { return Has("MaxValue"); } }
        public double MinValue { get { return Get<double>("MinValue"); } set { Set("MinValue", value); } }
        public bool MinValueSet { get { return Has("MinValue"); } }
    }

    public partial class CFieldDateClass : EngineField, CFieldDate
    {
        public override DBFieldTypeEnum FieldType { get { return DBFieldTypeEnum.igftDate; } }

        public void ResetMaxDate() { Reset("MaxDate"); }
        public void ResetMinDate() { Reset("MinDate"); }
        public void ResetDefaultValue() { Reset("DefaultValue"); }
        public DateTime DefaultValue { get { return Get<DateTime>("DefaultValue"); } set { Set("DefaultValue", value); } }
        public bool IsDefaultValueSet { get { return Has("DefaultValue"); } }
        public DateTime MaxDate { get { return Get<DateTime>("MaxDate"); } set { Set("MaxDate", value); } }
        public bool MaxDateSet { get { return Has("MaxDate"); } }
        public DateTime MinDate { get { return Get<DateTime>("MinDate"); } set { Set("MinDate", value); } }
        public bool MinDateSet { get { return Has("MinDate"); } }
        public bool SetSystemDateAsDefault { get { return Get<bool>("SetSystemDateAsDefault"); } set { Set("SetSystemDateAsDefault", value); } }
    }

    public partial class CFieldTimeClass : EngineField, CFieldTime
    {
        public override DBFieldTypeEnum FieldType { get { return DBFieldTypeEnum.igftTime; } }

        public void ResetMaxDate() { Reset("MaxDate"); }
        public void ResetMinDate() { Reset("MinDate"); }
        public void ResetDefaultValue() { Reset("DefaultValue"); }
        public DateTime DefaultValue { get { return Get<DateTime>("DefaultValue"); } set { Set("DefaultValue", value); } }
        public bool IsDefaultValueSet { get { return Has("DefaultValue"); } }
        public DateTime MaxDate { get { return Get<DateTime>("MaxDate"); } set { Set("MaxDate", value); } }
        public bool MaxDateSet { get { return Has("MaxDate"); } }
        public DateTime MinDate { get { return Get<DateTime>("MinDate"); } set { Set("MinDate", value); } }
        public bool MinDateSet { get { return Has("MinDate"); } }
        public bool SetSystemTimeAsDefault { get { return Get<bool>("SetSystemTimeAsDefault"); } set { Set("SetSystemTimeAsDefault", value); } }
    }

    public partial class CFieldDateTimeClass : EngineField, CFieldDateTime
    {
        public override DBFieldTypeEnum FieldType { get { return DBFieldTypeEnum.igftDateTime; } }

        public void ResetMaxDate() { Reset("MaxDate"); }
        public void ResetMinDate() { Reset("MinDate"); }
        public void ResetDefaultValue() { Reset("DefaultValue"); }
        public DateTime DefaultValue { get { return Get<DateTime>("DefaultValue"); } set { Set("DefaultValue", value); } }
        public bool IsDefaultValueSet { get { return Has("DefaultValue"); } }
        public DateTime MaxDate { get { return Get<DateTime>("MaxDate"); } set { Set("MaxDate", value); } }
        public bool MaxDateSet { get { return Has("MaxDate"); } }
        public DateTime MinDate { get { return Get<DateTime>("MinDate"); } set { Set("MinDate", value); } }
        public bool MinDateSet { get { return Has("MinDate"); } }
        public bool SetSystemDateAsDefault { get { return Get<bool>("SetSystemDateAsDefault"); } set { Set("SetSystemDateAsDefault", value); } }
    }

    public partial class CFieldYesNoClass : EngineField, CFieldYesNo
    {
        public override DBFieldTypeEnum FieldType { get { return DBFieldTypeEnum.igftYesNo; } }

        public string GetBitMask(bool pbBitValue) { throw new NotSupportedException(); }
        public string SetBitMask(bool pbBitValue, string psBitMask) { throw new NotSupportedException(); }
        public void ResetDefaultValue() { Reset("DefaultValue"); }
        public bool DefaultValue { get { return Get<bool>("DefaultValue"); } set { Set("DefaultValue", value); } }
        public bool IsDefaultValueSet { get { return Has("DefaultValue"); } }
    }

    public partial class CFieldPicklistClass : EngineField, CFieldPicklist
    {
        public override DBFieldTypeEnum FieldType { get { return DBFieldTypeEnum.igftPicklist; } }

        public void ResetDefaultValue() { Reset("DefaultValue"); }
        public CListOptions Options() { return new CListOptionsClass(this, Database); }
        public bool AllowMultiSelect { get { return Get<bool>("AllowMultiSelect"); } set { Set("AllowMultiSelect", value); } }
        public string DefaultValue { get { return Get<string>("DefaultValue"); } set { Set("DefaultValue", value); } }
    }

    public partial class CFieldLookupClass : EngineField, CFieldLookup
    {
        public override DBFieldTypeEnum FieldType { get { return DBFieldTypeEnum.igftLookup; } }

        public void ResetReferencedEntity() { Reset("ReferencedEntityTypeCode"); }
        public int ReferencedEntityTypeCode { get { return Get<int>("ReferencedEntityTypeCode"); } set { Set("ReferencedEntityTypeCode", value); } }
    }

    #endregion

    #region Options of pick lists

    /// <summary>The options of a pick list or bit mask field (tblListData), by position.</summary>
    public partial class CListOptionsClass : EngineCollection<COption>, CListOptions
    {
        private readonly EngineField moField;

        public CListOptionsClass()
        {
        }

        internal CListOptionsClass(EngineField poField, EngineDatabase poDB)
        {
            moField = poField;
            if (poDB != null) Fill(poDB);
        }

        private void Fill(EngineDatabase poDB)
        {
            moItems.Clear();
            foreach (DataRow r in poDB.Query("SELECT ListValue, ListLabel FROM tblListData WHERE FieldID = @p0 ORDER BY ListValue", moField.FieldID).Rows)
                moItems.Add(new COptionClass(EngineDatabase.Int(r, "ListValue"), EngineDatabase.Str(r, "ListLabel")));
        }

        private EngineDatabase Database(CDB poDB)
        {
            IEngineDatabase o = poDB as IEngineDatabase;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "No database is open.");
            if (moField == null || moField.FieldID == 0) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The field is not saved.");
            return o.Database;
        }

        /// <summary>Adds the option of the value, or gives it the label.</summary>
        public COption SetOption(CDB poDB, string psLabel, int plValue)
        {
            EngineDatabase oDB = Database(poDB);
            if (String.IsNullOrEmpty(psLabel)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "An option needs a label.");
            oDB.Exec("INSERT OR REPLACE INTO tblListData (ListDataID, FieldID, ListValue, ListLabel) VALUES ((SELECT ListDataID FROM tblListData WHERE FieldID = @p0 AND ListValue = @p1), @p0, @p1, @p2)", moField.FieldID, plValue, psLabel);
            Fill(oDB);
            return moItems.Find(o => o.ListValue == plValue);
        }

        public int SaveOption(CDB poDB, COption poOption)
        {
            SetOption(poDB, poOption.ListLabel, poOption.ListValue);
            return poOption.ListValue;
        }

        public bool RemoveOption(CDB poDB, int plListValue)
        {
            EngineDatabase oDB = Database(poDB);
            bool b = oDB.Exec("DELETE FROM tblListData WHERE FieldID = @p0 AND ListValue = @p1", moField.FieldID, plListValue) > 0;
            Fill(oDB);
            return b;
        }

        public int GetValue(string psLabel)
        {
            COption o = moItems.Find(x => String.Compare(x.ListLabel, psLabel, true) == 0);
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "No option is labelled '" + psLabel + "'.");
            return o.ListValue;
        }

        public string GetLabel(int plValue)
        {
            COption o = moItems.Find(x => x.ListValue == plValue);
            return (o == null) ? string.Empty : o.ListLabel;
        }

        public bool IsInList(string psLabel)
        {
            return moItems.Exists(x => String.Compare(x.ListLabel, psLabel, true) == 0);
        }

        public int Reset() { return 0; }
    }

    public partial class COptionClass : COption
    {
        private readonly int miValue;
        private readonly string msLabel;

        public COptionClass()
        {
        }

        internal COptionClass(int piValue, string psLabel)
        {
            miValue = piValue;
            msLabel = psLabel;
        }

        public string ListLabel { get { return msLabel; } }
        public int ListValue { get { return miValue; } }
    }

    #endregion

    #region Value generator

    /// <summary>
    /// The values of auto-generated fields: the number put in place of the format's run of '#'
    /// (zero-padded to its length), or after the format when it has none.
    /// </summary>
    public partial class CValueGeneratorClass : CValueGenerator
    {
        public string GenerateValue(string psAGFormat, int plValue2, string psValue3)
        {
            string sFormat = psAGFormat ?? string.Empty;
            int iStart = sFormat.IndexOf('#');
            if (iStart < 0) return sFormat + plValue2.ToString(CultureInfo.InvariantCulture);
            int iEnd = iStart;
            while (iEnd < sFormat.Length && sFormat[iEnd] == '#') iEnd++;
            return sFormat.Substring(0, iStart) + plValue2.ToString(CultureInfo.InvariantCulture).PadLeft(iEnd - iStart, '0') + sFormat.Substring(iEnd);
        }
    }

    #endregion
}
