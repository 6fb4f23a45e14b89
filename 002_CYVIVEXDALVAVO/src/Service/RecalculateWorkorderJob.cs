using System.Runtime.Serialization;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Utils;

namespace CYVIVEX.DALVAVO.Service
{
    /// <summary>
    /// Centralizes the recalculation of the relevant data of a <see cref="WorkOrder"/>
    /// All relevant calculations should be triggered here.
    /// </summary>
    [DataContract]
    public class RecalculateWorkorderJob : DalvavoObjectBasedJob<WorkOrder>
    {
        /// <summary>
        /// Retrieves the <see cref="WorkOrder"/>
        /// </summary>
        public WorkOrder Workorder { get => DalvavoObject; }

        /// <summary>
        /// The work order is held by the base class and read back through DalvavoObject.
        /// </summary>
        public RecalculateWorkorderJob(WorkOrder workorder) : base(workorder) { }

        /// <summary>
        /// Prevents that this job is scheduled while an other TurnaroundProject related task is running
        /// </summary>
        /// <returns></returns>
        public override bool IsSchedulingAllowed()
        {
            // Scheduling is allowed only when the base class allows it and the creation of the
            // turnaround project has finished (Created), so a recalculation never runs against a
            // half-copied project.
            if (base.IsSchedulingAllowed())
            {
                return Workorder.TurnaroundProject.CreationStatusIsIn(ProjectCreationStatus.Created);
            }

            // Reached when the base class refuses scheduling.
            return false;
        }

        /// <summary>
        /// Recalculates a <see cref="WorkOrder"/>
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            // Returns false when there is no work order or either step fails.
            return RecalculateWorkorder();
        }

        /// <summary>
        /// Recalculates a <see cref="WorkOrder"/>
        /// </summary>
        /// <returns></returns>
        protected bool RecalculateWorkorder()
        {
            // A null work order counts as a failure, not as nothing to do.
            if (Workorder != null)
            {
                // Both steps always run; a failure in the first does not skip the second.
                var success = true;

                // calculate the operations of a sap order (converted to JSON)
                var recalculateOperationsJob = GetRecalculateOperationsJob(Workorder);
                // Subclasses may return null from the factory to skip this step, which then does
                // not count as a failure.
                if (recalculateOperationsJob != null)
                {
                    var recalculateOperationsSuccessful = recalculateOperationsJob.Execute();
                    // The result is combined with and-assignment, so one failed step makes the
                    // whole result false without stopping later steps.
                    success &= recalculateOperationsSuccessful;
                }

                // calculate the workorder overview (workpackage overview) in JSON format
                var recalculateWorkorderJsonJob = GetRecalculateWorkorderJsonJob(Workorder);
                // The overview runs after the operations so that it sees the recalculated
                // operation data.
                if (recalculateWorkorderJsonJob != null)
                {
                    var recalculateWorkorderJsonSuccessful = recalculateWorkorderJsonJob.Execute();
                    success &= recalculateWorkorderJsonSuccessful;
                }

                return success;
            }

            return false;
        }

        /// <summary>
        /// Factory method for generating <see cref="RecalculateOperationsJob"/>s
        /// </summary>
        /// <param name="wo"></param>
        /// <returns></returns>
        protected virtual RecalculateOperationsJob GetRecalculateOperationsJob(WorkOrder wo) => new RecalculateOperationsJob(wo);

        /// <summary>
        /// Factory method for generating <see cref="RecalculateWorkorderJsonJob"/>s
        /// </summary>
        /// <param name="wo"></param>
        /// <returns></returns>
        protected virtual RecalculateWorkorderJsonJob GetRecalculateWorkorderJsonJob(WorkOrder wo) =>new RecalculateWorkorderJsonJob(wo);

        /// <summary>
        /// Friendly name of this job
        /// </summary>
        public override string JobName => "00 Recalculate WorkOrder (Recalculates WorkOrders and Operations)";
    }
}
