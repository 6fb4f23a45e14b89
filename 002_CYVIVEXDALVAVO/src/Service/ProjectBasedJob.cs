/*
 * Base for jobs tied to one turnaround project. The project itself is not a data member, only
 * ProjectID is, so the Project getter reloads a missing project from the environment's data
 * factory by that ID under a lock. Scheduling is allowed while the project is Scheduled, Started
 * or Created, but Execute only passes once it is Created, and subclasses chain their own work
 * after base.Execute(). ScanForDispatchedJobs filters the project's job executions by name, which
 * lets one job check the runs of others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Interface;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public abstract class ProjectBasedJob : ServiceJob
    {
        #region private members

        private TurnaroundProject m_project;
        private object m_projectLock = new object();
        /// <summary>
        /// Random only until the constructor replaces it with the project's UID.
        /// </summary>
        private Guid m_projectID = Guid.NewGuid();        

        #endregion private members

        #region protected properties

        [DataMember]
        protected Guid ProjectID
        {
            get => m_projectID;
            private set
            {
                // Re-creating the lock here means a job filled in through this setter, as a
                // deserializer does with data members, has a lock even if its field initializers
                // did not run.
                m_projectLock = new object();
                m_projectID = value;
            }
        }

        #endregion protected properties

        #region constructors

        /// <summary>
        /// constructor which initializes the project and passes the environment of the project to the base class
        /// </summary>
        public ProjectBasedJob(TurnaroundProject project) : base(project?.Environment)
        {
            // base() has already run with a null environment when project is null; the
            // null-conditional there keeps this ArgumentNullException the one that is thrown.
            m_project = project ?? throw new System.ArgumentNullException("Project must not be null");
            // Set through the property so the lock is renewed too; this ID is what the job keeps
            // when serialized.
            ProjectID = m_project.UID;
        }

        #endregion constructors

        #region public methods

        public override bool IsSchedulingAllowed()
        {
            // Broader than IsExecutionAllowed: a job may be scheduled before the project reaches
            // Created, but it executes only once it has.
            return Project.CreationStatusIsIn(ProjectCreationStatus.Scheduled,
                                              ProjectCreationStatus.Started, ProjectCreationStatus.Created);
        }

        protected virtual bool IsExecutionAllowed()
        {
            return Project.CreationStatusIsIn(ProjectCreationStatus.Created);
        }

        public override bool Execute()
        {
            return IsExecutionAllowed();
        }

        /// <summary>
        /// Returns the current project. If project is null, the factory of the server thru Environment will be interrogated
        /// over ProjectID
        /// </summary>
        public TurnaroundProject Project
        {
            get
            {
                lock (m_projectLock)
                {
                    // Loaded only when missing and an environment exists; if the factory returns
                    // another type, the as-cast gives null and the next access tries again.
                    if (m_project == null && Environment != null)
                        m_project = Environment.CYVIVEXDataFactory().ContentObject(ProjectID) as TurnaroundProject;
                }

                return m_project;
            }
        }

        /// <summary>
        /// Returns dispatched jobs whose name contains 'name'. If name is null or empty, all jobs which has been dispatched will be returned
        /// </summary>
        public CYVIVEXClassList<DalvavoDispatchingExecution> ScanForDispatchedJobs(string name = null)
        {
            CYVIVEXClassList<DalvavoDispatchingExecution> dispatchingExecutions = new CYVIVEXClassList<DalvavoDispatchingExecution>();
            // Matching is a case-sensitive substring test; e.g. "01 " matches "01 Import User" but
            // not "02 Apply Imported Data".
            if (string.IsNullOrEmpty(name))
                dispatchingExecutions.AddRange(Project.ProjectJobExecutions);
            else
                dispatchingExecutions.AddRange(Project.ProjectJobExecutions.Where(e => e.Name.Contains(name)));

            return dispatchingExecutions;
        }        

        #endregion

        #region protected methods

        protected override void OnScheduling(DalvavoDispatchingExecution dispatchingExecution)
        {
            // Links the execution to the project and names it after the job; nothing is set if the
            // project cannot be resolved.
            if (Project != null)
            {
                dispatchingExecution.LK_PROJECT_TURNAROUND = Project;
                if (!string.IsNullOrEmpty(JobName))
                    dispatchingExecution.Name = JobName;
            }
        }

        #endregion
    }
}
