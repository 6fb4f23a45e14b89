/*
 * Job bound to one work order that runs a RecalculateOperationJob for each of its operations,
 * combining the results so that one failure makes the whole run false while the rest still run.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class RecalculateOperationsJob : DalvavoObjectBasedJob<WorkOrder>
    {
        public const string RECALCULATE_OPERATIONS_NAME = "Recalculate Operations from Workorder";
        public RecalculateOperationsJob(WorkOrder workorder) : base(workorder)
        { }

        public WorkOrder Workorder => DalvavoObject;

        public override bool Execute()
        {
            return RecalculateOperations();
        }

        protected bool RecalculateOperations()
        {
            // Stays true for a work order without operations.
            bool success = true;
            foreach (var op in Workorder.Operations())
            {
                RecalculateOperationJob job = GetRecalculateOperationJob(op);
                if (job != null)
                {
                    success &= job.Execute();
                }
            }

            return success;
        }

        /// <summary>
        /// Virtual so a subclass can substitute the per-operation job, or return null to skip an
        /// operation.
        /// </summary>
        protected virtual RecalculateOperationJob GetRecalculateOperationJob(Operation op)
        { 
            return new RecalculateOperationJob(op); 
        }

        public override string JobName => RECALCULATE_OPERATIONS_NAME;
    }
}
