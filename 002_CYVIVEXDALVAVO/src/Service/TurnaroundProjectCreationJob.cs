using System;
using System.Runtime.Serialization;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Replication;
using CYVIVEX.DALVAVO.Utils;

namespace CYVIVEX.DALVAVO.Service
{
    /// <summary>
    /// Provides the functionality of creating a new <see cref="TurnaroundProject"/>
    /// </summary>
    [DataContract]
    public class TurnaroundProjectCreationJob : ReplicationJob
    {

        /// <summary>
        /// The template to use
        /// </summary>
        private TurnaroundProject m_template;

        /// <summary>
        /// The id of the template to use
        /// </summary>
        private Guid? m_templateID;

        /// <summary>
        /// Only the template ID is serialized with the job; the template object is loaded again
        /// from it after deserialization.
        /// </summary>
        [DataMember]
        protected Guid? TemplateID
        {
            // Null when the job was created without a template.
            get => m_templateID;
            // A new lock object is created here because a deserialized instance may not have run
            // the field initializer.
            private set
            {
                // The lock is replaced before the ID is assigned, so later getters always find a
                // lock.
                m_templateLock = new object();
                m_templateID = value;
            }
        }

        /// <summary>
        /// The lock to protect the <see cref="m_template"/>
        /// </summary>
        private object m_templateLock = new object();

        /// <summary>
        /// Retrieves the template to use
        /// </summary>
        public TurnaroundProject Template
        {
            // The template is reloaded from its ID on every access, so changes made to the stored
            // template are seen.
            get
            {
                lock (m_templateLock)
                {
                    // Without an ID, an empty temporary template is used, and the replications
                    // then copy nothing.
                    if (TemplateID.HasValue)                    
                    {
                        // Throws if Environment is null, because this branch does not check it.
                        m_template = Environment.CYVIVEXDataFactory().ContentObject(TemplateID.Value) as TurnaroundProject;
                    }
                    else
                    {
                        if (m_template == null && Environment != null)
                        {
                            // The temporary instance is created once and reused on later accesses.
                            m_template = TurnaroundProject.SystemMetaClass(Project.Environment).CreateTemporaryInstance() as TurnaroundProject;
                            // The temporary instance is marked as a template.
                            m_template.IS_TEMPLATE = (int)TemplateType.TATemplate;
                        }
                    }
                }

                // Read after the lock is released, so it may be a value that another thread set.
                return m_template;
            }
        }

        /// <summary>
        /// Create a new <see cref="TurnaroundProjectCreationJob"/>
        /// </summary>
        /// <param name="project"></param>
        /// <param name="template"></param>
        public TurnaroundProjectCreationJob(TurnaroundProject project, TurnaroundProject template) : this(project)
        {
            // A null template throws; the ID is stored so that the template can be loaded again
            // after serialization.
            m_template = template ?? throw new ArgumentNullException("Project must not be null");
            m_templateID = template.UID;
        }

        /// <summary>
        /// Creates a new <see cref="TurnaroundProjectCreationJob"/>
        /// </summary>
        /// <param name="project"></param>
        public TurnaroundProjectCreationJob(TurnaroundProject project) : base(project)
        {

        }

        /// <summary>
        /// Friendly name of this job
        /// </summary>
        public override string JobName => "00 Turnaround Project Creation";

        /// <summary>
        /// Provides the Execution functionality
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            // A project whose creation has already started or completed is not processed again.
            if (!IsExecutionAllowed())
            {
                return false;
            }

            // The Started status is saved before copying, so a second run is refused while this
            // one is working.
            Project.SetCreationStatus(ProjectCreationStatus.Started);
            Project.Save();
            // The project itself receives a proxy as well.
            CreateProxyIfNecessary(Project);
            // A non-short-circuit & is used so that every replication runs even after one fails.
            bool success = ReplicateFunctionalities() &
                ReplicateActivityCodes() &
                ReplicateWBSEquipmentType() &
                ReplicateWBSEquipmentGroup() &
                ReplicateCommissioningCodes() &
                ReplicateDalvavoUsers() &
                ReplicateFilters() &
                ReplicateViews() &
                ReplicateUseCasesAdminToolQueries() &
                ReplicateDalvavoQueries();

            // The status is always set to Created or Error at the end, so a failed run can be
            // started again.
            if (success)
            {
                Project.SetCreationStatus(ProjectCreationStatus.Created);
            }
            else
            {
                Project.SetCreationStatus(ProjectCreationStatus.Error);
            }

            Project.Save();
            return success;
        }

        /// <summary>
        /// Prevents that this job is scheduled while an other TurnaroundProject related task is running
        /// </summary>
        /// <returns></returns>
        public override bool IsSchedulingAllowed()
        {
            // Inverted on purpose: this job reports true when the base class would refuse.
            return !base.IsSchedulingAllowed();
        }

        /// <summary>
        /// If the execution is about to be scheduled
        /// </summary>
        /// <param name="dispatchingExecution"></param>
        protected override void OnScheduling(Interface.DalvavoDispatchingExecution dispatchingExecution)
        {
            // The Scheduled status is saved before the base hook runs, after the job details have
            // been serialized.
            Project.SetCreationStatus(ProjectCreationStatus.Scheduled);
            Project.Save();
            base.OnScheduling(dispatchingExecution);
        }

        /// <summary>
        /// Determines if the execution is allowed.
        /// </summary>
        /// <returns></returns>
        protected override bool IsExecutionAllowed()
        {
            // Error and Scheduled allow execution, so a failed creation can be retried.
            return !Project.CreationStatusIsIn(ProjectCreationStatus.Started, ProjectCreationStatus.Created);
        }

        /// <summary>
        /// Replicates the functionalities and the filter objects
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReplicateFunctionalities()
        {
            // The replicated copies are assigned to the new project before saving, so they are
            // stored with that project.
            var result = Replicate(new FunctionalityReplication(Project.Environment), Template.Functionalities());
            var newFunctionalities = ExtractUbiqules<Functionality>(result);
            foreach (var functionality in newFunctionalities)
            {
                functionality.AssignProject(Project);
            }
            return Save(result);
        }


        /// <summary>
        /// Replicates the ActivityCodes
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReplicateActivityCodes()
        {
            var result = Replicate(new ActivityCodeReplication(Project.Environment), Template.ActivityCodes());
            var newCodes = ExtractUbiqules<ActivityCode>(result);
            foreach (var code in newCodes)
            {
                code.AssignProject(Project);
            }
            return Save(result);
        }


        /// <summary>
        /// Replicates the WBS Equipment Type
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReplicateWBSEquipmentType()
        {
            var result = Replicate(new WBSEquipmentTypeReplication(Project.Environment), Template.WBSEquipmentTypes());
            var newEquipmentTypes = ExtractUbiqules<EquipmentType>(result);
            foreach (var equipmentType in newEquipmentTypes)
            {
                equipmentType.AssignProject(Project);
            }
            return Save(result);
        }


        /// <summary>
        /// Replicates the WBS Equipment Group
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReplicateWBSEquipmentGroup()
        {
            var result = Replicate(new WBSEquipmentGroupReplication(Project.Environment), Template.WBSEquipmentGroups());
            var newEquipmentGroups = ExtractUbiqules<EquipmentGroup>(result);
            foreach (var equipmentGroup in newEquipmentGroups)
            {
                equipmentGroup.AssignProject(Project);
            }
            return Save(result);
        }


        /// <summary>
        /// Replicates the WBS Commissioning Codes
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReplicateCommissioningCodes()
        {
            var result = Replicate(new CommissioningCodeReplication(Project.Environment), Template.CommissioningCodes());
            var newCodes = ExtractUbiqules<CommissioningCode>(result);
            foreach (var code in newCodes)
            {
                code.AssignProject(Project);
            }
            return Save(result);
        }


        /// <summary>
        /// Replicates the WBS Dalvavo Users
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReplicateDalvavoUsers()
        {
            var result = Replicate(new MatapUserReplication(Project.Environment), Template.DalvavoUsers());
            var newUsers = ExtractUbiqules<DalvavoUser>(result);
            foreach (var user in newUsers)
            {
                user.AssignProject(Project);
            }
            return Save(result);
        }

        /// <summary>
        /// Replicates the WBS Dalvavo Filters
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReplicateFilters()
        {
            var result = Replicate(new FilterReplication(Project.Environment), Template.DalvavoFilters());
            var newFilters = ExtractUbiqules<DalvavoFilter>(result);
            foreach (var filter in newFilters)
            {
                filter.AssignProject(Project);
            }
            return Save(result);
        }


        /// <summary>
        /// Replicates the WBS Dalvavo Views
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReplicateViews()
        {
            var result = Replicate(new ViewReplication(Project.Environment), Template.DalvavoViews());
            var newViews = ExtractUbiqules<DalvavoView>(result);
            foreach (var view in newViews)
            {
                view.AssignProject(Project);
            }
            return Save(result);
        }

        /// <summary>
        /// Replicates the <see cref="UseCaseAdminToolQuery"/>s (excluding the <see cref="DalvavoProjectQuery"/>s)
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReplicateUseCasesAdminToolQueries()
        {
            var result = Replicate(new UseCaseAdminToolQueryReplication(Project.Environment), Template.UseCaseAdminToolQueries());
            // Without replicated queries, no project query item is created and Save runs on an
            // empty list.
            if (result.Count > 0)
            {

                var queryItemMetaClass = QueryItem.SystemMetaClass(this.Project.Environment);
                if (queryItemMetaClass != null)
                {
                    QueryItem projectQueryItem = null;
                    // check if the ubiqule exists. If not create it                   
                    foreach (QueryItem item in queryItemMetaClass.Instances())
                    {
                        // The existing item is matched by its filter value against the project ID,
                        // ignoring case; when several match, the last one wins.
                        if (item.FilterValue?.ToString()?.ToLower() == Project.ID.ToLower())
                        {
                            projectQueryItem = item;
                        }
                    }
                    if (projectQueryItem == null)
                    {
                        // Each project gets a query item of its own.
                        projectQueryItem = queryItemMetaClass.GetOrCreateInstance(Guid.NewGuid()) as QueryItem;
                        projectQueryItem.Name = "LK_PROJECT_TURNAROUND";
                        projectQueryItem.Description = Project.Name;
                        projectQueryItem.Namespace = Project.Name;
                        // The new item stores the project UID as its filter value, while the
                        // lookup above compares with Project.ID, so the two match only when these
                        // values agree.
                        projectQueryItem.FilterValue = Project.UID.ToString();
                        // An index of -1, the "=" operator and a logical AND are what the item is
                        // created with.
                        projectQueryItem.Index = -1;
                        projectQueryItem.IsNull = false;
                        projectQueryItem.LikeComparison = false;
                        projectQueryItem.LogicalAnd = true;
                        projectQueryItem.Operator = "=";
                        projectQueryItem.Save();
                    }
                    var relation = Project.Environment.GetSystemRelation(SystemObjects.BODY);
                    var useCaseAdminToolQueries = ExtractUbiqules<UseCaseAdminToolQuery>(result);
                    foreach (var useCaseAdminToolQuery in useCaseAdminToolQueries)
                    {
                        useCaseAdminToolQuery.AssignProject(Project);
                        // Project queries are skipped here because ReplicateDalvavoQueries copies
                        // them separately.
                        if (!useCaseAdminToolQuery.IsProjectQuery())
                        {
                            // only abstract queries will have this relationship!
                            useCaseAdminToolQuery.AddRelation(relation, projectQueryItem);
                        }

                    }
                }

            }
            return Save(result);
        }


        /// <summary>
        /// Replicates the <see cref="DalvavoProjectQuery"/>s
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReplicateDalvavoQueries()
        {
            // Runs last, after the use case queries and their query item.
            var result = Replicate(new DalvavoProjectQueryReplication(Project.Environment), Template.ProjectQueries());
            var newProjectQueries = ExtractUbiqules<DalvavoProjectQuery>(result);
            foreach (var dalvavoProjectQuery in newProjectQueries)
            {
                dalvavoProjectQuery.AssignProject(Project);
            }
            return Save(result);
        }
    }
}
