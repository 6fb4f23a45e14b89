// Stand-in for the host platform: maintenance task management (CYVIVEX.MRO). A task's progress is its VALUE.
using System;
using CYVIVEX.Kernel;

namespace CYVIVEX.MRO
{
    public interface ITask
    {
        double GetProgress();
        DateTime GetPlannedStart();
        DateTime GetPlannedEnd();
    }

    public interface ITaskOwner { }

    public interface ITaskItem { }

    public interface ITaskChild
    {
        ITaskOwner TaskOwner();
        string GetTaskOwnerLinkName();
    }

    public interface IJob { }

    public interface IProgressReportingTask { }

    public class MROTaskManager
    {
        /// <summary>The progress value that marks a task as not applicable.</summary>
        public const double NOT_APPLICABLE = -1.0;

        public double GetProgress(ITask task)
        {
            return task is BaseClass bc && bc.TryGetPropertyValue("VALUE", out double value) ? value : 0.0;
        }

        public bool ValueIsNA(ITask task)
        {
            return task is BaseClass bc && bc.TryGetPropertyValue("VALUE", out double value) && value == NOT_APPLICABLE;
        }
    }

    public static class MROManager
    {
        public static object Instance(BaseClass item) { return item is ITask ? new MROTaskManager() : null; }
    }
}
