/*
 * Assembles a work order DTO from a work order and its operations: overall and milestone status,
 * system and subsystem names, punch point summary, notification, distinct planners and one block
 * for each activity code. GetActivityCodes groups the operations by activity code, and each group
 * goes through ActivityCodeDetailsJsonWriter, while names and punch points are delegated to
 * SystemNameDetailsJsonWriter and PunchPointDetailsJsonWriter.
 */
namespace CYVIVEX.DALVAVO.Utils
{
    using System;
    using System.Collections.Generic;
    using CYVIVEX.Kernel;
    using CYVIVEX.DALVAVO.DTO;

    /// <summary>
    /// Writes a <see cref="WorkOrder"/> and all its associated <see cref="ActivityCode"/> and <see cref="Operation"/> into a JSON file.
    /// </summary>
    public class WorkorderDetailsJsonWriter : BaseJsonWriter<WorkorderDetails>
    {
        /// <summary>
        /// The dataset.
        /// </summary>
        public WorkOrder Workorder { get; private set; }

        public List<Operation> Operations { get; private set; }

        public WorkorderDetailsJsonWriter(WorkOrder workorder, List<Operation> operations)
        {
            Workorder = workorder ?? throw new ArgumentNullException("Workorder must not be null");
            Operations = operations ?? throw new ArgumentNullException("Operations must not be null");
        }

        public override WorkorderDetails AssembleDetails()
        {
            List<ActivityCodeDetails> activityCodeDetailsList = new List<ActivityCodeDetails>();
            Dictionary<ActivityCode, List<Operation>> activityCodes = GetActivityCodes();

            foreach (ActivityCode ac in activityCodes.Keys)
            {

                activityCodeDetailsList.Add(new ActivityCodeDetailsJsonWriter(ac, activityCodes[ac]).AssembleDetails());
            }

            // Status and MilestoneStatus use all operations, including those without an activity
            // code, which appear in no ActivityCodes block; a missing system or subsystem yields
            // null rather than empty names.
            return new WorkorderDetails
            {
                ID = Workorder.UID,
                Status = (int)Operation.CalculateActivityCodeStatus(Operations),
                MilestoneStatus = (int)WorkOrder.GetWOMilestoneStatus(Operations),
                System = Workorder.System != null ? new SystemNameDetailsJsonWriter(Workorder.System).AssembleDetails() : null,
                Subsystem = Workorder.SubSystem != null ? new SystemNameDetailsJsonWriter(Workorder.SubSystem).AssembleDetails() : null,
                PunchPointInfo = new PunchPointDetailsJsonWriter(Workorder.PunchPoints()).AssembleDetails(),
                Notification = Workorder.NotificationInfo(),
                Planner = GetPlanners().ToArray(),
                ActivityCodes = activityCodeDetailsList.ToArray(),
            };

        }
        private Dictionary<ActivityCode, List<Operation>> GetActivityCodes()
        {
            Dictionary<ActivityCode, List<Operation>> activityCodes = new Dictionary<ActivityCode, List<Operation>>();
            foreach (Operation op in Operations)
            {
                ActivityCode ac = op.ActivityCode;
                // Operations without an activity code are left out of the grouping.
                if (ac == null) { continue; }

                // Uses the ActivityCode object as the key, so dictionary equality for ActivityCode
                // decides which operations share a block; operations on codes X, Y, X give X with
                // two operations and Y with one.
                if (!activityCodes.TryGetValue(ac, out List<Operation> operations))
                {
                    operations = new List<Operation>();
                    activityCodes.Add(ac, operations);
                }
                operations.Add(op);
            }
            return activityCodes;
        }

        private List<string> GetPlanners()
        {
            List<string> planners = new List<string>();
            foreach (Operation op in Operations)
            {
                // Keeps the first occurrence of each planner in operation order, so planners P, Q,
                // P give [P, Q].
                if (!planners.Contains(op.Planner()))
                {
                    planners.Add(op.Planner());
                }
            }
            return planners;
        }
    }
}
