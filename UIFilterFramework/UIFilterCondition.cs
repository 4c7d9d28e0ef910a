/*
 * Stores the values of one column filter in separate lists by data type and tests record values
 * against them. AddValue converts each incoming value and routes it to a list chosen by the column
 * type and, for user and date columns, by the operator. GetFilterValuesList and
 * GetDateTimeFilterValueList use the same grouping to return that list to callers. The private
 * Evaluate methods compare a single record value against the list for their type under the current
 * operator. Set the operator before adding values: AddValue reads it while routing, and changing
 * it later can point GetFilterValuesList at a list that was never filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.UIFilterFramework
{
    /// <summary>
    /// A single column condition. Its values are kept in one list per data type, and the column
    /// type and operator decide which list is filled, which one is returned, and how a record's
    /// value is compared.
    /// </summary>
    public class UIFilterCondition
    {
        //Collection to hold filter values
        private List<string> moTextCollection;
        /// <summary>
        /// Integer values are shared by several uses: integer, primary key, user, column width, and
        /// the counts for the "last or next X" date operators.
        /// </summary>
        private List<int> moIntegerCollection;
        private List<double> moDoubleCollection;
        /// <summary>
        /// Holds the dates stored for the On, OnorAfter and OnorBefore operators on Date, Time and
        /// DateTime columns. EvaluateDateValue reads it.
        /// </summary>
        private List<DateTime> moDateCollection;
        /// <summary>
        /// Only AddTimeValue adds here, and only EvaluateTimeValue reads it. GetFilterValuesList
        /// never returns this list, not even for Time columns.
        /// </summary>
        private List<DateTime> moTimeCollection;
        /// <summary>
        /// Holds YesNo values. AddValue converts them through an integer first.
        /// </summary>
        private List<bool> moYesNoCollection;

        //Condition
        private string msColumnID;
        /// <summary>
        /// Besides choosing the comparison, the operator decides where AddValue stores user and
        /// date values and which list GetDateTimeFilterValueList returns.
        /// </summary>
        private UIConditionOperator meConditionOperator;
        /// <summary>
        /// Fixed at construction because ColumnID and ColumnType have no setters. It picks the list
        /// in both AddValue and GetFilterValuesList.
        /// </summary>
        private UIFieldTypes meColumnType;

        //Field Values
        private string msSmallTextFieldvalue;
        /// <summary>
        /// These record fields are written only by the Set...FieldValue methods. The string fields
        /// always hold lowercased text.
        /// </summary>
        private string msLargeTextFieldvalue;
        bool mbBooleanFieldvalue;
        DateTime mdDateTimeFieldvalue;
        string msUserFieldvalue;
        int miNumericFieldvalue;

        /// <summary>
        /// A condition built here keeps an empty column ID for good, because ColumnID has no
        /// setter. It starts as an EqualTo text condition.
        /// </summary>
        public UIFilterCondition()
        {
            // The lists must exist before anything else runs. Every Add method, Evaluate method
            // and value getter dereferences them without a null check.
            CreateCollections();
            msColumnID = string.Empty;
            meConditionOperator = UIConditionOperator.EqualTo;
            meColumnType = UIFieldTypes.Text;
        }
        
        /// <summary>
        /// DefaultFilterCollection.AddConditions uses this constructor for each condition read from
        /// XML, passing the type and operator it has already parsed.
        /// </summary>
        public UIFilterCondition(string psColumnID, UIFieldTypes peColumnType, UIConditionOperator peConditionOperator)
        {
            CreateCollections();
            msColumnID = psColumnID;
            meConditionOperator = peConditionOperator;
            meColumnType = peColumnType;
        }

        /// <summary>
        /// This overload leaves the operator at the enum default, 0, which is not a defined
        /// UIConditionOperator. Set ConditionOperator before adding values, because AddValue
        /// branches on it.
        /// </summary>
        public UIFilterCondition(string psColumnID, UIFieldTypes peColumnType)
        {
            // The lists are created here too, so adding a value with this overload does not fail
            // on a null list. Only the operator is left unset.
            CreateCollections();
            msColumnID = psColumnID;
            meColumnType = peColumnType;
        }

        /// <summary>
        /// Each of the six lists starts empty, so GetFilterValuesList returns null only where its
        /// switch returns null on purpose, never a missing list.
        /// </summary>
        private void CreateCollections()
        {
            moTextCollection = new List<string>();
            moIntegerCollection = new List<int>();
            moDoubleCollection = new List<double>();
            moDateCollection = new List<DateTime>();
            moYesNoCollection = new List<bool>();
            moTimeCollection = new List<DateTime>();
        }
        
        /// <summary>
        /// This is the only way to change the operator after construction. Operator reads the same
        /// field. Example: a DateTime condition that stored a date under On and is then switched to
        /// LastXDays makes GetFilterValuesList return the empty integer list instead.
        /// </summary>
        public UIConditionOperator ConditionOperator
        {
            get { return meConditionOperator; }
            set { meConditionOperator = value; }
        }

        /// <summary>
        /// Converts the value and stores it in the list for this column type. Null values are
        /// ignored. A value that cannot be converted throws the Convert exception, for example
        /// "abc" for ftInteger.
        /// </summary>
        public void AddValue(object poValue)
        {
            // A column type with no case here reaches default and the value is dropped without any
            // error.
            switch (meColumnType)
            {
                // Text, Url, Memo, PickListMultiple and Email all keep the value as a string in
                // the text list, unchanged and not lowercased.
                case UIFieldTypes.Text:
                    if (poValue != null)
                        AddTextValue(Convert.ToString(poValue));
                    break;
                case UIFieldTypes.Url:
                    if (poValue != null)
                        AddTextValue(Convert.ToString(poValue));
                    break;
                case UIFieldTypes.Memo:
                    if (poValue != null)
                        AddTextValue(Convert.ToString(poValue));
                    break;
                case UIFieldTypes.PickListMultiple:
                    if (poValue != null)
                        AddTextValue(Convert.ToString(poValue));
                    break;
                case UIFieldTypes.Email:
                    if (poValue != null)
                        AddTextValue(Convert.ToString(poValue));
                    break;
                // The Me and NotMe operators need no stored value, so the value is dropped for
                // them.
                case UIFieldTypes.User:
                    // User values are stored as integers, so "42" becomes 42, while text such as
                    // "abc" throws a FormatException from Convert.ToInt32.
                    if (poValue != null && meConditionOperator != UIConditionOperator.Me &&  meConditionOperator != UIConditionOperator.NotMe)
                        AddNumericValue(Convert.ToInt32(poValue));
                    break;
                case UIFieldTypes.Currency:
                    if (poValue != null)
                        AddNumericValue(Convert.ToDouble(poValue));
                    break;
                case UIFieldTypes.Decimal:
                    if (poValue != null)
                        AddNumericValue(Convert.ToDouble(poValue));
                    break;
                // Integer and Identity values go to the integer list, the same list used by user
                // IDs, enums, bit masks and date counts.
                case UIFieldTypes.Integer:
                    if (poValue != null)
                        AddNumericValue(Convert.ToInt32(poValue));
                    break;
                case UIFieldTypes.Identity:
                    if (poValue != null)
                        AddNumericValue(Convert.ToInt32(poValue));
                    break;
                // Lookup values are never stored here, so a lookup condition keeps an empty
                // integer list unless AddNumericValue is called directly.
                case UIFieldTypes.Lookup:
                    break;
                // Because the value goes through Convert.ToInt32 and then Convert.ToBoolean, any
                // non-zero number counts as true, so "2" is stored as true as well.
                case UIFieldTypes.YesNo:
                    // The text is first converted to an integer, so "1" becomes true and "0"
                    // becomes false. The text "true" throws a FormatException before the boolean
                    // conversion is reached.
                    if (poValue != null)
                        AddBooleanValue(Convert.ToBoolean(Convert.ToInt32(poValue)));
                    break;
                case UIFieldTypes.Date:
                // ftTime values also go to the date list. The time list is filled only through
                // AddTimeValue.
                case UIFieldTypes.Time:
                case UIFieldTypes.DateTime:
                    // For date columns the operator decides how the value is stored. On, OnorAfter
                    // and OnorBefore store a date. The relative periods store nothing. The "X"
                    // operators store the count, so 3 with LastXDays is added as the integer 3.
                    // Any other operator discards the value.
                    switch (meConditionOperator)
                    {
                        // Convert.ToDateTime reads strings with the current culture. The full
                        // DateTime is kept, time included, even though EvaluateDateValue later
                        // compares only the date.
                        case UIConditionOperator.On:
                        case UIConditionOperator.OnorAfter:
                        case UIConditionOperator.OnorBefore:
                            if (poValue != null)
                                AddDateValue(Convert.ToDateTime(poValue));
                            break;
                        case UIConditionOperator.Yesterday:
                        case UIConditionOperator.Today:
                        case UIConditionOperator.Tomorrow:
                        case UIConditionOperator.Next7Days:
                        case UIConditionOperator.Last7Days:
                        case UIConditionOperator.NextWeek:
                        case UIConditionOperator.LastWeek:
                        case UIConditionOperator.ThisWeek:
                        case UIConditionOperator.NextMonth:
                        case UIConditionOperator.LastMonth:
                        case UIConditionOperator.ThisMonth:
                        case UIConditionOperator.NextYear:
                        case UIConditionOperator.LastYear:
                        case UIConditionOperator.ThisYear:
                            break;
                        case UIConditionOperator.LastXHours:
                        case UIConditionOperator.NextXHours:
                        case UIConditionOperator.LastXDays:
                        case UIConditionOperator.NextXDays:
                        case UIConditionOperator.LastXWeeks:
                        case UIConditionOperator.NextXWeeks:
                        case UIConditionOperator.LastXMonths:
                        case UIConditionOperator.NextXMonths:
                        case UIConditionOperator.LastXYears:
                        case UIConditionOperator.NextXYears:
                            // The count is stored as an integer. A fractional value is rounded by
                            // Convert.ToInt32, so 2.5 becomes 2, because .NET rounds halves to the
                            // nearest even number.
                            if (poValue != null)
                                AddNumericValue(Convert.ToInt32(poValue));
                            break;
                    }
                    break;

                // PrimaryNameKey and PickListSingle are stored as text, like the other string
                // types above.
                case UIFieldTypes.PrimaryNameKey:
                    if (poValue != null)
                        AddTextValue(Convert.ToString(poValue));
                    break;
                case UIFieldTypes.PickListSingle:
                    if (poValue != null)
                        AddTextValue(Convert.ToString(poValue));
                    break;
                // Enum and BitMask values are stored as plain integers, so a mask of 6 is kept as
                // 6 and is not split into flags.
                case UIFieldTypes.Enum:
                    if (poValue != null)
                        AddNumericValue(Convert.ToInt32(poValue));
                    break;
                case UIFieldTypes.BitMask:
                   if (poValue != null)
                        AddNumericValue(Convert.ToInt32(poValue));
                    break;

                // GetFilterValuesList also returns null for these types, so a condition of an
                // unhandled type never exposes any values.
                default:
                    break;
            }
        }

        /// <summary>
        /// This stores the string as given, with no null check, no lowercasing and no removal of
        /// duplicates. Called directly, it fills the text list whatever the column type is.
        /// </summary>
        public void AddTextValue(string psValue)
        {
            moTextCollection.Add(psValue);
        }

        /// <summary>
        /// Overload resolution picks the list. An int argument lands here, while a long or float
        /// argument converts implicitly only to double and goes to the double list.
        /// </summary>
        public void AddNumericValue(int piValue)
        {
            moIntegerCollection.Add(piValue);
        }

        /// <summary>
        /// Only Currency and Decimal columns read from this list, through GetFilterValuesList and
        /// EvaluateDoubleValue.
        /// </summary>
        public void AddNumericValue(double pdbValue)
        {
            moDoubleCollection.Add(pdbValue);
        }

        /// <summary>
        /// The time of day is kept here. Two values on the same day with different times are both
        /// stored, and both match the same record date in EvaluateDateValue.
        /// </summary>
        public void AddDateValue(DateTime psValue)
        {
            moDateCollection.Add(psValue);
        }

        /// <summary>
        /// AddValue never calls this method, even for Time columns, so the time list has values
        /// only when a caller adds them here.
        /// </summary>
        public void AddTimeValue(DateTime psValue)
        {
            moTimeCollection.Add(psValue);
        }

        /// <summary>
        /// Adds the value as is. Duplicates are kept, and a list holding both true and false
        /// matches every record under EqualTo.
        /// </summary>
        public void AddBooleanValue(bool psValue)
        {
            moYesNoCollection.Add(psValue);
        }

        /// <summary>
        /// These three read-only properties return the values fixed by the constructors, except
        /// that the operator can still change through ConditionOperator.
        /// </summary>
        public string ColumnID
        {
            get { return msColumnID; }
        }

        /// <summary>
        /// Reads the same field as ConditionOperator.
        /// </summary>
        public UIConditionOperator Operator
        {
            get { return meConditionOperator; }
        }

        public UIFieldTypes ColumnType
        {
            get { return meColumnType; }
        }

        /// <summary>
        /// Returns the live list that holds this column type's values, not a copy. It returns null
        /// for unknown column types and for date operators that carry no values.
        /// </summary>
        public IList GetFilterValuesList()
        {
            // The grouping mirrors AddValue. Text-like types get the text list. User, Integer,
            // Identity, Lookup, Enum and BitMask get the integer list. Currency and Decimal get
            // the double list. YesNo gets the boolean list. Date types defer to the operator.
            switch (meColumnType)
            {
                case UIFieldTypes.Text:
                    return moTextCollection;
                case UIFieldTypes.Url:
                    return moTextCollection;
                case UIFieldTypes.Memo:
                    return moTextCollection;
                case UIFieldTypes.PickListMultiple:
                    return moTextCollection;
                case UIFieldTypes.Email:
                    return moTextCollection;
                case UIFieldTypes.User:
                    // Both branches return the integer list. For Me and NotMe it is empty, because
                    // AddValue does not store a value for those operators.
                    if (meConditionOperator == UIConditionOperator.Me || meConditionOperator == UIConditionOperator.NotMe)
                        return moIntegerCollection;
                    return moIntegerCollection;
                case UIFieldTypes.Currency:
                    return moDoubleCollection;
                case UIFieldTypes.Decimal:
                    return moDoubleCollection;
                case UIFieldTypes.Integer:
                    return moIntegerCollection;
                case UIFieldTypes.Identity:
                    return moIntegerCollection;
                // AddValue stores nothing for Lookup, so this list is empty unless integers were
                // added directly or the same list was filled through another path.
                case UIFieldTypes.Lookup:
                    return moIntegerCollection;
                case UIFieldTypes.YesNo:
                    return moYesNoCollection;
                // Date, Time and DateTime all return the same result, chosen only by the operator.
                case UIFieldTypes.Date:
                    return GetDateTimeFilterValueList();
                case UIFieldTypes.Time:
                    return GetDateTimeFilterValueList();
                case UIFieldTypes.DateTime:
                    return GetDateTimeFilterValueList();

                case UIFieldTypes.PrimaryNameKey:
                    return moTextCollection;
                case UIFieldTypes.PickListSingle:
                    return moTextCollection;
                case UIFieldTypes.Enum:
                    return moIntegerCollection;
                case UIFieldTypes.BitMask:
                    return moIntegerCollection;
                // Callers must check for null here before counting or iterating the values.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Always returns 0, whatever user name is passed.
        /// </summary>
        private int GetUserID(string UserName)
        {
            return 0;
        }
      
        /// <summary>
        /// These getters index the lists directly. An index at or past Count throws
        /// ArgumentOutOfRangeException, and an empty list throws for index 0.
        /// </summary>
        private int GetNumericValue(int index)
        {
            return moIntegerCollection[index];
        }

        private string GetTextValue(int index)
        {
            return moTextCollection[index];
        }

        /// <summary>
        /// This reads the date list, not the time list, so values added through AddTimeValue are
        /// not reachable here.
        /// </summary>
        private DateTime GetDateTimeValue(int index)
        {
            return ((DateTime)(moDateCollection[index]));
        }

        private bool GetBooleanValue(int index)
        {
            return ((bool)(moYesNoCollection[index]));
        }

        //Sets all field values for filtering row.
        public void SetSmallTextFieldValue(string value)
        {
            // Each setter lowercases its value, so passing null throws a NullReferenceException.
            msSmallTextFieldvalue = value.ToLower();
        }

        /// <summary>
        /// ToLower uses the current culture, so the lowercased text can differ between cultures for
        /// some letters.
        /// </summary>
        public void SetLargeTextFieldValue(string value)
        {
            msLargeTextFieldvalue = value.ToLower();
        }

        /// <summary>
        /// Boolean, date and numeric field values are stored unchanged, with no conversion.
        /// </summary>
        public void SetBooleanFieldValue(bool value)
        {
            mbBooleanFieldvalue = value;
        }

        public void SetDateTimeFieldValue(DateTime value)
        {
            mdDateTimeFieldvalue = value;
        }

        /// <summary>
        /// The user field is kept as lowercased text, while user filter values are stored as
        /// integers in the integer list.
        /// </summary>
        public void SetUserFieldValue(string value)
        {
            msUserFieldvalue = value.ToLower();
        }

        public void SetNumericFieldValue(int value)
        {
            miNumericFieldvalue = value;
        }

        /// <summary>
        /// Tests a record's text against the stored values. Each positive operator matches if any
        /// value matches, and each negative operator matches only if no value does. With an empty
        /// list the positive operators give false and the negative ones give true. Operators not
        /// handled here give false.
        /// </summary>
        private bool EvaluateTextValue(string Value)
        {
            // Starting at false makes every operator without a branch below, such as GreaterThan,
            // return false for text.
            bool bRecordMatch = false;

            // Example: the record text "abc" against the stored values ["x", "ABC"] misses the
            // first and matches the second, so the result is true.
            if (meConditionOperator == UIConditionOperator.EqualTo)
            {
                for (int i = 0; i < moTextCollection.Count; i++) 
                {
                    // EqualTo and NotEqualTo ignore case using the current culture, because the
                    // Set methods lowercase the record text.
                    if (string.Equals(Value, moTextCollection[i], StringComparison.CurrentCultureIgnoreCase))
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.NotEqualTo)
            {
                // The result starts as true and flips to false at the first equal value. With
                // stored values ["a", "b"] the record "c" gives true.
                bRecordMatch = true;

                for (int i = 0; i < moTextCollection.Count; i++) 
                {
                    if (string.Equals(Value, moTextCollection[i], StringComparison.CurrentCultureIgnoreCase))
                    {
                        bRecordMatch = false;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.BeginsWith)
            {
                // Value is dereferenced only inside the loop, so a null record text throws only
                // when the list is not empty. A stored empty string matches every record, and a
                // stored null makes StartsWith throw ArgumentNullException.
                string valueString;
                for (int i = 0; i < moTextCollection.Count; i++)
                {
                    valueString = moTextCollection[i];
                    // BeginsWith and EndsWith, and their negations, ignore case using the current
                    // culture.
                    if (Value.StartsWith(valueString, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Example: the record text "invoice-7" with the stored value "INV" matches
                        // here.
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.EndsWith)
            {
                // Example: the record text "report.pdf" ends with the stored value ".PDF" and
                // matches.
                string valueString;
                for (int i = 0; i <moTextCollection.Count; i++)
                {
                    valueString = moTextCollection[i];
                    if (Value.EndsWith(valueString, StringComparison.CurrentCultureIgnoreCase))
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.DoesNotBeginWith)
            {
                // This is the negation of BeginsWith. One stored prefix that matches is enough to
                // reject the record.
                bRecordMatch = true;
                string valueString;
                for (int i = 0; i < moTextCollection.Count; i++)
                {
                    valueString = moTextCollection[i];
                    if (Value.StartsWith(valueString, StringComparison.CurrentCultureIgnoreCase))
                    {
                        bRecordMatch = false;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.DoesNotEndWith)
            {
                // A stored empty string rejects every record here, because every string ends with
                // the empty string.
                bRecordMatch = true;
                string valueString;
                for (int i = 0; i < moTextCollection.Count; i++)
                {
                    valueString = moTextCollection[i];
                    if (Value.EndsWith(valueString, StringComparison.CurrentCultureIgnoreCase))
                    {
                        bRecordMatch = false;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.DoesNotContain)
            {
                // IndexOf returns 0 for an empty search string, so a stored empty value makes
                // every record fail DoesNotContain.
                bRecordMatch = true;
                
                string valueString;
                for (int i = 0; i < moTextCollection.Count; i++)
                {
                    valueString = moTextCollection[i];
                    // Contains and DoesNotContain ignore case using the current culture, like the
                    // BeginsWith and EndsWith checks.
                    if (Value.IndexOf(valueString, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        bRecordMatch = false;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.Contains)
            {
                // Example: the record text "monthly report" with the stored value "REP" returns an
                // index of 8, so the record matches.
                string valueString;
                for (int i = 0; i < moTextCollection.Count; i++)
                {
                    valueString = moTextCollection[i];
                    if (Value.IndexOf(valueString, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }

            return bRecordMatch;
        }

        /// <summary>
        /// GreaterThan matches if the value exceeds any stored value. For example, 5 against the
        /// stored values [10, 3] matches because 5 &gt; 3.
        /// </summary>
        private bool EvaluateIntegerValue(int Value)
        {

            // Every branch below tests each value and stops at the first hit. With several values
            // the test is an OR, so LessThan really means below the largest stored value: 7
            // against [5, 10] matches because 7 < 10.
            bool bRecordMatch = false;

            if (meConditionOperator == UIConditionOperator.GreaterThan)
            {
                for (int i = 0; i < moIntegerCollection.Count; i++)
                {
                    if (Value > moIntegerCollection[i])
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.LessThan)
            {
                // Example: the value 12 against [5, 10] finds no larger stored value, so the
                // result is false.
                for (int i = 0; i < moIntegerCollection.Count; i++)
                {
                    if (Value < moIntegerCollection[i])
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.LessThanEqualTo)
            {
                // With LessThanEqualTo, a value equal to any stored value matches, so 10 against
                // [10] is true.
                for (int i = 0; i < moIntegerCollection.Count; i++)
                {
                    if (Value <= moIntegerCollection[i])
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.GreaterThanEqualTo)
            {
                // With an empty list, every comparison operator returns false, because the loop
                // never runs.
                for (int i = 0; i < moIntegerCollection.Count; i++)
                {
                    if (Value >= moIntegerCollection[i])
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.EqualTo)
            {
                // Example: the value 3 against [1, 3] matches at the second entry.
                for (int i = 0; i < moIntegerCollection.Count; i++)
                {
                    if (Value == moIntegerCollection[i])
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.NotEqualTo)
            {
                // NotEqualTo is true only when no stored value equals the record value. With an
                // empty list it stays true.
                bRecordMatch = true;
                for (int i = 0; i < moIntegerCollection.Count; i++)
                {
                    if (Value == moIntegerCollection[i])
                    {
                        bRecordMatch = false;
                        break;
                    }
                }
            }
            return bRecordMatch;
        }

        /// <summary>
        /// The comparisons here use the double list, which holds the money and decimal values
        /// added through AddValue.
        /// </summary>
        private bool EvaluateDoubleValue(double Value)
        {

            // EqualTo and NotEqualTo here use exact ==, so 0.1 + 0.2 is not equal to a stored 0.3,
            // because the sum is 0.30000000000000004. NaN equals nothing, so NotEqualTo gives true
            // for it.
            bool bRecordMatch = false;

            // As in the integer version, each comparison is true if it holds for any one stored
            // value.
            if (meConditionOperator == UIConditionOperator.GreaterThan)
            {
                for (int i = 0; i < moDoubleCollection.Count; i++)
                {
                    if (Value > moDoubleCollection[i])
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.LessThan)
            {
                for (int i = 0; i < moDoubleCollection.Count; i++)
                {
                    if (Value < moDoubleCollection[i])
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.LessThanEqualTo)
            {
                for (int i = 0; i < moDoubleCollection.Count; i++)
                {
                    if (Value <= moDoubleCollection[i])
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.GreaterThanEqualTo)
            {
                for (int i = 0; i < moDoubleCollection.Count; i++)
                {
                    if (Value >= moDoubleCollection[i])
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.EqualTo)
            {
                for (int i = 0; i < moDoubleCollection.Count; i++)
                {
                    if (Value == moDoubleCollection[i])
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.NotEqualTo)
            {
                bRecordMatch = true;
                for (int i = 0; i < moDoubleCollection.Count; i++)
                {
                    if (Value == moDoubleCollection[i])
                    {
                        bRecordMatch = false;
                        break;
                    }
                }
            }
            return bRecordMatch;
        }

        /// <summary>
        /// Only the calendar date is compared and the time of day is ignored, so 10:00 and 23:00 on
        /// the same day are equal. On, OnorAfter and OnorBefore compare like EqualTo,
        /// GreaterThanEqualTo and LessThanEqualTo.
        /// </summary>
        private bool EvaluateDateValue(DateTime Value)
        {
            // The relative date operators, such as Today or LastXDays, have no branch here and
            // return false.
            bool bRecordMatch = false;
            
            DateTime poDateValue;

            // The stored date's time is dropped too, so a value stored at 23:59 still matches a
            // record from that same day at 00:01.
            if (meConditionOperator == UIConditionOperator.EqualTo || meConditionOperator == UIConditionOperator.On)
            {
                for (int i = 0; i < moDateCollection.Count; i++)
                {
                    poDateValue = moDateCollection[i];
                    if (Value.Date == poDateValue.Date)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.NotEqualTo)
            {
                // A record is rejected if it falls on the same day as any stored date.
                bRecordMatch = true;
                
                for (int i = 0; i < moDateCollection.Count; i++)
                {
                    poDateValue = moDateCollection[i];
                    if (Value.Date == poDateValue.Date)
                    {
                        bRecordMatch = false;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.GreaterThan)
            {
                // GreaterThan needs a strictly later day. The same day at a later hour does not
                // count.
                for (int i = 0; i < moDateCollection.Count; i++)
                {
                    poDateValue = moDateCollection[i];
                    if(Value.Date > poDateValue.Date)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.GreaterThanEqualTo || meConditionOperator == UIConditionOperator.OnorAfter)
            {
                // OnorAfter is inclusive, so a record on the stored day matches.
                for (int i = 0; i < moDateCollection.Count; i++)
                {
                    poDateValue = moDateCollection[i];
                    if(Value.Date >= poDateValue.Date)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.LessThan)
            {
                // LessThan needs a strictly earlier day than at least one stored date.
                for (int i = 0; i < moDateCollection.Count; i++)
                {
                    poDateValue =  moDateCollection[i];
                    if (Value.Date < poDateValue.Date)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.LessThanEqualTo || meConditionOperator == UIConditionOperator.OnorBefore)
            {
                // OnorBefore is inclusive in the same way as OnorAfter.
                for (int i = 0; i < moDateCollection.Count; i++)
                {
                    poDateValue = moDateCollection[i];
                    if(Value.Date <= poDateValue.Date)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }

            return bRecordMatch;
        }

        /// <summary>
        /// Compares full DateTime values, ticks included, against the time list. A date part that
        /// differs makes two identical clock times unequal.
        /// </summary>
        private  bool EvaluateTimeValue(DateTime Value)
        {
            // This method reads only the time list. With nothing added through AddTimeValue, each
            // positive operator gives false and NotEqualTo gives true.
            bool bRecordMatch = false;

            DateTime poDateValue;

            // The == comparison on DateTime compares ticks only, so two values that differ only in
            // Kind still count as equal.
            if (meConditionOperator == UIConditionOperator.EqualTo)
            {
                for (int i = 0; i < moTimeCollection.Count; i++)
                {
                    poDateValue = moTimeCollection[i];

                    if (Value == poDateValue)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.NotEqualTo)
            {
                bRecordMatch = true;

                for (int i = 0; i < moTimeCollection.Count; i++)
                {
                    poDateValue = moTimeCollection[i];

                    if (Value == poDateValue)
                    {
                        bRecordMatch = false;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.GreaterThan)
            {
                for (int i = 0; i < moTimeCollection.Count; i++)
                {
                    poDateValue = moTimeCollection[i];

                    // Because the date part is compared too, 09:00 on a later day is greater than
                    // 17:00 on an earlier day.
                    if (Value > poDateValue)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.GreaterThanEqualTo)
            {
                for (int i = 0; i < moTimeCollection.Count; i++)
                {
                    poDateValue = moTimeCollection[i];

                    if (Value >= poDateValue)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.LessThan)
            {
                for (int i = 0; i < moTimeCollection.Count; i++)
                {
                    poDateValue = moTimeCollection[i];

                    if (Value < poDateValue)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.LessThanEqualTo)
            {
                for (int i = 0; i < moTimeCollection.Count; i++)
                {
                    poDateValue = moTimeCollection[i];

                    if (Value <= poDateValue)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }

            return bRecordMatch;
        }  

        /// <summary>
        /// Only EqualTo and NotEqualTo are supported for booleans. Any other operator gives false.
        /// </summary>
        private bool EvaluateBooleanValue(bool Value)
        {
            // Operators such as GreaterThan have no branch here and return false.
            bool bRecordMatch = false;
            bool poValue;

            // Example: the record value true against the stored [false, true] matches at the
            // second entry.
            if (meConditionOperator == UIConditionOperator.EqualTo)
            {
                for (int i = 0; i < moYesNoCollection.Count; i++)
                {
                    poValue =  moYesNoCollection[i];
                    if (Value == poValue)
                    {
                        bRecordMatch = true;
                        break;
                    }
                }
            }
            else if (meConditionOperator == UIConditionOperator.NotEqualTo)
            {
                // With both true and false stored, this never matches, because one of them always
                // equals the record value.
                bRecordMatch = true;

                for (int i = 0; i < moYesNoCollection.Count; i++)
                {
                    poValue = moYesNoCollection[i];
                    if (Value == poValue)
                    {
                        bRecordMatch = false;
                        break;
                    }
                }
            }

            return bRecordMatch;
        }

        /// <summary>
        /// Returns the date list, the integer count list, or null when the operator carries no
        /// values.
        /// </summary>
        private IList GetDateTimeFilterValueList()
        {
            // The operator groups match AddValue's date switch, so the list returned is the one
            // AddValue fills for that operator.
            switch (meConditionOperator)
            {
                case UIConditionOperator.On:
                case UIConditionOperator.OnorAfter:
                case UIConditionOperator.OnorBefore:
                    // The same date list serves Date, Time and DateTime columns.
                    return moDateCollection;
                case UIConditionOperator.Yesterday:
                case UIConditionOperator.Today:
                case UIConditionOperator.Tomorrow:
                case UIConditionOperator.Next7Days:
                case UIConditionOperator.Last7Days:
                case UIConditionOperator.NextWeek:
                case UIConditionOperator.LastWeek:
                case UIConditionOperator.ThisWeek:
                case UIConditionOperator.NextMonth:
                case UIConditionOperator.LastMonth:
                case UIConditionOperator.ThisMonth:
                case UIConditionOperator.NextYear:
                case UIConditionOperator.LastYear:
                case UIConditionOperator.ThisYear:
                    // These operators carry no stored values, so callers get null instead of an
                    // empty list.
                    return null;
                case UIConditionOperator.LastXHours:
                case UIConditionOperator.NextXHours:
                case UIConditionOperator.LastXDays:
                case UIConditionOperator.NextXDays:
                case UIConditionOperator.LastXWeeks:
                case UIConditionOperator.NextXWeeks:
                case UIConditionOperator.LastXMonths:
                case UIConditionOperator.NextXMonths:
                case UIConditionOperator.LastXYears:
                case UIConditionOperator.NextXYears:
                    // Returns the counts stored by AddValue, such as 3 for LastXDays.
                    return moIntegerCollection;
                // EqualTo, GreaterThan and the other comparison operators return null for date
                // columns, even though EvaluateDateValue handles them.
                default:
                    return null;
            }
        }
    }
}
