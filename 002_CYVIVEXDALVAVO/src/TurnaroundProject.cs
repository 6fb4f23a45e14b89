/*
 * Specializes a project for turnaround work: project items are found through the
 * LK_PROJECT_TURNAROUND link, while a turnaround template matches items by its IS_TEMPLATE value
 * instead. Two values are cached under a lock on the instance and refreshed at most once per
 * UPDATE_THRESHOLD: the list of dispatching executions for this project and its creation status.
 * Once the status reaches Created it is kept with no further reloads. Activity and commissioning
 * code names fall back to fixed defaults when empty, and EvaluateChronologyOfCodes uses those
 * names to copy each matching code's chronology into the matching order property.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Text;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Interface;

namespace CYVIVEX.DALVAVO
{
    public class TurnaroundProject : Project
    {
        /// <summary>
        /// The amount of time that the same value on the property CachedCurrentProjectCreationStatus can remain cached before it actually refreshes
        /// </summary>
        static readonly TimeSpan UPDATE_THRESHOLD = TimeSpan.FromMilliseconds(1000);

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            return environment?.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_TA_PROJECT_UID);
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            return mc?.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_TA_PROJECT_UID) == true;
        }


        /// <summary>
        /// Non-template projects match items whose turnaround link holds this UID; a turnaround
        /// template adds no link filter and matches items carrying the same IS_TEMPLATE value.
        /// </summary>
        protected override Query GetProjectItemQuery(MetaClass mc)
        {
            Query query = this.CreateQuery(mc);

            if (this.IS_TEMPLATE != (int)TemplateType.TATemplate)
            {
                query.AddSearchCriterion(GetProjectLinkPropertyname(), this.UID);
            }
            else
            {
                query.AddSearchCriterion("IS_TEMPLATE", this.IS_TEMPLATE);
            }

            return query;
        }

        /// <summary>
        /// GetProjectItemQuery builds its query through this method, so a subclass can supply a
        /// different query.
        /// </summary>
        protected virtual Query CreateQuery(MetaClass mc)
        {
            return Query.CreateTemporaryInstance(Environment, mc);
        }

        #region LK_PROJECT_TURNAROUND
        /// <summary>
        /// A turnaround project is its own turnaround link; the setter discards any value, so
        /// lookups by this link, such as FetchProjectJobExecutions, always use this instance.
        /// </summary>
        public override TurnaroundProject LK_PROJECT_TURNAROUND
        {
            get { return this; }
            set { }
        }
        #endregion

        #region ProjectJobExecutionRule

        CYVIVEXClassList<DalvavoDispatchingExecution> _projectJobExecutions;

        /// <summary>
        /// Reads within UPDATE_THRESHOLD of the last fetch get the same list. For example, a read
        /// at 0 s fetches, one at 0.5 s reuses that list and one at 1.2 s fetches again; the lock
        /// lets only one caller fetch at a time.
        /// </summary>
        public virtual CYVIVEXClassList<DalvavoDispatchingExecution> ProjectJobExecutions
        {
            get {
                lock(this)
                {
                    /// If the list was never fetched or the last fetch is older than UPDATE_THRESHOLD, refresh the list
                    if (_lastUpdatedProjectJobExecutions == null ||
                        DateTime.Now.Subtract((DateTime)_lastUpdatedProjectJobExecutions) > UPDATE_THRESHOLD)
                    {
                        // The timestamp is set before fetching, so if the fetch throws, reads for
                        // the next second return the previous list, which is null if none was ever
                        // fetched.
                        _lastUpdatedProjectJobExecutions = DateTime.Now;

                        _projectJobExecutions = FetchProjectJobExecutions();
                    }

                    return _projectJobExecutions;
                }
            }
        }

        /// <summary>
        /// Evaluates a query over the job-dispatching metaclass filtered on this project's
        /// turnaround link and converts the results to the execution type.
        /// </summary>
        private CYVIVEXClassList<DalvavoDispatchingExecution> FetchProjectJobExecutions()
        {
            Query query = Query.CreateTemporaryInstance(Environment,
                Environment.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.JOB_DISPATCHING_UID));

            query.AddSearchCriterion<RelationalObject>("LK_PROJECT_TURNAROUND", LK_PROJECT_TURNAROUND);

            return query.Evaluate().Convert<DalvavoDispatchingExecution>();
        }

        #endregion

        #region CreationStatus

        /// <summary>
        /// Starts at 0 and holds the last CREATION_STATUS read, stored as an int.
        /// </summary>
        int cacheCurrentProjectCreationStatus;
        DateTime? _lastUpdatedProjectJobExecutions = null;
        DateTime? _lastUpdatedCachedProjectCreationStatus = null;

        /// <summary>
        /// Avoid the CachedCurrentProjectCreationStatus to query the database every time, as all the variables
        /// necessary for the query will not have changed
        /// </summary>
        public ProjectCreationStatus CachedCurrentProjectCreationStatus
        {
            get
            {
                lock (this)
                {
                    // Created is final for this cache: once stored, later reads return it without
                    // reloading or reading CREATION_STATUS again.
                    if (cacheCurrentProjectCreationStatus != (int)ProjectCreationStatus.Created)
                    {
                        // Reloading happens at most once per UPDATE_THRESHOLD. A read 0.3 s after
                        // a reload skips it but still takes CREATION_STATUS as it currently stands
                        // on the object.
                        if (_lastUpdatedCachedProjectCreationStatus == null ||
                            DateTime.Now.Subtract((DateTime)_lastUpdatedCachedProjectCreationStatus) > UPDATE_THRESHOLD)
                        {
                            _lastUpdatedCachedProjectCreationStatus = DateTime.Now;
                            // Only the object's own values are reloaded, without links, which is
                            // enough to refresh CREATION_STATUS.
                            Reload(withLinks: false);
                        }
                        cacheCurrentProjectCreationStatus = CREATION_STATUS;
                    }
                    return (ProjectCreationStatus)cacheCurrentProjectCreationStatus;
                }
            }

        }

        /// <summary>
        /// Returns true when the cached status is any of the given values; an empty argument list
        /// gives false.
        /// </summary>
        public bool CreationStatusIsIn(params ProjectCreationStatus[] statuses)
        {
            return statuses.Contains(CachedCurrentProjectCreationStatus);
        }

        #endregion


        #region MP_PRECOM_ACT_CODE
        /// <summary>
        /// When the stored code is null or empty, the getters return these defaults. The setters
        /// store values as given, so assigning an empty string makes the default appear again.
        /// </summary>
        const string MP_PRECOM_ACT_CODE_DEFAULT = "precom";
        const string MP_H2C_ACT_CODE_DEFAULT = "hatoco";

        public override string MP_PRECOM_ACT_CODE
        {
            get { return (String.IsNullOrEmpty(base.MP_PRECOM_ACT_CODE)) ? MP_PRECOM_ACT_CODE_DEFAULT : base.MP_PRECOM_ACT_CODE; }
            set
            {
                base.MP_PRECOM_ACT_CODE = value;
            }
        }

        public override string MP_H2C_ACT_CODE
        {
            get { return (String.IsNullOrEmpty(base.MP_H2C_ACT_CODE)) ? MP_H2C_ACT_CODE_DEFAULT : base.MP_H2C_ACT_CODE; }
            set
            {
                base.MP_H2C_ACT_CODE = value;
            }
        }

        const string MP_PRECOM_COM_CODE_DEFAULT = "precom";
        const string MP_H2C_COM_CODE_DEFAULT = "hatoco";

        public override string MP_PRECOM_COM_CODE
        {
            get { return (String.IsNullOrEmpty(base.MP_PRECOM_COM_CODE)) ? MP_PRECOM_COM_CODE_DEFAULT : base.MP_PRECOM_COM_CODE; }
            set
            {
                base.MP_PRECOM_COM_CODE = value;
            }
        }

        public override string MP_H2C_COM_CODE
        {
            get { return (String.IsNullOrEmpty(base.MP_H2C_COM_CODE)) ? MP_H2C_COM_CODE_DEFAULT : base.MP_H2C_COM_CODE; }
            set
            {
                base.MP_H2C_COM_CODE = value;
            }
        }


        /// <summary>
        /// After the base evaluation, each of the four code names, with defaults applied by the
        /// getters, is looked up among this project's activity or commissioning codes. The
        /// chronology of the found code is copied into the matching order property.
        /// </summary>
        protected override void EvaluateChronologyOfCodes()
        {
            base.EvaluateChronologyOfCodes();

            //Activities
            CYVIVEXClassList<BaseClass> list;
            Query precomActCodeQuery = Query.CreateTemporaryInstance(this.Environment, ActivityCode.SystemMetaClass(this.Environment));
            precomActCodeQuery.AddSearchCriterion("LK_PROJECT_TURNAROUND", this.UID);
            precomActCodeQuery.AddSearchCriterion("NAME", this.MP_PRECOM_ACT_CODE);
            list = precomActCodeQuery.Evaluate();
            // If several codes share the name, only the first result counts; with no match the
            // order property keeps its previous value.
            if (list.Count > 0)
            {
                ActivityCode ac = (ActivityCode)list[0];
                this.MP_PRECOM_ACT_CODE_ORDER = ac.MP_AC_CHRONOLOGY;
            }

            Query h2cActCodeQuery = Query.CreateTemporaryInstance(this.Environment, ActivityCode.SystemMetaClass(this.Environment));
            h2cActCodeQuery.AddSearchCriterion("LK_PROJECT_TURNAROUND", this.UID);
            h2cActCodeQuery.AddSearchCriterion("NAME", this.MP_H2C_ACT_CODE);
            list = h2cActCodeQuery.Evaluate();
            if (list.Count > 0)
            {
                ActivityCode ac = (ActivityCode)list[0];
                this.MP_H2C_ACT_CODE_ORDER = ac.MP_AC_CHRONOLOGY;
            }

            //Commissioning
            Query precomComCodeQuery = Query.CreateTemporaryInstance(this.Environment, CommissioningCode.SystemMetaClass(this.Environment));
            precomComCodeQuery.AddSearchCriterion("LK_PROJECT_TURNAROUND", this.UID);
            precomComCodeQuery.AddSearchCriterion("NAME", this.MP_PRECOM_COM_CODE);
            list = precomComCodeQuery.Evaluate();
            if (list.Count > 0)
            {
                CommissioningCode cc = (CommissioningCode)list[0];
                // Commissioning codes also supply their order through MP_AC_CHRONOLOGY.
                this.MP_PRECOM_COM_CODE_ORDER = cc.MP_AC_CHRONOLOGY;
            }

            Query h2cComCodeQuery = Query.CreateTemporaryInstance(this.Environment, CommissioningCode.SystemMetaClass(this.Environment));
            h2cComCodeQuery.AddSearchCriterion("LK_PROJECT_TURNAROUND", this.UID);
            h2cComCodeQuery.AddSearchCriterion("NAME", this.MP_H2C_COM_CODE);
            list = h2cComCodeQuery.Evaluate();
            if (list.Count > 0)
            {
                CommissioningCode cc = (CommissioningCode)list[0];
                this.MP_H2C_COM_CODE_ORDER = cc.MP_AC_CHRONOLOGY;
            }

        }
        #endregion

        /// <summary>
        /// Gives the link property name that GetProjectItemQuery filters on for non-template
        /// projects.
        /// </summary>
        protected override string GetProjectLinkPropertyname()
        {
            return "LK_PROJECT_TURNAROUND";
        }

        public override MetaProxy GetMetaProxy()
        {
            // The `as` cast returns null when the metaclass found is not a MetaProxy.
            return ProjectTurnaroundProxy.SystemMetaClass(this.Environment) as MetaProxy;
        }

    }
}
