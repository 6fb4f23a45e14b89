/*
 * Exercises the turnaround jobs on a started host. A fixture builds a project and its linked
 * objects through New, which ties each object to the project, applies the caller's setter and then
 * saves it. Tests either run an action through RunAction, after which the platform's
 * RunPendingExecutions performs any queued execution, or call a job's Execute directly. Assertions
 * then check the execution status and the JSON, status fields and versions the jobs write back
 * onto the fixture's objects.
 */
using System;
using System.Linq;
using System.Threading;
using CYVIVEX.DALVAVO;
using CYVIVEX.DALVAVO.Actions;
using CYVIVEX.DALVAVO.DefaultContent;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.Service;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using Xunit;

namespace CYVIVEX.Tests
{
    /// <summary>A started host with a created turnaround project: a filter functionality, a precom task, two work orders of one equipment type, two operations.</summary>
    public sealed class TurnaroundFixture : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so Host.Environment already
        /// exists when New creates the first object.
        /// </summary>
        public readonly TestHost Host = new TestHost();
        /// <summary>
        /// New reads this field for every object it creates, so while the project itself is being
        /// created it is still null and the project gets a null project link.
        /// </summary>
        public readonly TurnaroundProject Project;
        public readonly Functionality Filters;
        public readonly CommissioningTaskInspection Task;
        public readonly WorkOrder Workorder, Workorder2;
        public readonly Operation Started, Finished;

        /// <summary>
        /// Scheduled is passed by the test that checks the jobs refuse to run until creation is
        /// complete.
        /// </summary>
        public TurnaroundFixture(ProjectCreationStatus status = ProjectCreationStatus.Created)
        {
            Project = New<TurnaroundProject>(GuidUtility.DALVAVO_TA_PROJECT_UID, p => { p.Name = "TA1"; p.SHOW_ON_WALLPAPER = 1; p.SetCreationStatus(status); });
            Filters = New<Functionality>(GuidUtility.DALVAVO_FUNCTIONALITY_UID, f => f.FUNCTIONALITY_TYPE = (int)FunctionalityType.Filters);
            EquipmentType pump = New<EquipmentType>(GuidUtility.DALVAVO_EQUIPMENT_TYPE_UID, e => e.Name = "PUMP");
            CommissioningCode precom = New<CommissioningCode>(GuidUtility.DALVAVO_COMMISSIONING_CODE_UID, c => c.Name = "precom");
            Task = New<CommissioningTaskInspection>(GuidUtility.DALVAVO_COMMISSIONING_TASK_INSPECTION_UID, t => t.COMMISSIONING_CODE = precom);
            Workorder = New<WorkOrder>(GuidUtility.DALVAVO_WORKORDER_UID, w => { w.MP_WORKORDER_NUMBER = "4711"; w.LK_EQUIPMENT_TYPE = pump; });
            // Both work orders share the one PUMP equipment type, so the filter values must list
            // that type once even though two work orders use it.
            Workorder2 = New<WorkOrder>(GuidUtility.DALVAVO_WORKORDER_UID, w => { w.MP_WORKORDER_NUMBER = "4712"; w.LK_EQUIPMENT_TYPE = pump; });
            // Both operations belong to the first work order and to Task. D10 expects the
            // recalculation to mark Started as in progress and to count one finished of two.
            Started = New<Operation>(GuidUtility.DALVAVO_OPERATION_UID, o => { o.MP_OPERATION_NUMBER = "0010"; o.LK_WORKORDER_NUMBER = Workorder; o.VALUE = 50; o.LK_COMMISSIONING_TASK = Task; });
            Finished = New<Operation>(GuidUtility.DALVAVO_OPERATION_UID, o => { o.MP_OPERATION_NUMBER = "0020"; o.LK_WORKORDER_NUMBER = Workorder; o.VALUE = 100; o.LK_COMMISSIONING_TASK = Task; });
        }

        /// <summary>
        /// The new instance comes from the meta class of the given guid and is cast through
        /// BaseClass. Because the setter runs before the single Save, the values it assigns are
        /// stored in that save.
        /// </summary>
        public T New<T>(Guid metaClass, Action<T> set) where T : BaseClass
        {
            T obj = (T)(BaseClass)Host.Environment.CYVIVEXDataFactory().MetaClass(metaClass).CreateNewInstance();
            // Dynamic objects take the project through AssignProject. Any other type gets it by
            // name through the LK_PROJECT_TURNAROUND property.
            if (obj is DynamicObject member) member.AssignProject(Project);
            else obj.TrySetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", Project);
            set(obj);
            obj.Save();
            return obj;
        }

        /// <summary>Runs the action on the object as the host's action call does, when the action is applicable to it.</summary>
        public bool RunAction(Guid action, BaseClass on)
        {
            StandardAction standard = Host.Get<StandardAction>(action);
            // Returns false before Execute is reached, so a rejected action has no effect and
            // tests can assert that rejection.
            if (!standard.IsApplicable(on)) return false;
            standard.Execute(on);
            return true;
        }

        public void Dispose() { Host.Dispose(); }
    }

    public class DalvavoServiceTests
    {
        [Fact]
        public void D6_ActionSchedulesTheJobAndTheHostRunsItThroughTheDispatcher()
        {
            using (TurnaroundFixture ta = new TurnaroundFixture())
            {
                // The action only queues a dispatching execution carrying the job name, the work
                // order and its project. The job itself runs later, on RunPendingExecutions.
                Assert.True(ta.RunAction(ActionContentProvider.RECALCULATE_WORKORDER_UID, ta.Workorder));
                DalvavoDispatchingExecution execution = Assert.IsType<DalvavoDispatchingExecution>(Assert.Single(ta.Host.Platform.PendingExecutions()));
                Assert.Same(ta.Host.Environment.CYVIVEXDataFactory().MetaClass(GuidUtility.JOB_DISPATCHING_UID), execution.MetaClass);
                Assert.Contains("RecalculateWorkorderJob", execution.DETAILS);
                Assert.Same(ta.Workorder, execution.LK_DALVAVO_BASE_OBJECT);
                Assert.Same(ta.Project, execution.LK_PROJECT_TURNAROUND);
                // JSON is cleared and the version is recorded after scheduling, so a JSON value
                // and a higher version afterwards can only come from running the execution.
                ta.Workorder.JSON = null;
                int version = ta.Workorder.Version;

                // RunPendingExecutions returns the executions it ran. Exactly one must come back,
                // and it must be the same instance that was queued.
                Assert.Same(execution, Assert.Single(ta.Host.Platform.RunPendingExecutions()));
                Assert.Equal(InterfaceExecutionStatus.Ok, execution.Status);
                Assert.Contains(ta.Workorder.UID.ToString(), ta.Workorder.JSON);
                Assert.True(ta.Workorder.IsSaved() && ta.Workorder.Version > version);
            }
        }

        [Fact]
        public void D10_RecalculateProjectStoresTheJsonOfFiltersWorkordersAndTasks()
        {
            using (TurnaroundFixture ta = new TurnaroundFixture())
            {
                Assert.True(ta.RunAction(ActionContentProvider.RECALCULATE_PROJECT_UID, ta.Project));
                // One project recalculation fills the JSON of the filters, the work order and the
                // task. All three checks below depend on this single run.
                Assert.Equal(InterfaceExecutionStatus.Ok, Assert.Single(ta.Host.Platform.RunPendingExecutions()).Status);

                Assert.True(ta.Filters.IsSaved() && ta.Workorder.IsSaved() && ta.Task.IsSaved());
                Assert.Contains("\"Name\":\"PUMP\"", ta.Filters.JSON);
                Assert.Contains("\"Status\":30", ta.Workorder.JSON);
                Assert.Equal((int)OperationStatus.InProgress, ta.Started.MP_OP_STATUS);
                Assert.Contains("\"Finished\":1", ta.Task.JSON);
                Assert.Contains("\"Total\":2", ta.Task.JSON);
            }
        }

        [Fact]
        public void D11_RecycleAppPoolRecyclesTheEnabledContextsOfTheProjectsSlot()
        {
            using (TurnaroundFixture ta = new TurnaroundFixture())
            {
                DalvavoContext template = ta.Host.Get<DalvavoContext>(GuidUtility.DALVAVO_TEMPLATE_CONTEXT_UID);
                DalvavoContext other = (DalvavoContext)DalvavoContext.SystemMetaClass(ta.Host.Environment).AllChilds().Single(c => c != template);
                // With no context shown on the wallpaper and no pools added, the action is not
                // applicable to the project.
                Assert.False(ta.RunAction(ActionContentProvider.RECYCLE_APP_POOL_JOB_UID, ta.Project));

                template.SHOW_ON_WALLPAPER = 1;
                template.ApplicationPools.Add("DalvavoWeb");
                other.ApplicationPools.Add("OtherWeb");
                Assert.True(ta.RunAction(ActionContentProvider.RECYCLE_APP_POOL_JOB_UID, ta.Project));
                Assert.Equal("DalvavoWeb", Assert.Single(template.RecycledApplicationPools).Key);
                // The other context's pool is never recycled. Only the template context counts as
                // enabled, which GetEnabledDalvavoContexts confirms below.
                Assert.Empty(other.RecycledApplicationPools);
                Assert.Equal(new[] { template }, new RecycleAppPoolJob(ta.Project).GetEnabledDalvavoContexts());
            }
        }

        // --- rules the jobs rest on ---

        [Fact]
        public void ProjectJobsRunOnlyOnCreatedProjects_WorkorderJobsNotWhileTheCreationRuns()
        {
            using (TurnaroundFixture ta = new TurnaroundFixture(ProjectCreationStatus.Scheduled))
            {
                // While creation is only scheduled, the work order action is not applicable. The
                // project action is still queued, but its execution fails and writes no filter
                // JSON.
                Assert.False(ta.RunAction(ActionContentProvider.RECALCULATE_WORKORDER_UID, ta.Workorder));
                Assert.True(ta.RunAction(ActionContentProvider.RECALCULATE_PROJECT_UID, ta.Project));
                Assert.Equal(InterfaceExecutionStatus.Failed, Assert.Single(ta.Host.Platform.RunPendingExecutions()).Status);
                Assert.Null(ta.Filters.JSON);

                ta.Project.SetCreationStatus(ProjectCreationStatus.Created);
                // Changing the status to Created alone makes the same work order action
                // applicable.
                Assert.True(ta.RunAction(ActionContentProvider.RECALCULATE_WORKORDER_UID, ta.Workorder));
            }
        }

        [Fact]
        public void AnExecutionWhoseJobCannotBeRebuiltFails()
        {
            using (TurnaroundFixture ta = new TurnaroundFixture())
            {
                InterfaceExecution execution = new RecalculateProjectJob(ta.Project).Schedule();
                // DETAILS is replaced with a type name the service cannot resolve, so the pending
                // run cannot rebuild the job and marks the execution Failed.
                execution.DETAILS = "{\"__type\":\"NoSuchJob:#CYVIVEX.DALVAVO.Service\"}";
                ta.Host.Platform.RunPendingExecutions();
                Assert.Equal(InterfaceExecutionStatus.Failed, execution.Status);
            }
        }

        [Fact]
        public void FilterValuesListEachObjectOnce_OfflineProjectsAreNotRecalculated()
        {
            using (TurnaroundFixture ta = new TurnaroundFixture())
            {
                // Execute is called directly, so nothing is scheduled. The stored filter details
                // must still hold one equipment type for the two work orders.
                Assert.True(new RecalculateFilterValuesJob(ta.Project).Execute());
                Assert.Single(CYVIVEX.Service.JsonDeserializer.TryDeSerialize(ta.Filters.JSON, out CYVIVEX.DALVAVO.DTO.FilterDetails details) ? details.EquipmentTypes : null);

                // With ISACTIVE set, the project job still returns true, yet it writes no filter
                // JSON. Clearing and saving the JSON first proves this.
                ta.Project.ISACTIVE = true;
                ta.Filters.JSON = null;
                ta.Filters.Save();
                Assert.True(new RecalculateProjectJob(ta.Project).Execute());
                Assert.Null(ta.Filters.JSON);
            }
        }

        [Fact]
        public void AnOperationWhoseStatusChangedWithTimeIsSaved()
        {
            using (TurnaroundFixture ta = new TurnaroundFixture())
            {
                // the planned start comes within the 18 hours' reference a moment after the save
                Operation op = ta.New<Operation>(GuidUtility.DALVAVO_OPERATION_UID, o => { o.MP_OPERATION_NUMBER = "0030"; o.LK_WORKORDER_NUMBER = ta.Workorder2;
                    // At save time the start is about 18 h 0 m 1 s away, outside the reference, so
                    // the status is Open. After the 1.2 s pause it is about 17 h 59 m 59.8 s away,
                    // inside the reference.
                    o.MP_EARLY_START_DALVAVO = DateTime.Now.AddHours(18).AddSeconds(1); o.MP_LATE_FINISH_DALVAVO = DateTime.Now.AddDays(10); });
                Assert.Equal((int)OperationStatus.Open, op.MP_OP_STATUS);
                int version = op.Version;
                Thread.Sleep(1200);

                Assert.True(new RecalculateWorkordersJob(ta.Project).Execute());
                Assert.Equal((int)OperationStatus.Planned, op.MP_OP_STATUS);
                // The higher version shows the job saved the operation because its status changed
                // over time.
                Assert.True(op.IsSaved() && op.Version > version);
            }
        }

        [Fact]
        public void OnlyOperationBasedCommissioningTasksAreRecalculated()
        {
            using (TurnaroundFixture ta = new TurnaroundFixture())
            {
                CommissioningCode loop = ta.New<CommissioningCode>(GuidUtility.DALVAVO_COMMISSIONING_CODE_UID, c => c.Name = "loopcheck");
                // This second task uses a different commissioning code and starts with no JSON. It
                // must stay untouched by the job.
                CommissioningTaskInspection other = ta.New<CommissioningTaskInspection>(GuidUtility.DALVAVO_COMMISSIONING_TASK_INSPECTION_UID, t => t.COMMISSIONING_CODE = loop);
                ta.Task.JSON = null;
                // Task's JSON is cleared and saved, so the JSON checked below must come from this
                // run of the job.
                ta.Task.Save();

                Assert.True(new RecalculateCommissioningTasksJob(ta.Project).Execute());
                Assert.Contains("\"Status\":10", ta.Task.JSON);
                Assert.Null(other.JSON);
            }
        }
    }
}
