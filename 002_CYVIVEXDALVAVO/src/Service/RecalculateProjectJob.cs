/*
 * Project job that, once the project is Created and its status information update is online,
 * recalculates filter values, work orders and commissioning tasks in that order, each through a
 * virtual factory method a subclass can override. Results are combined with &=, so every step runs
 * even after an earlier one fails and any failure gives false.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class RecalculateProjectJob : ProjectBasedJob
    {
        public RecalculateProjectJob(TurnaroundProject project) : base(project)
        { }

        public override bool Execute()
        {
            return base.Execute() && RecalculateProject();
        }

        protected bool RecalculateProject()
        {
            if (Project != null)
            {
                bool success = true;
                // When status updates are not online nothing is recalculated, and the job still
                // returns true.
                if (Project.UpdateStatusInformationIsOnline())
                {
                    // The sub-jobs run directly here rather than being dispatched; the filter and
                    // commissioning task jobs repeat the Created check in their own Execute.
                    var job = GetRecalculateFilterValuesJob(Project);
                    if (job != null)
                    {
                        success &= job.Execute();
                    }

                    var workordersJob = GetRecalculateWorkordersJob(Project);
                    if (workordersJob != null)
                    {
                        success &= workordersJob.Execute();
                    }

                    var commissioningTasksJob = GetRecalculateCommissioningTasksJob(Project);
                    if (commissioningTasksJob != null)
                    {
                        success &= commissioningTasksJob.Execute();
                    }
                }

                return success;
            }

            // Reached only when the project cannot be resolved.
            return false;
        }

        protected virtual RecalculateFilterValuesJob GetRecalculateFilterValuesJob(TurnaroundProject prj)
        {
            return new RecalculateFilterValuesJob(prj);
        }

        protected virtual RecalculateWorkordersJob GetRecalculateWorkordersJob(TurnaroundProject prj)
        {
            return new RecalculateWorkordersJob(prj);
        }

        protected virtual RecalculateCommissioningTasksJob GetRecalculateCommissioningTasksJob(TurnaroundProject prj)
        {
            return new RecalculateCommissioningTasksJob(prj);
        }
        public override string JobName => "03 Recalculate Project (Recalculates Filter, WorkOrders, Operations and Commissioning Tasks)";
    }
}
