/*
 * Job that rebuilds one commissioning task inspection's JSON from the task and its operations with
 * CommissioningDetailsJsonWriter, saving the task if it is not saved yet. Unlike the project-based
 * jobs, Execute has no status precondition; RecalculateCommissioningTasksJob runs it directly for
 * each operation-based task.
 */
using System.Runtime.Serialization;
using CYVIVEX.DALVAVO.Utils;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class RecalculateCommissioningTaskJob : DalvavoObjectBasedJob<CommissioningTaskInspection>
    {
        public const string RECALCULATE_COMMISSIONING_TASK_NAME = "Recalculate Commissioning Task";
        public RecalculateCommissioningTaskJob(CommissioningTaskInspection task) : base(task)
        { }

        public CommissioningTaskInspection Task => DalvavoObject;

        public override bool Execute()
        {
            return RecalculateCommissioningTask();
        }

        protected bool RecalculateCommissioningTask()
        {
            if (Task != null)
            {
                var cdw = new CommissioningDetailsJsonWriter(Task, Task.Operations());
                if (cdw != null)
                {
                    // The JSON is replaced as a whole, not merged with the previous value.
                    Task.JSON = cdw.Values();

                    if (!Task.IsSaved())
                        Task.Save();

                    // Returns what IsSaved reports after the save, so a save that did not take
                    // effect shows as false.
                    return Task.IsSaved();
                }
            }

            return false;
        }

        public override string JobName => RECALCULATE_COMMISSIONING_TASK_NAME;
    }
}
