/*
 * Abstract base for backend jobs. It holds the environment and schedules the job by asking the
 * job-dispatching administration for an immediate execution, then storing the job's own serialized
 * state in that execution. The call order is Schedule or ScheduleExecution, then the dispatcher's
 * Schedule, then serialization into DETAILS, then the OnScheduling hook, then Save. The KnownType
 * attributes let DataContract serialization resolve the listed subclasses when a ServiceJob is
 * read back.
 */
using System;
using System.Runtime.Serialization;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Service;

namespace CYVIVEX.DALVAVO.Service
{
    /// <summary>
    /// An abstract basis of a job to be executed by the backend
    /// </summary>
    [DataContract]
    [KnownType(typeof(InternalTestServiceJob))]
    [KnownType(typeof(ImportWorkorderJob))]
    [KnownType(typeof(ImportUserJob))]
    [KnownType(typeof(ImportSchedulingJob))]
    [KnownType(typeof(ImportOperationJob))]
    [KnownType(typeof(ImportMaterialJob))]
    [KnownType(typeof(ImportEquipmentJob))]
    [KnownType(typeof(ImportContractorJob))]
    [KnownType(typeof(ApplyImportedDataJob))]
    [KnownType(typeof(RecalculateProjectJob))]
    [KnownType(typeof(RecalculateCommissioningTaskJob))]
    [KnownType(typeof(RecalculateCommissioningTasksJob))]
    [KnownType(typeof(RecalculateFilterValuesJob))]
    [KnownType(typeof(RecalculateOperationJob))]
    [KnownType(typeof(RecalculateOperationsJob))]
    [KnownType(typeof(RecalculateWorkorderJob))]
    [KnownType(typeof(RecalculateWorkorderJsonJob))]
    [KnownType(typeof(RecalculateWorkordersJob))]
    [KnownType(typeof(TurnaroundProjectCreationJob))]
    [KnownType(typeof(RecycleAppPoolJob))]
    [KnownType(typeof(ImportPreparationDocumentJob))]
    public abstract class ServiceJob
    {

        /// <summary>
        /// Assigned only through SetEnvironment, which rejects null, and the constructor calls it,
        /// so ScheduleExecution uses it without a null check unless an override of SetEnvironment
        /// skips the assignment.
        /// </summary>
        protected CYVIVEXEnvironment Environment { get; private set; }

        public abstract bool Execute();

        public abstract string JobName { get; }

        /// <summary>
        /// Runs after DETAILS is set and before the execution is saved, so anything a subclass
        /// changes on the execution is persisted by that same save.
        /// </summary>
        protected abstract void OnScheduling(DalvavoDispatchingExecution dispatchingExecution);

        /// <summary>
        /// The default allows all scheduling, but ScheduleExecution never calls this, so callers
        /// must check it before scheduling.
        /// </summary>
        public virtual bool IsSchedulingAllowed() => true;

        /// <summary>
        /// Provides the functionality to create a new <see cref="ServiceJob"/>
        /// </summary>
        /// <param name="environment"></param>
        public ServiceJob(CYVIVEXEnvironment environment)
        {
            SetEnvironment(environment);
        }

        /// <summary>
        /// Sets the environment to use
        /// </summary>
        /// <param name="environment"></param>
        public virtual void SetEnvironment(CYVIVEXEnvironment environment)
        {
            // The ?? throws before assigning, so a null argument leaves the current environment
            // unchanged.
            Environment = environment ?? throw new ArgumentNullException("environment");
        }

        /// <summary>
        /// Schedule the execution
        /// </summary>
        /// <returns></returns>
        public InterfaceExecution Schedule()
        {
            // A null timestamp is passed on unchanged to the dispatcher as ts.
            return ScheduleExecution(null);
        }

        /// <summary>
        /// Schedule the execution
        /// </summary>
        /// <returns></returns>
        public InterfaceExecution ScheduleExecution(DateTime? ts)
        {
            // The dispatching administration is looked up as a meta class by its fixed UID, and
            // the as cast gives null if that meta class is not an InterfaceAdministration.
            var dispatchingAdmin = Environment.CYVIVEXDataFactory().MetaClass(GuidUtility.JOB_DISPATCHING_UID) as InterfaceAdministration;
            if (dispatchingAdmin != null)
            {
                dispatchingAdmin.Schedule(InterfaceUpdateModes.Immediate, ts, out InterfaceExecution execution);

                // Details and OnScheduling apply only to DalvavoDispatchingExecution; other
                // executions are returned unchanged.
                if (execution is DalvavoDispatchingExecution dispatchingExecution)
                {
                    // If serialization fails, DETAILS stays unset, OnScheduling is skipped and
                    // nothing is saved here, yet the execution is still returned.
                    if (JsonDeserializer.TrySerialize(this, out var details))
                    {
                        dispatchingExecution.DETAILS = details;
                        OnScheduling(dispatchingExecution);
                        // One save persists DETAILS together with whatever OnScheduling changed.
                        dispatchingExecution.Save();                        
                    }
                }
                return execution;
            }

            // Nothing is scheduled when the dispatching administration cannot be found.
            return null;
        }
    }
}
