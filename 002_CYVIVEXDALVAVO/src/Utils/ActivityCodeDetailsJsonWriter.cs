namespace CYVIVEX.DALVAVO.Utils
{
    using System;
    using System.Collections.Generic;
    using CYVIVEX.Kernel;
    using CYVIVEX.DALVAVO.DTO;

    /// <summary>
    /// Writes a <see cref="ActivityCode"/> and all its associated <see cref="Operation"/> into a JSON file.
    /// </summary>
    public class ActivityCodeDetailsJsonWriter : BaseJsonWriter<ActivityCodeDetails>
    {
        public static Guid OPERATION_METACLASS_UID = new Guid("c62129aa-067a-4653-8e94-1f7780bc2ae5");

        /// <summary>
        /// The dataset.
        /// </summary>
        public ActivityCode ActivityCode { get; private set; }

        public List<Operation> Operations { get; private set; }

        /// <summary>
        /// Both arguments are required. An empty operation list is allowed and yields no operations
        /// and null dates.
        /// </summary>
        public ActivityCodeDetailsJsonWriter(ActivityCode activityCode, List<Operation> operations) {
            ActivityCode = activityCode ?? throw new ArgumentNullException("ActivityCode must not be null");
            Operations = operations ?? throw new ArgumentNullException("Operations must not be null");
        }

        /// <summary>
        /// Each operation is turned into its own details object, and the status is derived from all
        /// operations together.
        /// </summary>
        public override ActivityCodeDetails AssembleDetails()
        {
            List<OperationDetails> operationDetailsList = new List<OperationDetails>();
            foreach (Operation op in Operations)
            {
                operationDetailsList.Add(new OperationDetailsJsonWriter(op).AssembleDetails());
            }
            return new ActivityCodeDetails
            {
                ID = ActivityCode.UID,
                Operations = operationDetailsList.ToArray(),
                Status = (int)Operation.CalculateActivityCodeStatus(Operations),
                PlannedStart = GetPlannedStart(),
                PlannedEnd = GetPlannedEnd()
            };
        }


        /// <summary>
        /// Returns the earliest MP_EARLY_START_DALVAVO among operations where that value is set, or
        /// null if none has one. For example, starts of 3 May, unset and 1 May give 1 May.
        /// </summary>
        private Nullable<DateTime> GetPlannedStart()
        {
            Nullable<DateTime> earlyStart = default;

            foreach (Operation operation in Operations)
            {
                // The first set value seeds the minimum, and later values only replace it when
                // they are earlier.
                if (!earlyStart.HasValue)
                {
                    if (PropertyValueUtility.DateTimeValueSet(operation.MP_EARLY_START_DALVAVO)) earlyStart = operation.MP_EARLY_START_DALVAVO;
                }
                else
                {
                    if (PropertyValueUtility.DateTimeValueSet(operation.MP_EARLY_START_DALVAVO) && earlyStart > operation.MP_EARLY_START_DALVAVO) earlyStart = operation.MP_EARLY_START_DALVAVO;
                }
            }
            return earlyStart;
        }

        /// <summary>
        /// Returns the latest MP_LATE_FINISH_DALVAVO among operations where that value is set, or
        /// null if none has one. For example, finishes of 9 May and 12 May give 12 May.
        /// </summary>
        private Nullable<DateTime> GetPlannedEnd()
        {
            Nullable<DateTime> lateFinish = default;

            foreach (Operation operation in Operations)
            {
                // The first set value seeds the maximum, and later values only replace it when
                // they are later.
                if (!lateFinish.HasValue)
                {
                    if (PropertyValueUtility.DateTimeValueSet(operation.MP_LATE_FINISH_DALVAVO)) lateFinish = operation.MP_LATE_FINISH_DALVAVO;
                }
                else
                {
                    if (PropertyValueUtility.DateTimeValueSet(operation.MP_LATE_FINISH_DALVAVO) && lateFinish < operation.MP_LATE_FINISH_DALVAVO) lateFinish = operation.MP_LATE_FINISH_DALVAVO;
                }
            }
            return lateFinish;
        }

    }
}
