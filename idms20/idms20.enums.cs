/*
 * Declares the integer enumerations that the idms20 COM interfaces pass between caller and engine.
 * They cover query condition operators, schema field and entity kinds, database type, per-database
 * registry keys, authentication mode, event groups and results, field value types, document state
 * and display mask bits. Each member's number is what crosses the interface, so both sides must
 * agree on the numbers rather than the names. A C# enum still accepts an integer that no member
 * names, so code that switches on these values has to handle that case.
 */
namespace idms20 {
    
    /// <summary>
    /// Operator of a query condition.
    /// </summary>
    public enum ConditionOperatorEnum {

        /// <summary>
        /// Zero is the default of any field of this type, so an unassigned ConditionOperatorEnum
        /// variable reads as loeUnknown rather than as a real comparison.
        /// </summary>
        loeUnknown = 0,

        ConditionOperatorEqualTo = 1,

        coNotEqual = 2,

        coItemEqual = 3,

        coItemNotEqual = 4,

        coGreaterThan = 5,

        coGreaterThanOrEqual = 6,

        coLessThan = 7,

        coLessThanOrEqual = 8,

        coLike = 9,

        coNotLike = 10,

        coIsLike = 11,

        coIsNotLike = 12,

        coMatches = 13,

        coNotMatches = 14,

        coContains = 15,

        coStartsWith = 16,

        coNotStartsWith = 17,

        coEnds_In = 18,

        coNotEnds_In = 19,

        coBetween = 20,

        coNotBetween = 21,

        coInRange = 22,

        coNotInRange = 23,

        coIsNull = 24,

        coIsBlank = 25,

        coIsNullOrBlank = 26,

        coIsNotNullNorBlank = 27,

        /// <summary>
        /// Values 28 to 45 form a separate coLiteral group. Their numbers are not a fixed offset
        /// from the plain operators: coLiteralEquals is 28 against ConditionOperatorEqualTo at 1,
        /// but coLiteralGreaterThan is 30 against coGreaterThan at 5. Map between the groups by
        /// name, not by arithmetic.
        /// </summary>
        coLiteralEquals = 28,

        coLiteralNotEquals = 29,

        coLiteralGreaterThan = 30,

        coLiteralGreaterThanOrEqual = 31,

        coLiteralLessThan = 32,

        coLiteralLessThanOrEqual = 33,

        coLiteralLike = 34,

        coLiteralNotLike = 35,

        coLiteralStartsWith = 36,

        coLiteralNotStartsWith = 37,

        coLiteralEndsIn = 38,

        coLiteralNotEnds_In = 39,

        coLiteralBetween = 40,

        coLiteralNotBetween = 41,

        coLiteralInRange = 42,

        coLiteralNotInRange = 43,

        coLiteralIsNull = 44,

        coLiteralIsNotNull = 45,

        /// <summary>
        /// From 46 on, the operators compare IDs, or dates and times against the present moment,
        /// with the unit fixed by the member: 48 to 55 for dates, 56 to 61 for times and 62 to 83
        /// for date-times.
        /// </summary>
        loeIDAfterThis = 46,

        loeIDBeforeThis = 47,

        loeDateWithinLastDays = 48,

        loeDateWithinLastWeeks = 49,

        loeDateWithinLastMonths = 50,

        loeDateWithinLastYears = 51,

        loeDateWithinNextDays = 52,

        loeDateWithinNextWeeks = 53,

        loeDateWithinNextMonths = 54,

        loeDateWithinNextYears = 55,

        loeTimeWithinLastHours = 56,

        loeTimeWithinLastMinutes = 57,

        loeTimeWithinLastSeconds = 58,

        loeTimeWithinNextHours = 59,

        loeTimeWithinNextMinutes = 60,

        loeTimeWithinNextSeconds = 61,

        loeDateTimeAfterNowPlusXSeconds = 62,

        loeDateTimeAfterNowPlusXMinutes = 63,

        loeDateTimeAfterNowPlusXHours = 64,

        loeDateTimeAfterNowPlusXDays = 65,

        loeDateTimeAfterNowPlusXWeeks = 66,

        loeDateTimeAfterNowPlusXMonths = 67,

        loeDateTimeAfterNowPlusXYears = 68,

        loeDateTimeBeforeNowMinusXSeconds = 69,

        loeDateTimeBeforeNowMinusXMinutes = 70,

        loeDateTimeBeforeNowMinusXHours = 71,

        loeDateTimeBeforeNowMinusXDays = 72,

        loeDateTimeBeforeNowMinusXWeeks = 73,

        loeDateTimeBeforeNowMinusXMonths = 74,

        loeDateTimeBeforeNowMinusXYears = 75,

        loeDateTimeWithinLastDays = 76,

        loeDateTimeWithinLastWeeks = 77,

        loeDateTimeWithinLastMonths = 78,

        loeDateTimeWithinLastYears = 79,

        loeDateTimeWithinNextDays = 80,

        loeDateTimeWithinNextWeeks = 81,

        loeDateTimeWithinNextMonths = 82,

        loeDateTimeWithinNextYears = 83,
    }

    /// <summary>
    /// Type of a schema field, as the field coclasses report it.
    /// </summary>
    public enum DBFieldTypeEnum {

        /// <summary>
        /// Numbering starts at 1 and there is no zero member, so default(DBFieldTypeEnum) has no
        /// name and a switch over _IField.FieldType falls to its default branch for it.
        /// </summary>
        igftSmallText = 1,

        igftLargeText = 2,

        igftInteger = 3,

        igftDouble = 4,

        igftCurrency = 5,

        igftDate = 6,

        igftTime = 7,

        igftDateTime = 8,

        igftYesNo = 9,

        igftPicklist = 10,

        igftLookup = 11,

        igftPerson = 12,

        igftBinary = 13,

        igftForeignAttributeValue = 14,

        DBField_String = 15,

        DBField_Memo = 16,

        DBField_Email = 17,

        DBField_CarryForward = 18,

        DBField_DocID = 19,

        DBField_CreateID = 20,

        Filter = 21,
    }

    /// <summary>
    /// Kind of database a connector points at.
    /// </summary>
    public enum DBTypeEnum {

        /// <summary>
        /// Zero, the default of the type, is the invalid kind, so an unset DBTypeEnum reads as
        /// DBTypeInvalid rather than as one of the providers.
        /// </summary>
        DBTypeInvalid = 0,

        dqtMSAccessDB = 1,

        dqtMSSQLServerDB = 2,

        dqtMySQLDB = 3,

        FileStd = 4,
    }

    /// <summary>
    /// Kind of a schema entity.
    /// </summary>
    public enum EntityTypeEnum {

        esdkDocTypeID = 1,

        edocStackTypeID = 2,

        edocMetadataTypeID = 3,

        esdkXMLDocTypeID = 4,

        ENTITY_ENTITYTYPE_CABINET = 5,

        ENTITY_ENTITYTYPE_FILE = 6,

        ETCode = 7,

        ETDocFields = 8,

        etLibrary = 9,

        etDBSetup = 10,

        etQuery = 11,

        etDocument = 2,

        etDocType = 13,

        etCustomDocType = 14,
    }

    /// <summary>
    /// Keys of the registry that each database stores for itself.
    /// </summary>
    public enum DBRegKeysEnum {

        enum_REG_CHECKINCHECKOUT = 1,

        enum_REG_VERSIONING = 2,

        enum_REG_AUTOVERSION = 3,

        enum_REG_DOCUMENTENCRYPTION = 4,

        enum_REG_AUTOENCRYPT = 5,

        enum_REG_FULLTEXT_SEARCH = 6,

        enum_REG_AUTO_FULLTEXT_INDEX = 7,

        enum_REG_EVENTAUDITING = 8,
    }

    /// <summary>
    /// How a connector logs on to its database server.
    /// </summary>
    public enum DBAuthenticationModeEnum {

        /// <summary>
        /// Zero is the default, so an unset mode reads as SQL Server authentication, not Windows
        /// authentication.
        /// </summary>
        dbMSSQLServerAuthentication = 0,

        dbWindowsAuthentication = 1,
    }

    public enum BlobTypeEnum {
    }

    public enum FeatureTypeEnum {
    }

    public enum CoreEntityTypeCodeEnum {
    }

    public enum EventGroupEnum {

        /// <summary>
        /// Event groups and results both start at 1, so zero is neither a named group nor a named
        /// result.
        /// </summary>
        egView = 1,

        egTransaction = 2,

        egModify = 3,

        egOther = 4,
    }

    public enum EventResultEnum {

        erSuccess = 1,

        erFailed = 2,

        erAccessDenied = 3,
    }

    public enum DBAttributeMaskEnum {

        DBAttMask_MultiUser = 1,
    }

    public enum DBStateEnum {

        Connected = 1,
    }

    public enum ColumnSetEnum {

        csPrimaryKey = 1,
    }

    public enum PrivilegeEnum {

        ExportData = 1,
    }

    /// <summary>
    /// Type of the value a field value object holds.
    /// </summary>
    public enum FieldValueTypeEnum {

        /// <summary>
        /// Zero is the default, so a value type never assigned reads as unknown.
        /// </summary>
        unknown = 0,

        String = 1,

        Numeric = 2,

        BigInteger = 3,

        Decimal = 4,

        Date = 5,

        Time = 6,

        DateTime = 7,

        YesNo = 8,

        Lookup = 9,

        Picklist = 10,
    }

    /// <summary>
    /// State of a document: stored (checked in) or checked out.
    /// </summary>
    public enum DocState {

        /// <summary>
        /// Only 1 and 2 are named, so default(DocState) is neither stored nor checked out.
        /// </summary>
        DocImageStored = 1,

        DocImageCheckedOut = 2,
    }

    /// <summary>
    /// Display treatment of a text field, kept in the field's DisplayMask (the values of
    /// UIFieldTypeDisplayMask for e-mail and link).
    /// </summary>
    public enum DataMask {

        /// <summary>
        /// Members are distinct powers of two so they can be OR-ed into the one DisplayMask
        /// integer. For example, dmEmail | dmInternationalPhone gives 5, and (mask &amp;
        /// (int)DataMask.dmUrl) != 0 tests a single treatment without disturbing the others.
        /// </summary>
        dmEmail = 1,

        dmUrl = 2,

        dmInternationalPhone = 4,
    }

    /// <summary>
    /// Bits of a virtual folder's DisplayMask.
    /// </summary>
    public enum EVirtualFolderMask {

        /// <summary>
        /// Read as one bit of the DisplayMask: a mask of 3 gives (3 &amp; 1) != 0, so the folder
        /// counts as public whatever the other bits hold.
        /// </summary>
        IsPublic = 1,
    }
}
