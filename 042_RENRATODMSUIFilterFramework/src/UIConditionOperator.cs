namespace RENRATO.DMS.UIFilterFramework
{
    /// <summary>
    /// XML stores operators by name. Enum.IsDefined is case sensitive, so the names must match
    /// exactly when they are written.
    /// </summary>
    public enum UIConditionOperator
    {
        EqualTo = 1,
        NotEqualTo = 2,
        Contains = 3,
        BeginsWith = 4,
        EndsWith = 5,
        LessThan = 6,
        GreaterThan = 7,
        LessThanEqualTo = 8,
        GreaterThanEqualTo = 9,
        DoesNotBeginWith = 10,
        DoesNotEndWith = 11,
        DoesNotContain = 12,
        On = 13,
        OnorAfter = 14,
        OnorBefore = 15,
        Yesterday = 16,
        Today = 17,
        Tomorrow = 18,
        Next7Days = 19,
        Last7Days = 20,
        NextWeek = 21,
        LastWeek = 22,
        ThisWeek = 23,
        NextMonth = 24,
        LastMonth = 25,
        ThisMonth = 26,
        NextYear = 27,
        LastYear = 28,
        ThisYear = 29,
        LastXHours = 30,
        NextXHours = 31,
        LastXDays = 32,
        NextXDays = 33,
        LastXWeeks = 34,
        NextXWeeks = 35,
        LastXMonths = 36,
        NextXMonths = 37,
        LastXYears = 38,
        NextXYears = 39,
        Me = 40,
        NotMe = 41,
        Null = 42,
        NotNull = 43,
    }
}
