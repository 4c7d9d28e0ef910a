/*
 * Workflow priorities ordered numerically: Low 1, Normal 2, High 3.
 */
namespace RENRATO.DMS.Globals
{
    public enum WorkflowPriority
    {
        Low = 1,
        Normal = 2,
        High = 3,
    }
}
