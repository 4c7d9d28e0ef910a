/*
 * Logical operators; ftNotset is zero, so it is the enum's default.
 */
namespace RENRATO.DMS.UIFilterFramework
{
    public enum UILogicalOperator
    {
        ftNotset = 0,
        ftAnd = 1,
        ftOr = 2,
        ftNot = 3,
        ftXOr = 4,
    }
}
