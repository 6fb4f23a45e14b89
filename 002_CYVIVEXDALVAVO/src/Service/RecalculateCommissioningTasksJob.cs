/*
 * Project job that, once the project is Created, recalculates every operation-based commissioning
 * task of the project by running a RecalculateCommissioningTaskJob on each in turn.
 */
using System.Runtime.Serialization;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class RecalculateCommissioningTasksJob : ProjectBasedJob
    {
        public RecalculateCommissioningTasksJob(TurnaroundProject project) : base(project)
        { }

        public override bool Execute()
        {
            return base.Execute() && RecalculateCommissioningTasks();
        }

        protected bool RecalculateCommissioningTasks()
        {
            if (Project != null)
            {
                CYVIVEXClassList<CommissioningTaskInspection> tasks = Project.GetAllComissioningTasks();                //add all operation based tasks
                // Starts true, so a project without operation-based tasks succeeds; &= keeps
                // processing the remaining tasks after a failure, e.g. results true, false, true
                // give false.
                bool success = true;
                foreach (CommissioningTaskInspection task in tasks)
                {
                    if (task.IsOperationBasedTask())
                    {
                        var job = new RecalculateCommissioningTaskJob(task);
                        if (job != null)
                        {
                            success &= job.Execute();
                        }
                    }
                }
                return success;
            }

            // Reached only when the project cannot be resolved.
            return false;
        }

        public override string JobName => "04 Recalculate Commissioning Tasks";
    }
}
