/*
 * Case, priority, bug, comment and error-report enums. DTOs store them as ints, so member order
 * fixes the stored numbers; for example, Closed is 3.
 */
namespace MyWork.Linux
{
    public enum SysCaseState
    {
        New,
        Active,
        Resolved,
        Closed
    }

    public enum SysCasePriority
    {
        Low,
        Normal,
        High,
        Critical
    }

    public enum SysBugType
    {
        Bug,
        Feature
    }

    public enum SysCommentType
    {
        Normal,
        Important
    }

    public enum SysErrorReportState
    {
        New,
        Assigned,
        Resolved,
        Ignored
    }
}
