/*
 * Models one planned work operation as a dynamic object whose fields live in a property store,
 * read through TryGetPropertyValue and written through TrySetPropertyValue, with a default when no
 * value is found. Its status comes from the progress the task manager reports, compared with the
 * planned dates and with the current time shifted forward by a fixed number of hours. Recalculate
 * stores that status, and STATUSCOLOR maps it to a color. Scope change handling spans the
 * MP_SCOPECHANGE and SC_STATUS setters, duplication, numbers drawn from a project provider and
 * per-property rights. OnPrepareForSave ties these together before each save: it recalculates,
 * fills unplanned scope change data, rebuilds the key, links a commissioning task and queues
 * linked objects that are not yet saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Data;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Utility;
using CYVIVEX.DALVAVO.Configuration;
using CYVIVEX.DALVAVO.Conversion;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.MRO;
using CYVIVEX.Service.DTO.V240;

namespace CYVIVEX.DALVAVO
{
    public class Operation : DynamicObject, ITask, ITaskItem, ITaskChild, IJob, IProgressReportingTask
    {
        /// <summary>
        /// Hours added to the current time before it is compared with planned dates in GetOpStatus;
        /// the value is read through the overridable CalculationOffset.
        /// </summary>
        public const int CALCULATION_OFFSET_HOURS = 18;
        /// <summary>
        /// Returned by both MP_DURATION_UNIT and MP_WORK_UNIT through the overridable WorkUnit.
        /// </summary>
        public const string OP_WORK_UNIT = "H";
        /// <summary>
        /// Separator placed before the operation description in both forms of OperationTitle.
        /// </summary>
        private const string DESCR_SEP = " - ";
        /// <summary>
        /// Fallback chronology threshold that GetPrecomReadyOrder returns when no turnaround
        /// project is linked; IsBeforePrecom compares activity code chronology against it.
        /// </summary>
        private const int DEFAULT_PRECOM_READY_ORDER = 470;

        /// <summary>
        /// Length that ACTIVITY and SUBOPERATION are each cut to with Left when the name display
        /// string is built.
        /// </summary>
        public const int STANDARD_ACTIVITY_LENGTH = 4;

        #region System meta class

        /// <summary>
        /// Looks up the operation meta class by its fixed UID and returns null when no environment
        /// is passed. DuplicateAsScopeChange calls CreateNewInstance on this result, so it throws
        /// for an object without an environment.
        /// </summary>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_OPERATION_UID);
            }
            return null;
        }

        /// <summary>
        /// Compares the UID only; a null meta class yields false.
        /// </summary>
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.DALVAVO_OPERATION_UID);
            }
            return false;
        }

        /// <summary>
        /// Rolls a set of operations up to one status. The status that compares highest in the
        /// enum's ordering wins, and an Open result becomes InProgress when the summed VALUE is
        /// above zero. A null or empty list gives Undefined. Elements must be non-null, because
        /// VALUE is read from each one. Example: a single Open operation with VALUE 25 gives
        /// InProgress, and with VALUE 0 it stays Open.
        /// </summary>
        public static OperationStatus CalculateActivityCodeStatus(List<Operation> operations)
        {
            OperationStatus status = OperationStatus.Undefined;
            Operation worstOperation = null;
            double valueSum = 0.0;

            if (operations != null)
            {
                foreach (Operation operation in operations)
                {
                    valueSum += operation.VALUE;
                    if (worstOperation == null)
                    {
                        worstOperation = operation;
                    }
                    // The strict comparison keeps the first operation among equal statuses. Each
                    // GetOpStatus call recomputes progress and dates from scratch.
                    if (operation.GetOpStatus() > worstOperation.GetOpStatus())
                    {
                        worstOperation = operation;
                    }
                }
            }

            if (worstOperation != null)
            {
                OperationStatus worstStatus = worstOperation.GetOpStatus();
                // A worst status that is not a defined enum value leaves the result at Undefined.
                if (Enum.IsDefined(typeof(OperationStatus), worstStatus))
                {
                    status = worstStatus;
                }
                if (status == OperationStatus.Open && valueSum > 0.0)
                {
                    status = OperationStatus.InProgress;
                }
            }
            return status;
        }

        #endregion

        /// <summary>
        /// Derived types can override CalculationOffset and WorkUnit to change the status time
        /// shift and the unit that both unit properties report.
        /// </summary>
        protected virtual int CalculationOffset => CALCULATION_OFFSET_HOURS;

        protected virtual string WorkUnit => OP_WORK_UNIT;

        #region ITask implementation

        /// <summary>
        /// Progress comes from the manager instance for this object. When there is none, or it is
        /// not an MROTaskManager, the result is 0.0, which GetOpStatus treats as not started.
        /// </summary>
        public double GetProgress()
        {
            MROTaskManager manager = MROManager.Instance(this) as MROTaskManager;
            if (manager != null)
            {
                return manager.GetProgress(this);
            }
            return 0.0;
        }

        /// <summary>
        /// PLANNED_START reads the early start date. An unset date reads as default(DateTime),
        /// which GetOpStatus treats as missing.
        /// </summary>
        public DateTime GetPlannedStart()
        {
            return PLANNED_START;
        }

        public DateTime GetPlannedEnd()
        {
            return PLANNED_END;
        }


        /// <summary>
        /// Returns a new manager on each call; GetOpStatus uses it only to ask whether the value is
        /// marked not applicable.
        /// </summary>
        protected virtual MROTaskManager GetMROTaskManager()
        {
            return new MROTaskManager();
        }

        /// <summary>
        /// Derives the status in a fixed order: not applicable first, then Completed at 100 or
        /// more, Undefined below 0, then the date rules. Example with the default 18 hour offset at
        /// 08:00: the reference time is 02:00 the next day. An unstarted operation whose planned
        /// end is 01:00 the next day is OverdueCritical. One starting at 06:00 the next day and
        /// ending later is Open. One starting at midnight and ending later is Planned.
        /// </summary>
        public virtual OperationStatus GetOpStatus()
        {
            double currentValue = GetProgress();
            // NotApplicable takes precedence over every progress value, including progress of 100
            // or more.
            if (this != null && GetMROTaskManager().ValueIsNA(this))
            {
                return OperationStatus.NotApplicable;
            }
            if (currentValue >= 100.0)
            {
                return OperationStatus.Completed;
            }
            if (currentValue < 0.0)
            {
                return OperationStatus.Undefined;
            }
            //lCalculate Scheduling Goal (Latest Possible Start)
            //if Latest Possible Start is equal to or before the Operation Status Refernce Date => OverdueCritical
            //if Planned Start is after the Operation Status Reference Date and Current Value is 0 => Open
            //if Planned Start is equal to or before the Operation Status Refernce Date => Planned
            if (GetPlannedStart() == default(DateTime) || GetPlannedEnd() == default(DateTime))
            {
                //planned Start or end missing
                if (currentValue == 0.0)
                {
                    // With a planned date missing, only progress decides. Exactly 0 gives Open,
                    // and a value from above 0 to just under 100 gives InProgress.
                    return OperationStatus.Open;
                }
                if (currentValue < 100.0)
                {
                    return OperationStatus.InProgress;
                }
                //completed is not possible because we already checked for it
            }

            // FindLatestPossibleStartDate returns PLANNED_END, so the overdue tests below compare
            // the planned end with the shifted current time.
            DateTime dateLatestPossibleStart = FindLatestPossibleStartDate(GetPlannedEnd(), 0);
            DateTime operationStatusCurrentDate = DateTime.Now;
            // Shifting now forward by CalculationOffset makes an operation count as overdue, or as
            // planned rather than open, that many hours before the plain date comparison would.
            operationStatusCurrentDate = operationStatusCurrentDate.AddHours(CalculationOffset);

            if (currentValue == 0)
            {
                if (dateLatestPossibleStart <= operationStatusCurrentDate)
                {
                    return OperationStatus.OverdueCritical;
                }
                // A planned start after the reference time means the operation is not yet due,
                // even though it is unstarted.
                if (GetPlannedStart() > operationStatusCurrentDate)
                {
                    return OperationStatus.Open;
                }
                if (GetPlannedStart() <= operationStatusCurrentDate)
                {
                    return OperationStatus.Planned;
                }
            }
            else if (currentValue < 100.0)
            {
                // Started but unfinished work stays InProgress while the planned end lies beyond
                // the reference time; otherwise it is OverdueCriticalButStarted.
                if (dateLatestPossibleStart > operationStatusCurrentDate)
                {
                    return OperationStatus.InProgress;
                }
                if (dateLatestPossibleStart <= operationStatusCurrentDate)
                {
                    return OperationStatus.OverdueCriticalButStarted;
                }
            }
            // Reached only when no branch above returned, for example when progress is not a
            // number and every comparison on it is false.
            return OperationStatus.Open;
        }

        #endregion

        #region display strings

        /// <summary>
        /// Two entries, matching the StrName and StrNamespace cases that DisplayStringItem handles.
        /// </summary>
        public override int NumberOfDisplayStrings()
        {
            return 2;
        }

        public override string DisplayStringItem(int priorityIndex)
        {
            if (priorityIndex == StrName)
            {
                // The name joins the shortened activity and sub operation with the scope change
                // number, and a null SC_NUMBER adds nothing. If ACTIVITY or SUBOPERATION is null,
                // the base class supplies the name instead.
                if (ACTIVITY != null && SUBOPERATION != null)
                {
                    return ACTIVITY.Left(STANDARD_ACTIVITY_LENGTH)
                        + SUBOPERATION.Left(STANDARD_ACTIVITY_LENGTH)
                        + SC_NUMBER;
                }
            }
            else if (priorityIndex == StrNamespace)
            {
                // The namespace string is the configured OperationTitle.
                return OperationTitle;
            }

            return base.DisplayStringItem(priorityIndex);
        }

        #endregion

        #region Query Links

        /// <summary>
        /// Contractor, WorkOrder and ActivityCode are plain aliases of the LK_CONTRACTOR,
        /// LK_WORKORDER_NUMBER and ACTIVITY_CODE properties. Writing through either name changes
        /// the same stored value.
        /// </summary>
        public Company Contractor
        {
            get
            {
                return LK_CONTRACTOR;
            }
            set
            {
                LK_CONTRACTOR = value;
            }
        }

        public WorkOrder WorkOrder
        {
            get
            {
                return LK_WORKORDER_NUMBER;
            }
            set
            {
                LK_WORKORDER_NUMBER = value;
            }
        }

        public ActivityCode ActivityCode
        {
            get
            {
                return ACTIVITY_CODE;
            }
            set
            {
                ACTIVITY_CODE = value;
            }
        }

        #endregion

        #region Private helper functions

        /// <summary>
        /// Returns PLANNED_END. GetOpStatus passes the planned end and zero working days.
        /// </summary>
        DateTime FindLatestPossibleStartDate(DateTime endDate, int workingDays)
        {
            return PLANNED_END;
        }

        #endregion           

        #region IsKindOf  property

        /// <summary>
        /// True only when an activity code is linked and reports itself as a QC hook; IsPrecom
        /// follows the same null rule.
        /// </summary>
        public virtual bool IsQCHOOK
        {
            get
            {
                ActivityCode ac = this.ActivityCode;
                return ac != null && ac.IsQCHook();
            }
        }

        public virtual bool IsPrecom
        {
            get
            {
                ActivityCode ac = this.ActivityCode;
                return ac != null && ac.IsPrecom();
            }
        }

        /// <summary>
        /// Unlike the neighbouring checks, a missing activity code counts as true here.
        /// </summary>
        public virtual bool HasNoCodeAC
        {
            get
            {
                ActivityCode ac = this.ActivityCode;
                return ac == null || ac.IsNoCode();
            }
        }

        /// <summary>
        /// Compares the code's chronology with the precom ready order. With the fallback 470, a
        /// code at 300 lies before precom and a code at 470 does not.
        /// </summary>
        public virtual bool IsBeforePrecom 
        {
            get 
            {
                ActivityCode ac = this.ActivityCode;
                return ac != null && ac.MP_AC_CHRONOLOGY < GetPrecomReadyOrder();
            }
        }

        #endregion            

        #region Override important client methods

        /// <summary>
        /// Prefixes the work order number and appends four zeroes unless the operation number
        /// already starts with the work order number, so a second call leaves a completed number
        /// unchanged. Example: work order 100 and operation 20 give 100200000. Without a work order
        /// nothing changes. A null work order number makes StartsWith throw.
        /// </summary>
        public virtual void DoCompleteOperationNumber()
        {
            string opNumber = MP_OPERATION_NUMBER ?? "";
            string fourZeroes = "0000";
            WorkOrder wo = this.WorkOrder;
            if (wo != null)
            {
                string woNumber = wo.MP_WORKORDER_NUMBER;
                if (!opNumber.StartsWith(woNumber))
                {
                    string completeNumber = woNumber + opNumber + fourZeroes;
                    MP_OPERATION_NUMBER = completeNumber;
                }
            }
        }

        /// <summary>
        /// Configuration from the turnaround project is preferred over the engineering project.
        /// When neither yields an OperationConfiguration, the plain activity and description form
        /// at the end is used.
        /// </summary>
        public virtual string OperationTitle
        {
            get
            {
                OperationConfiguration config = null;

                if (TurnaroundProject != null)
                {
                    config = TurnaroundProject.Configuration()?.OperationConfiguration;
                }
                else if (EngineeringProject != null)
                {
                    config = EngineeringProject.Configuration()?.OperationConfiguration;
                }

                if (config != null) 
                {
                    string activity = ACTIVITY != null ? ACTIVITY : "";
                    string subOperation = SUBOPERATION != null ? SUBOPERATION : "";
                    string scChangeNum = SC_NUMBER != null ? SC_NUMBER : "";
                    // PadLeft only lengthens a string, so an activity longer than OperationLength
                    // is kept whole.
                    string title = activity.PadLeft(config.OperationLength, config.OperationPadCharacter);

                    if (config.ShowSubOperation)
                    {
                        title += " " + subOperation.PadLeft(config.SubOperationLength, config.SubOperationPadCharacter);
                    }                                            

                    if (config.ShowScopeChangeNumber && !String.IsNullOrEmpty(scChangeNum))
                    {
                        title += " " + scChangeNum;
                    }

                    if (config.ShowOperationDescription && !String.IsNullOrEmpty(MP_OPERATION_DESCRIPTION))
                    {
                        title += Operation.DESCR_SEP + MP_OPERATION_DESCRIPTION;
                    }
                    // Example: ACTIVITY 10 padded to 4 with 0, sub operation 1 padded to 2 with 0,
                    // scope change 3 and description Pump give 0010 01 3 - Pump.
                    return title;
                }

                // Either part may be null. String concatenation turns null into empty text, so an
                // operation with neither yields the separator alone.
                return ACTIVITY + Operation.DESCR_SEP + MP_OPERATION_DESCRIPTION;
            }
        }

        /// <summary>
        /// Returns null here; derived types can override it to supply detail XML.
        /// </summary>
        public virtual string AssembleDetailInformationAsXML()
        {
            return null;
        }

        // Get the id of the contractor
        public virtual Guid ContractorUID()
        {
            Company company = LK_CONTRACTOR;
            if (company != null)
            {
                return company.UID;
            }

            return Guid.Empty;
        }

        public virtual String Planner()
        {
            return MP_PLANNER;
        }

        /// <summary>
        /// A linked turnaround project's MP_PRECOM_ACT_CODE_ORDER takes precedence over the
        /// default. Engineering and unlinked operations use DEFAULT_PRECOM_READY_ORDER.
        /// </summary>
        public virtual int GetPrecomReadyOrder()
        {
            TurnaroundProject turnaroundProject = this.TurnaroundProject;
            if (turnaroundProject != null)
            {
                return turnaroundProject.MP_PRECOM_ACT_CODE_ORDER;
            }
            return DEFAULT_PRECOM_READY_ORDER;
        }

        /// <summary>
        /// Computes the status up to twice, and each call queries progress and dates afresh.
        /// </summary>
        public virtual Boolean IsFinishedOrNa
        {
            get
            {
                return (GetOpStatus() == OperationStatus.Completed) || (GetOpStatus() == OperationStatus.NotApplicable);
            }
        }

        /// <summary>
        /// Based on raw progress only, so positive progress counts as started even when the status
        /// is NotApplicable.
        /// </summary>
        public virtual Boolean IsStarted
        {
            get
            {
                return GetProgress() > 0.0;
            }
        }

        /// <summary>
        /// Stores the computed status as an int in MP_OP_STATUS. OnPrepareForSave calls this on
        /// each save unless the work order is recalculating.
        /// </summary>
        public virtual void Recalculate()
        {
            MP_OP_STATUS = (int)GetOpStatus();
        }

        #endregion

        #region Scope Change

        /// <summary>
        /// Maps the stored int to the enum. A number that is not defined in ScopeChangeType reads
        /// as Undefined, which OnPrepareForSave turns into Regular.
        /// </summary>
        public ScopeChangeType ScopeChangeType
        {
            get
            {
                if (Enum.IsDefined(typeof(ScopeChangeType), MP_SCOPECHANGE))
                {
                    return (ScopeChangeType)MP_SCOPECHANGE;
                }
                return ScopeChangeType.Undefined;
            }
        }

        /// <summary>
        /// Same mapping for SC_STATUS, falling back to ScopeChangeStatus.Undefined.
        /// </summary>
        public ScopeChangeStatus ScopeChangeStatus
        {
            get
            {
                if (Enum.IsDefined(typeof(ScopeChangeStatus), SC_STATUS))
                {
                    return (ScopeChangeStatus)SC_STATUS;
                }
                return ScopeChangeStatus.Undefined;
            }
        }

        /// <summary>
        /// After the base logic runs, the project links are copied from the work order, so the
        /// operation follows its work order's projects; a null work order leaves them as they are.
        /// Only Planned and Unplanned scope changes get the ScopeChanges functionality, taken from
        /// the turnaround project first and the engineering project otherwise.
        /// </summary>
        public override void ManageProjectRelatedLinks()
        {
            base.ManageProjectRelatedLinks();

            WorkOrder wo = this.WorkOrder;
            if (wo != null)
            {
                LK_PROJECT_TURNAROUND = wo.TurnaroundProject;
                LK_PROJECT_ENGINEERING = wo.EngineeringProject;

                if (ScopeChangeType.Equals(ScopeChangeType.Unplanned) || ScopeChangeType.Equals(ScopeChangeType.Planned))
                {
                    if (TurnaroundProject != null)
                    {
                        LK_FUNCTIONALITY = TurnaroundProject.GetFunctionality(FunctionalityType.ScopeChanges);
                    }
                    else if (EngineeringProject != null) 
                    {
                        LK_FUNCTIONALITY = EngineeringProject.GetFunctionality(FunctionalityType.ScopeChanges);
                    }
                }
            }
        }

        /// <summary>
        /// Draws identifiers for a scope change from the turnaround project's provider, passing
        /// whether this is a duplicated scope change. Without a turnaround project nothing changes.
        /// Without a provider the numbers stay as they are, but the activity code is still replaced
        /// when the project has a scope change code.
        /// </summary>
        public void FillScopeChangeProperties()
        {
            TurnaroundProject turnaround = this.TurnaroundProject;
            if (turnaround != null)
            {
                IScopeChangeDataProvider provider = turnaround.GetScopeChangeDataProvider(this, IsDuplicatedScopeChange());
                if (provider != null)
                {
                    MP_OPERATION_NUMBER = provider.GetOperationID();
                    ACTIVITY = provider.GetOperation();
                    SUBOPERATION = provider.GetSubOperationID();
                    // The number is drawn first, so the sequence read next is the one it used.
                    SC_NUMBER = provider.GetScopeChangeNumer();
                    SEQUENCE = provider.GetSequence();
                    // A freshly filled scope change starts as not needing discussion. The
                    // SC_STATUS setter later changes only DiscussionNecessary, to
                    // SettledInDiscussion.
                    SC_FLAG = (int)ScopeChangeFlag.NoDiscussionNecessary;
                }

                // The first activity code flagged as a scope change wins. If none is flagged,
                // ACTIVITY_CODE keeps its previous value.
                foreach (ActivityCode ac in turnaround.ActivityCodes())
                {
                    if (ac.IsScopeChange())
                    {
                        ACTIVITY_CODE = ac;
                        break;
                    }
                }
            }
        }

        public bool IsDuplicatedScopeChange()
        {
            return IS_DUPLICATED_SCOPECHANGE;
        }

        #endregion

        #region Commissioning task status 

        /// <summary>
        /// Fetches, or creates a link to the relevant commissioning task
        /// For PreCom, ToCo and QCHook activity codes these are injection groups 
        /// see <see cref="CommissioningTaskInspection"/>
        /// </summary>
        /// <returns></returns>
        public virtual CommissioningTaskInspection GetRelatedCommissiongTask()
        {
            // Returns null when the activity code maps to no commissioning code, or when the work
            // order or its subsystem is missing. Otherwise the subsystem supplies the task for
            // that code.
            string commissioningCode = GetRelatedCommissioningCode();
            if (!String.IsNullOrEmpty(commissioningCode))
            {
                WorkOrder wo = this.WorkOrder;
                if (wo != null && wo.SubSystem != null)
                {
                    return wo.SubSystem.GetCommissiongTask(commissioningCode);
                }
            }
            return null;
        }

        /// <summary>
        /// Checks whether a commissioning task needs to be linked before save
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual bool IsCommissioningRelevant(ObjectUpdatedEventArgs e)
        {
            // A changed activity code forces relinking even when the new code maps to nothing.
            // OnPrepareForSave then stores the null result and drops the old link.
            if (e != null && e.ChangedProperties != null && e.ChangedProperties.Contains("ACTIVITY_CODE"))
            {
                return true;
            }

            // Otherwise relinking is needed only while a commissioning code exists and no task is
            // linked, so an existing link is not looked up again on every save.
            if (!String.IsNullOrEmpty(GetRelatedCommissioningCode()) && LK_COMMISSIONING_TASK == null)
            {
                return true;
            }

            return false;
        }

        public string GetRelatedCommissioningCode()
        {
            ActivityCode ac = this.ActivityCode;
            if (ac != null)
            {
                // The checks run in the order precom, hatoco, qchook, so a code that reports more
                // than one kind takes the first match. Any other code, or no code, gives null.
                if (ac.IsPrecom()) return "precom";
                if (ac.IsHaToCo()) return "hatoco";
                if (ac.IsQCHook()) return "qchook";
            }
            return null;
        }

        #endregion

        #region Duplicating

        /// <summary>
        /// Creates a new operation of the system meta class, links it to the same contractor,
        /// turnaround project and work order, and saves it before the rest is copied. The remaining
        /// fields are assigned after that save, and DUPLICATE_AS_SCOPECHANGE adds the returned
        /// object to the unsaved children. Progress VALUE, scope change numbers and approval fields
        /// are not copied, so they start at their defaults.
        /// </summary>
        public  Operation DuplicateAsScopeChange()
        {
            // SystemMetaClass returns null without an environment, and in that case this line
            // throws.
            Operation newObj = (Operation)SystemMetaClass(this.Environment).CreateNewInstance(null, true);

            newObj.LK_CONTRACTOR = LK_CONTRACTOR;
            newObj.LK_PROJECT_TURNAROUND = LK_PROJECT_TURNAROUND;          
            newObj.LK_WORKORDER_NUMBER = LK_WORKORDER_NUMBER;
            newObj.Save();

            // Duplicate is not Planned, so the MP_SCOPECHANGE setter leaves the price type alone,
            // and the MP_PRICE_TYPE copied below stands.
            newObj.MP_SCOPECHANGE = (int)DALVAVO.ScopeChangeType.Duplicate;
            newObj.Name = Name;
            newObj.Namespace = Namespace;
            newObj.Description = Description;
            newObj.ACTIVITY_CODE = ACTIVITY_CODE;
            newObj.MP_COMMENT = MP_COMMENT;
            newObj.MP_DURATION = MP_DURATION;
            newObj.MP_LONGTEXT = MP_LONGTEXT;
            newObj.MP_OPERATION_DESCRIPTION = MP_OPERATION_DESCRIPTION;
            newObj.MP_PERMIT_CODE = MP_PERMIT_CODE;
            newObj.MP_PRICE_TYPE = MP_PRICE_TYPE;
            newObj.MP_TYPE_OF_RELATIONSHIP = MP_TYPE_OF_RELATIONSHIP;
            newObj.MP_WORKCENTER = MP_WORKCENTER;
            newObj.MP_WORK_PERCENTAGE = MP_WORK_PERCENTAGE;  // hours
            newObj.MP_NUMBER_OF_RESOURCES = MP_NUMBER_OF_RESOURCES;
            newObj.MP_DURATION = MP_DURATION; // days
            // Of the schedule date sets, only the DALVAVO dates are copied. PLANNED_START and
            // PLANNED_END read these, so the duplicate's status uses the same dates.
            newObj.MP_EARLY_FINISH_DALVAVO = MP_EARLY_FINISH_DALVAVO;
            newObj.MP_EARLY_START_DALVAVO = MP_EARLY_START_DALVAVO;
            newObj.MP_LATE_FINISH_DALVAVO = MP_LATE_FINISH_DALVAVO;
            newObj.MP_LATE_START_DALVAVO = MP_LATE_START_DALVAVO;
            
            newObj.StampUpdateTime();

            return newObj;
        }

        #endregion

        #region Timesheets

        /// <summary>
        /// Relies on the enum's numeric order: every ScopeChangeType value at or above Planned
        /// counts as a scope change in the rights checks.
        /// </summary>
        private bool IsScopeChange()
        {
            return MP_SCOPECHANGE >= (int)DALVAVO.ScopeChangeType.Planned;
        }

        /// <summary>
        /// Collects the objects whose LK_OPERATION_NUMBER link points at this operation, and OfType
        /// drops any that are not timesheets. The list is built anew on each call.
        /// </summary>
        public virtual CYVIVEXClassList<Timesheet> Timesheets()
        {
            CYVIVEXClassList<Timesheet> timesheets = new CYVIVEXClassList<Timesheet>();
            timesheets.AddRange(ReferencedByObjects(Timesheet.SystemMetaClass(Environment), "LK_OPERATION_NUMBER").OfType<Timesheet>());
            return timesheets;
        }

        /// <summary>
        /// Sums the costs of timesheets that are not Declined into MP_SUM_OF_TIMESHEETS and
        /// compares the sum with MP_PRICE. Example: a price of 1000 with timesheets of 300 and 550
        /// plus a declined 200 gives a sum of 850 and 85 percent spent, with the 80 flag set and
        /// the 100 flag clear.
        /// </summary>
        public void CalculateTimesheets()
        {
            CYVIVEXClassList<Timesheet> timesheets = Timesheets();

            double timesheetCostSum = 0.0;
            double price = MP_PRICE;

            if (timesheets != null)
            {
                foreach (Timesheet timesheet in timesheets)
                {
                    if (timesheet.TimesheetStatus != TimesheetStatus.Declined)
                    {
                        timesheetCostSum += timesheet.MP_COSTS;
                    }
                }
            }

            MP_SUM_OF_TIMESHEETS = timesheetCostSum;

            // With a price of zero or less, the sum is still stored but the percentage and both
            // flags keep their earlier values, and no division takes place.
            if (price > 0.0)
            {
                double percent = (timesheetCostSum / price) * 100.0;
                SC_PERCENTAGE_SPENT = percent;
                SC_80_SPENT = percent >= 80.0;
                SC_100_SPENT = percent >= 100.0;
            }
        }

        #endregion

        #region ITask

        /// <summary>
        /// No task owner; both owner members return null here, and derived types can override them.
        /// </summary>
        public virtual ITaskOwner TaskOwner()
        {
            return null;
        }

        public virtual string GetTaskOwnerLinkName()
        {
            return null;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Always computed through the task manager; values written through the setter are
        /// discarded.
        /// </summary>
        public virtual double PROGRESS
        {
            get { return GetProgress(); }
            set { }
        }

        /// <summary>
        /// Each stored property reads through TryGetPropertyValue and falls back to null, 0, false
        /// or default(DateTime) when no value is found.
        /// </summary>
        public virtual DateTime MP_EARLY_START_SAP
        {
            get { return TryGetPropertyValue("MP_EARLY_START_SAP", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_EARLY_START_SAP", value); }
        }

        public virtual double PREVIOUSVALUE
        {
            get { return TryGetPropertyValue("PREVIOUSVALUE", out double result) ? result : 0.0; }
            set { TrySetPropertyValue<double>("PREVIOUSVALUE", value); }
        }

        public virtual bool MP_CRITICAL
        {
            get { return TryGetPropertyValue("MP_CRITICAL", out bool result) ? result : false; }
            set { TrySetPropertyValue<bool>("MP_CRITICAL", value); }
        }

        public virtual string MP_COMMENT
        {
            get { return TryGetPropertyValue("MP_COMMENT", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_COMMENT", value); }
        }

        public virtual DateTime MP_EARLY_START_DALVAVO
        {
            get { return TryGetPropertyValue("MP_EARLY_START_DALVAVO", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_EARLY_START_DALVAVO", value); }
        }

        public virtual string MP_OPERATION_NUMBER
        {
            get { return TryGetPropertyValue("MP_OPERATION_NUMBER", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_OPERATION_NUMBER", value); }
        }

        public virtual DateTime MP_LATE_FINISH_SAP
        {
            get { return TryGetPropertyValue("MP_LATE_FINISH_SAP", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_LATE_FINISH_SAP", value); }
        }

        /// <summary>
        /// Not stored: FINISHED and STARTED mirror the turnaround project's planned end and start,
        /// and read as default(DateTime) when no turnaround project is linked.
        /// </summary>
        public virtual DateTime FINISHED
        {
            get
            {
                TurnaroundProject turnaround = this.TurnaroundProject;
                if (turnaround != null)
                {
                    return turnaround.PLANNED_END;
                }
                return default(DateTime);
            }
        }

        public virtual BaseClass LK_BUDGETARY_USER
        {
            get { return TryGetPropertyValue("LK_BUDGETARY_USER", out BaseClass result) ? result : null; }
            set { TrySetPropertyValue<BaseClass>("LK_BUDGETARY_USER", value); }
        }

        public virtual string SC_NUMBER
        {
            get { return TryGetPropertyValue("SC_NUMBER", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("SC_NUMBER", value); }
        }

        public virtual int MP_SCOPECHANGE
        {
            get { return TryGetPropertyValue("MP_SCOPECHANGE", out int result) ? result : 0; }
            set
            {
                TrySetPropertyValue<int>("MP_SCOPECHANGE", value);
                // After the value is stored, the type is derived again. A Planned scope change
                // gets the price type Hourly Rate, which overwrites any earlier value; other types
                // leave the price type unchanged.
                if (ScopeChangeType == ScopeChangeType.Planned)
                {
                    MP_PRICE_TYPE = "Hourly Rate";
                }
            }
        }

        public virtual string SC_TECHNICAL_COMPANY
        {
            get { return TryGetPropertyValue("SC_TECHNICAL_COMPANY", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("SC_TECHNICAL_COMPANY", value); }
        }

        public virtual Functionality LK_FUNCTIONALITY
        {
            // Link getters cast with as, so a stored object of another type reads as null.
            get { return TryGetPropertyValue("LK_FUNCTIONALITY", out BaseClass result) ? result as Functionality : null; }
            set { TrySetPropertyValue<BaseClass>("LK_FUNCTIONALITY", value); }
        }

        public virtual int SC_FLAG
        {
            get { return TryGetPropertyValue("SC_FLAG", out int result) ? result : 0; }
            set { TrySetPropertyValue<int>("SC_FLAG", value); }
        }

        /// <summary>
        /// Works as an action trigger. Reading yields false, and assigning true creates a scope
        /// change duplicate and adds it to this object's unsaved children; assigning false does
        /// nothing.
        /// </summary>
        public virtual bool DUPLICATE_AS_SCOPECHANGE
        {
            get { return false; }
            set
            {
                if (value)
                {
                    Operation duplicate = DuplicateAsScopeChange();
                    if (duplicate != null)
                    {
                        AddToUnsavedChildren(duplicate);
                    }
                }
            }
        }

        public virtual WorkOrder LK_WORKORDER_NUMBER
        {
            get { return TryGetPropertyValue("LK_WORKORDER_NUMBER", out BaseClass result) ? result as WorkOrder : null; }
            set { TrySetPropertyValue<BaseClass>("LK_WORKORDER_NUMBER", value); }
        }

        public virtual string MP_LONGTEXT
        {
            get { return TryGetPropertyValue("MP_LONGTEXT", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_LONGTEXT", value); }
        }

        public virtual ActivityCode ACTIVITY_CODE
        {
            get { return TryGetPropertyValue("ACTIVITY_CODE", out BaseClass result) ? result as ActivityCode : null; }
            set { TrySetPropertyValue<BaseClass>("ACTIVITY_CODE", value); }
        }

        public virtual string SC_FINANCIAL_DATE
        {
            get { return TryGetPropertyValue("SC_FINANCIAL_DATE", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("SC_FINANCIAL_DATE", value); }
        }

        public virtual string MP_EXCEEDING_DECINED
        {
            get { return TryGetPropertyValue("MP_EXCEEDING_DECINED", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_EXCEEDING_DECINED", value); }
        }

        public virtual DateTime MP_LATE_FINISH_DALVAVO
        {
            get { return TryGetPropertyValue("MP_LATE_FINISH_DALVAVO", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_LATE_FINISH_DALVAVO", value); }
        }

        public virtual string MP_WORKCENTER
        {
            get { return TryGetPropertyValue("MP_WORKCENTER", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_WORKCENTER", value); }
        }

        public virtual string MP_PLANNER
        {
            get { return TryGetPropertyValue("MP_PLANNER", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_PLANNER", value); }
        }

        public virtual DateTime PLANNED_END
        {
            // The planned end reads the DALVAVO late finish, and the planned start reads the DALVAVO
            // early start.
            get { return MP_LATE_FINISH_DALVAVO; }
        }

        public virtual bool SC_100_SPENT
        {
            get { return TryGetPropertyValue("SC_100_SPENT", out bool result) ? result : false; }
            set { TrySetPropertyValue<bool>("SC_100_SPENT", value); }
        }

        public virtual string MP_DELAYED
        {
            get { return TryGetPropertyValue("MP_DELAYED", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_DELAYED", value); }
        }

        /// <summary>
        /// Derived, not stored: resources times duration, so 3 resources for a duration of 2.5 give
        /// 7.5.
        /// </summary>
        public virtual double MP_WORK
        {
            get { return MP_NUMBER_OF_RESOURCES * MP_DURATION; }
        }

        public virtual BaseClass LK_PREDECESSOR
        {
            get { return TryGetPropertyValue("LK_PREDECESSOR", out BaseClass result) ? result : null; }
            set { TrySetPropertyValue<BaseClass>("LK_PREDECESSOR", value); }
        }

        public virtual string SC_FINANCIAL_USER
        {
            get { return TryGetPropertyValue("SC_FINANCIAL_USER", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("SC_FINANCIAL_USER", value); }
        }

        public virtual string MP_PERMIT_CODE
        {
            get { return TryGetPropertyValue("MP_PERMIT_CODE", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_PERMIT_CODE", value); }
        }

        public virtual string MP_PRICE_TYPE
        {
            get { return TryGetPropertyValue("MP_PRICE_TYPE", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_PRICE_TYPE", value); }
        }

        public virtual double MP_NUMBER_OF_RESOURCES
        {
            get { return TryGetPropertyValue("MP_NUMBER_OF_RESOURCES", out double result) ? result : 0.0; }
            set { TrySetPropertyValue<double>("MP_NUMBER_OF_RESOURCES", value); }
        }

        public virtual bool SC_TECHNICAL_DECLINED
        {
            get { return TryGetPropertyValue("SC_TECHNICAL_DECLINED", out bool result) ? result : false; }
            set { TrySetPropertyValue<bool>("SC_TECHNICAL_DECLINED", value); }
        }

        public virtual DateTime STARTED
        {
            get
            {
                TurnaroundProject turnaround = this.TurnaroundProject;
                if (turnaround != null)
                {
                    return turnaround.PLANNED_START;
                }
                return default(DateTime);
            }
        }

        public virtual string MP_TYPE_OF_RELATIONSHIP
        {
            get { return TryGetPropertyValue("MP_TYPE_OF_RELATIONSHIP", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_TYPE_OF_RELATIONSHIP", value); }
        }

        public virtual double MP_SUM_OF_TIMESHEETS
        {
            get { return TryGetPropertyValue("MP_SUM_OF_TIMESHEETS", out double result) ? result : 0.0; }
            set { TrySetPropertyValue<double>("MP_SUM_OF_TIMESHEETS", value); }
        }

        public virtual string SC_ISSUED_USER
        {
            get { return TryGetPropertyValue("SC_ISSUED_USER", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("SC_ISSUED_USER", value); }
        }

        public virtual DateTime MP_EARLY_START_PRIMAVERA
        {
            get { return TryGetPropertyValue("MP_EARLY_START_PRIMAVERA", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_EARLY_START_PRIMAVERA", value); }
        }

        public virtual string MP_OPERATION_DESCRIPTION
        {
            get { return TryGetPropertyValue("MP_OPERATION_DESCRIPTION", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_OPERATION_DESCRIPTION", value); }
        }

        /// <summary>
        /// Taken from the contractor; null without a contractor.
        /// </summary>
        public virtual BaseClass ICONID
        {
            get
            {
                Company contractor = Contractor;
                if (contractor != null)
                {
                    return contractor.ICONID;
                }
                return null;
            }
        }

        public virtual bool MP_AFFECTS_SCHEDULE
        {
            get { return TryGetPropertyValue("MP_AFFECTS_SCHEDULE", out bool result) ? result : false; }
            set { TrySetPropertyValue<bool>("MP_AFFECTS_SCHEDULE", value); }
        }

        public virtual int MP_OP_STATUS
        {
            get { return TryGetPropertyValue("MP_OP_STATUS", out int result) ? result : 0; }
            set { TrySetPropertyValue<int>("MP_OP_STATUS", value); }
        }

        public virtual bool SC_80_SPENT
        {
            get { return TryGetPropertyValue("SC_80_SPENT", out bool result) ? result : false; }
            set { TrySetPropertyValue<bool>("SC_80_SPENT", value); }
        }

        public virtual Company LK_CONTRACTOR
        {
            get { return TryGetPropertyValue("LK_CONTRACTOR", out BaseClass result) ? result as Company : null; }
            set { TrySetPropertyValue<BaseClass>("LK_CONTRACTOR", value); }
        }

        public virtual DateTime PLANNED_START
        {
            get { return MP_EARLY_START_DALVAVO; }
        }

        public virtual CommissioningTaskInspection LK_COMMISSIONING_TASK
        {
            get { return TryGetPropertyValue("LK_COMMISSIONING_TASK", out BaseClass result) ? result as CommissioningTaskInspection : null; }
            set { TrySetPropertyValue<BaseClass>("LK_COMMISSIONING_TASK", value); }
        }

        public virtual BaseClass LK_FEEDBACK_LOGIN
        {
            get { return TryGetPropertyValue("LK_FEEDBACK_LOGIN", out BaseClass result) ? result : null; }
            set { TrySetPropertyValue<BaseClass>("LK_FEEDBACK_LOGIN", value); }
        }

        /// <summary>
        /// MP_DURATION_UNIT and MP_WORK_UNIT have no setters and are not stored.
        /// </summary>
        public virtual string MP_DURATION_UNIT
        {
            get { return WorkUnit; }
        }

        public virtual double MP_DURATION
        {
            get { return TryGetPropertyValue("MP_DURATION", out double result) ? result : 0.0; }
            set { TrySetPropertyValue<double>("MP_DURATION", value); }
        }

        /// <summary>
        /// Read from the turnaround project's currency setting; null for an operation without a
        /// turnaround project.
        /// </summary>
        public virtual string MP_CURRENCY_UNIT
        {
            get
            {
                TurnaroundProject turnaround = this.TurnaroundProject;
                if (turnaround != null)
                {
                    return turnaround.PROJECT_CURRENCY_SETTING;
                }
                return null;
            }
        }

        public virtual bool MP_PRIMAVERA_EXPORT
        {
            get { return TryGetPropertyValue("MP_PRIMAVERA_EXPORT", out bool result) ? result : false; }
            set { TrySetPropertyValue<bool>("MP_PRIMAVERA_EXPORT", value); }
        }

        public virtual string SC_FINANCIAL_COMPANY
        {
            get { return TryGetPropertyValue("SC_FINANCIAL_COMPANY", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("SC_FINANCIAL_COMPANY", value); }
        }

        public virtual DateTime MP_LATE_START_SAP
        {
            get { return TryGetPropertyValue("MP_LATE_START_SAP", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_LATE_START_SAP", value); }
        }

        public virtual string MP_SC_DESCRIPTION
        {
            get { return TryGetPropertyValue("MP_SC_DESCRIPTION", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_SC_DESCRIPTION", value); }
        }

        public virtual string SC_TECHNICAL_USER
        {
            get { return TryGetPropertyValue("SC_TECHNICAL_USER", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("SC_TECHNICAL_USER", value); }
        }

        public virtual string MP_RESPONSIBLE_DALVAVO
        {
            get { return TryGetPropertyValue("MP_RESPONSIBLE_DALVAVO", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("MP_RESPONSIBLE_DALVAVO", value); }
        }

        public virtual bool SC_FINANCIAL_APPROVED
        {
            get { return TryGetPropertyValue("SC_FINANCIAL_APPROVED", out bool result) ? result : false; }
            set { TrySetPropertyValue<bool>("SC_FINANCIAL_APPROVED", value); }
        }

        public virtual int SC_STATUS
        {
            get { return TryGetPropertyValue("SC_STATUS", out int result) ? result : 0; }
            set
            {
                // Settling a discussion is a side effect of the setter. Once the new status is
                // FinancialDeclined or FinancialApproved, a flag of DiscussionNecessary becomes
                // SettledInDiscussion, and other flag values are kept.
                TrySetPropertyValue<int>("SC_STATUS", value);
                if (ScopeChangeStatus == ScopeChangeStatus.FinancialDeclined || ScopeChangeStatus == ScopeChangeStatus.FinancialApproved)
                {
                    if (SC_FLAG == (int)ScopeChangeFlag.DiscussionNecessary)
                    {
                        SC_FLAG = (int)ScopeChangeFlag.SettledInDiscussion;
                    }
                }
            }
        }

        public virtual double MP_WORK_PERCENTAGE
        {
            get { return TryGetPropertyValue("MP_WORK_PERCENTAGE", out double result) ? result : 0.0; }
            set { TrySetPropertyValue<double>("MP_WORK_PERCENTAGE", value); }
        }

        public virtual bool SC_ISSUED
        {
            get { return TryGetPropertyValue("SC_ISSUED", out bool result) ? result : false; }
            set { TrySetPropertyValue<bool>("SC_ISSUED", value); }
        }

        public virtual double MP_ACTUAL_PRICE
        {
            get { return TryGetPropertyValue("MP_ACTUAL_PRICE", out double result) ? result : 0.0; }
            set { TrySetPropertyValue<double>("MP_ACTUAL_PRICE", value); }
        }

        public virtual DateTime MP_LATE_START_PRIMAVERA
        {
            get { return TryGetPropertyValue("MP_LATE_START_PRIMAVERA", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_LATE_START_PRIMAVERA", value); }
        }

        public virtual string SC_ISSUED_DATE
        {
            get { return TryGetPropertyValue("SC_ISSUED_DATE", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("SC_ISSUED_DATE", value); }
        }

        public virtual double SC_PERCENTAGE_SPENT
        {
            get { return TryGetPropertyValue("SC_PERCENTAGE_SPENT", out double result) ? result : 0.0; }
            set { TrySetPropertyValue<double>("SC_PERCENTAGE_SPENT", value); }
        }

        public virtual DateTime MP_EARLY_FINISH_PRIMAVERA
        {
            get { return TryGetPropertyValue("MP_EARLY_FINISH_PRIMAVERA", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_EARLY_FINISH_PRIMAVERA", value); }
        }

        public virtual DateTime MP_EARLY_FINISH_SAP
        {
            get { return TryGetPropertyValue("MP_EARLY_FINISH_SAP", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_EARLY_FINISH_SAP", value); }
        }

        public virtual double MP_PRICE
        {
            get { return TryGetPropertyValue("MP_PRICE", out double result) ? result : 0.0; }
            set
            {
                // Every price change recomputes the timesheet totals, which loads all timesheets
                // that reference this operation.
                TrySetPropertyValue<double>("MP_PRICE", value);
                CalculateTimesheets();
            }
        }

        public virtual double VALUE
        {
            get { return TryGetPropertyValue("VALUE", out double result) ? result : 0.0; }
            set { TrySetPropertyValue<double>("VALUE", value); }
        }

        public virtual DateTime MP_LATE_START_DALVAVO
        {
            get { return TryGetPropertyValue("MP_LATE_START_DALVAVO", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_LATE_START_DALVAVO", value); }
        }

        public virtual DateTime MP_EARLY_FINISH_DALVAVO
        {
            get { return TryGetPropertyValue("MP_EARLY_FINISH_DALVAVO", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_EARLY_FINISH_DALVAVO", value); }
        }

        public virtual string SC_ISSUED_COMPANY
        {
            get { return TryGetPropertyValue("SC_ISSUED_COMPANY", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("SC_ISSUED_COMPANY", value); }
        }

        public virtual bool SC_FINANCIAL_DECLINED
        {
            get { return TryGetPropertyValue("SC_FINANCIAL_DECLINED", out bool result) ? result : false; }
            set { TrySetPropertyValue<bool>("SC_FINANCIAL_DECLINED", value); }
        }

        public virtual bool SC_TECHNICAL_APPROVED
        {
            get { return TryGetPropertyValue("SC_TECHNICAL_APPROVED", out bool result) ? result : false; }
            set { TrySetPropertyValue<bool>("SC_TECHNICAL_APPROVED", value); }
        }

        public virtual DateTime MP_FEEDBACK_TS
        {
            get { return TryGetPropertyValue("MP_FEEDBACK_TS", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_FEEDBACK_TS", value); }
        }

        public virtual DateTime MP_LATE_FINISH_PRIMAVERA
        {
            get { return TryGetPropertyValue("MP_LATE_FINISH_PRIMAVERA", out DateTime result) ? result : default(DateTime); }
            set { TrySetPropertyValue<DateTime>("MP_LATE_FINISH_PRIMAVERA", value); }
        }

        public virtual string MP_WORK_UNIT
        {
            get { return WorkUnit; }
        }

        public virtual string SC_TECHNICAL_DATE
        {
            get { return TryGetPropertyValue("SC_TECHNICAL_DATE", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("SC_TECHNICAL_DATE", value); }
        }

        /// <summary>
        /// The color follows the live status, not a stored value. Open and Planned share white, and
        /// statuses such as Undefined fall back to the base color. Writes go to the base property,
        /// which the getter consults only in that default case.
        /// </summary>
        public override int STATUSCOLOR
        {
            get
            {
                switch (GetOpStatus())
                {
                    case OperationStatus.Completed:
                        return (int)StatusColor.Green;
                    case OperationStatus.NotApplicable:
                        return (int)StatusColor.Gray;
                    case OperationStatus.Open:
                    case OperationStatus.Planned:
                        return (int)StatusColor.White;
                    case OperationStatus.InProgress:
                        return (int)StatusColor.Yellow;
                    case OperationStatus.OverdueCriticalButStarted:
                        return (int)StatusColor.Orange;
                    case OperationStatus.OverdueCritical:
                        return (int)StatusColor.Red;
                    default:
                        return base.STATUSCOLOR;
                }
            }
            set
            {
                base.STATUSCOLOR = value;
            }
        }

        public virtual string ACTIVITY
        {
            get { return TryGetPropertyValue("ACTIVITY", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("ACTIVITY", value); }
        }

        public virtual string SUBOPERATION
        {
            get { return TryGetPropertyValue("SUBOPERATION", out string result) ? result : null; }
            set { TrySetPropertyValue<string>("SUBOPERATION", value); }
        }

        /// <summary>
        /// OnPrepareForSave sets this to -1 for new instances, and the scope change provider
        /// overwrites it when it fills the operation.
        /// </summary>
        public virtual int SEQUENCE
        {
            get { return TryGetPropertyValue("SEQUENCE", out int result) ? result : 0; }
            set { TrySetPropertyValue<int>("SEQUENCE", value); }
        }

        public virtual bool IS_DUPLICATED_SCOPECHANGE
        {
            get { return TryGetPropertyValue("IS_DUPLICATED_SCOPECHANGE", out bool result) ? result : false; }
            set { TrySetPropertyValue<bool>("IS_DUPLICATED_SCOPECHANGE", value); }
        }

        #endregion

        #region Rights

        /// <summary>
        /// For a scope change in a turnaround project, the base rights are replaced by a fixed set:
        /// global readers may read, and wallpaper writers, progress writers and the contractor may
        /// write. Other operations get the base rights, and only they pass defaultRights on.
        /// </summary>
        public override IEnumerable<GroupRight> CustomGroupRights(IEnumerable<GroupRight> defaultRights)
        {
            TurnaroundProject turnaround = this.TurnaroundProject;
            if (turnaround != null && IsScopeChange())
            {
                UserGroup globalRead = turnaround.GetUserGroup(UserGroupType.GlobalRead);
                UserGroup wallpaperWrite = turnaround.GetUserGroup(UserGroupType.WallpaperWrite);
                UserGroup writeProgress = turnaround.GetUserGroup(UserGroupType.WriteProgress);
                // The contractor link is used here as a user group, so the contractor receives
                // write access along with the project groups.
                UserGroup contractor = LK_CONTRACTOR;

                List<GroupRight> rights = new List<GroupRight>();
                DalvavoBase.AddUserRights(rights, globalRead, UserRights.Read);
                DalvavoBase.AddUserRights(rights, wallpaperWrite, UserRights.Write);
                DalvavoBase.AddUserRights(rights, writeProgress, UserRights.Write);
                DalvavoBase.AddUserRights(rights, contractor, UserRights.Write);
                return rights.ToArray();
            }
            return base.CustomGroupRights(defaultRights);
        }

        /// <summary>
        /// Builds per-property rights for operations in a turnaround project: global read and
        /// wallpaper write always, plus extra groups for a few named properties. Other property
        /// names, and operations without a turnaround project, return null rather than the base
        /// rights, and defaultRights is not consulted.
        /// </summary>
        public override IEnumerable<GroupRight> CustomPropertyGroupRights(string metaPropertyName, IEnumerable<GroupRight> defaultRights)
        {
            TurnaroundProject turnaround = this.TurnaroundProject;
            if (turnaround != null)
            {
                UserGroup globalRead = turnaround.GetUserGroup(UserGroupType.GlobalRead);
                UserGroup wallpaperWrite = turnaround.GetUserGroup(UserGroupType.WallpaperWrite);
                UserGroup writeProgress = turnaround.GetUserGroup(UserGroupType.WriteProgress);
                UserGroup contractor = LK_CONTRACTOR;

                List<GroupRight> rights = new List<GroupRight>();
                DalvavoBase.AddUserRights(rights, globalRead, UserRights.Read);
                DalvavoBase.AddUserRights(rights, wallpaperWrite, UserRights.Write);

                if (metaPropertyName == "VALUE")
                {
                    // For a scope change, progress writers and the contractor may edit VALUE only
                    // once the status is FinancialApproved; before that they may only read it. For
                    // a regular operation both get write access straight away.
                    if (IsScopeChange())
                    {
                        bool financialApproved = ScopeChangeStatus == ScopeChangeStatus.FinancialApproved;
                        DalvavoBase.AddUserRights(rights, writeProgress, financialApproved ? UserRights.Write : UserRights.Read);
                        DalvavoBase.AddUserRights(rights, contractor, financialApproved ? UserRights.Write : UserRights.Read);
                    }
                    else
                    {
                        DalvavoBase.AddUserRights(rights, writeProgress, UserRights.Write);
                        DalvavoBase.AddUserRights(rights, contractor, UserRights.Write);
                    }
                    return rights.ToArray();
                }
                // Each of the following properties adds one approving group with write access on
                // top of the common read and wallpaper rights.
                if (metaPropertyName == "MP_UDF_009")
                {
                    UserGroup createScopeChange = turnaround.GetUserGroup(UserGroupType.CreateScopeChange);
                    DalvavoBase.AddUserRights(rights, createScopeChange, UserRights.Write);
                    return rights.ToArray();
                }
                if (metaPropertyName == "SC_ISSUED")
                {
                    UserGroup issueScopeChange = turnaround.GetUserGroup(UserGroupType.IssueScopeChange);
                    DalvavoBase.AddUserRights(rights, issueScopeChange, UserRights.Write);
                    return rights.ToArray();
                }
                if (metaPropertyName == "SC_TECHNICAL_APPROVED")
                {
                    UserGroup techApprove = turnaround.GetUserGroup(UserGroupType.TechApproveScopeChange);
                    DalvavoBase.AddUserRights(rights, techApprove, UserRights.Write);
                    return rights.ToArray();
                }
                if (metaPropertyName == "SC_FINANCIAL_APPROVED")
                {
                    UserGroup budgetaryApprove = turnaround.GetUserGroup(UserGroupType.BudgetaryApproveScopeChange);
                    DalvavoBase.AddUserRights(rights, budgetaryApprove, UserRights.Write);
                    return rights.ToArray();
                }
            }
            return null;
        }

        #endregion

        #region Saving

        /// <summary>
        /// The key combines the project name with MP_OPERATION_NUMBER, preferring the turnaround
        /// project. Without either project, KEY is left unchanged.
        /// </summary>
        protected override void PopulateKeyValue()
        {
            if (TurnaroundProject != null)
            {
                KEY = DalvavoBaseProxy.CreateTurnaroundKey(TurnaroundProject.Name, MP_OPERATION_NUMBER);
                return;
            }
            if (EngineeringProject != null)
            {
                KEY = DalvavoBaseProxy.CreateEngineeringKey(EngineeringProject.Name, MP_OPERATION_NUMBER);
            }
        }

        /// <summary>
        /// Runs before each save in a fixed order: base preparation, the SEQUENCE default, status
        /// recalculation, work order update, scope change filling, commissioning link and finally
        /// the Regular default. While the work order is recalculating, every step after the
        /// SEQUENCE default is skipped for this save.
        /// </summary>
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            base.OnPrepareForSave(e);

            if (IsNewInstance)
            {
                // A new operation starts with sequence -1. FillScopeChangeProperties below can
                // replace it with the provider's sequence in the same pass.
                SEQUENCE = -1;
            }

            WorkOrder wo = LK_WORKORDER_NUMBER;
            if (wo != null && wo.DoingRecalculation)
            {
                return;
            }

            Recalculate();

            if (wo != null)
            {
                // The work order's status JSON is refreshed after this operation's status has been
                // stored, and an unsaved work order is added to the unsaved children.
                wo.UpdateStatusJSON();
                if (!wo.IsSaved())
                {
                    AddToUnsavedChildren(wo);
                }
            }

            // Only unplanned scope changes without a number are filled, so this keeps running on
            // each save until the provider supplies an SC_NUMBER. Without a turnaround project or
            // a provider, every save tries again.
            if (ScopeChangeType == ScopeChangeType.Unplanned && String.IsNullOrEmpty(SC_NUMBER))
            {
                FillScopeChangeProperties();
                // The key is built again from the operation number drawn just now.
                PopulateKeyValue();
            }

            if (IsCommissioningRelevant(e))
            {
                // This can set the link to null when the activity code changed to one without a
                // commissioning code or no task is found.
                LK_COMMISSIONING_TASK = GetRelatedCommissiongTask();
            }

            if (LK_COMMISSIONING_TASK != null)
            {
                // The linked task recomputes its JSON on each save of this operation and is added
                // to the unsaved children when it is not yet saved.
                LK_COMMISSIONING_TASK.RecalculateJson();
                if (!LK_COMMISSIONING_TASK.IsSaved())
                {
                    AddToUnsavedChildren(LK_COMMISSIONING_TASK);
                }
            }

            // This runs last so that every earlier step sees the stored scope change value. Only
            // when the derived type is Undefined is MP_SCOPECHANGE set to Regular. Because it goes
            // through the setter, the Planned price-type rule there also applies.
            if (ScopeChangeType == ScopeChangeType.Undefined)
            {
                MP_SCOPECHANGE = (int)ScopeChangeType.Regular;
            }
        }

        #endregion
    }
}
