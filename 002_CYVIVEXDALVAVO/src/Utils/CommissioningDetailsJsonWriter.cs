/*
 * Summarizes a commissioning task and its operations into a CommissioningDetails DTO holding the
 * task ID, the operation count, the count of finished operations and a status code.
 * AssembleDetails walks the operation list once, and the nested enum gives the integer codes
 * written to the DTO.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using System;
    using System.Collections.Generic;
    using CYVIVEX.Kernel;
    using CYVIVEX.DALVAVO.DTO;

    public class CommissioningDetailsJsonWriter : BaseJsonWriter<CommissioningDetails>
    {
        public CommissioningTaskInspection Task { get; private set; }

        public List<Operation> Operations { get; private set; }

        public CommissioningDetailsJsonWriter(CommissioningTaskInspection commissioningTask, List<Operation> operations)
        {
            Task = commissioningTask ?? throw new ArgumentNullException(nameof(commissioningTask));
            Operations = operations ?? throw new ArgumentNullException("Operations must not be null");
        }

        public override CommissioningDetails AssembleDetails()
        {
            CommissioningDetails commissioningDetails = new CommissioningDetails
            {
                ID = Task.UID,
                Total = Operations.Count
            };

            // Starts true, so an empty list counts as all finished: zero operations give Total 0,
            // Finished 0 and status Completed (20).
            bool allOperationsFinished = true;
            bool anyOperationOngoing = false;

            foreach (Operation op in Operations)
            {
                // Any VALUE above zero counts as ongoing, whether or not the operation is
                // finished.
                bool isOngoing = op.VALUE > 0;
                bool isFinish = op.IsFinishedOrNa;

                allOperationsFinished &= isFinish;
                anyOperationOngoing |= isOngoing;

                if (isFinish)
                {
                    commissioningDetails.Finished++;
                }
            }

            CommissioningStatus status = CommissioningStatus.NotStarted;
            // Completed takes precedence over Ongoing. Three operations, two finished and one
            // unfinished with VALUE 5, give Finished 2 and Ongoing (10); if none had VALUE above
            // zero the status would stay NotStarted (0).
            if (allOperationsFinished)
            {
                status = CommissioningStatus.Completed;
            }
            else if (anyOperationOngoing)
            {
                status = CommissioningStatus.Ongoing;
            }
            commissioningDetails.Status = (int)status;
            return commissioningDetails;
        }

        // Corresponds to the enum in the client app. 
        public enum CommissioningStatus : int
        {
            NotApplicable = 50,
            NotStarted = 0,
            Ongoing = 10,
            Completed = 20,
            Undefined = -1
        }

    }
}
