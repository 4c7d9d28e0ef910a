using System;

namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// Values are stored by number, so renumbering breaks existing data; the negative values are
    /// query-only kinds outside the normal 1 to 15 range.
    /// </summary>
    public enum UIFieldTypes
    {
        //do not Change the order of following enum
        None = 0,
        Text = 1,
        Memo = 2,
        Email = 3,
        Url = 4,
        Integer = 5,
        Decimal = 6,
        Currency = 7,
        Date = 8,
        Time=9,
        DateTime=10,
        YesNo = 11,
        PickListSingle=12,
        PickListMultiple=13,
        Lookup = 14,
        Enum=15,
        Phone = 16,
        FixedText = 17,
        BuiltInDate = 18,
        RTF = 19,
        AmountOfTime = 20,
        BigInteger = 21,
        //do not Change the order of following enum
        Identity = -1,//used in qryStmnts only
        //do not Change the order of following enum
        User = -2,//used in qryStmnts only
        //do not Change the order of following enum
        PrimaryNameKey = -3,//used in qryStmnts only
        //do not Change the order of following enum
        BitMask = -4,//used in qryStmnts only
    }
}
