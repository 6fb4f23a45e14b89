/*
 * A Query subclass that can belong to an engineering or a turnaround project. It stores both
 * project links, a child area template name, a template flag and a row limit as named dynamic
 * properties, read with TryGetPropertyValue and written with TrySetPropertyValue. AssignProject
 * chooses which link to fill from the project's runtime type. DeliverNewWorkingInstance builds a
 * temporary instance of the same meta class that carries over the filter class and limit, and adds
 * one equality criterion on whichever project link is set, with turnaround first. Evaluate copies
 * a positive LIMIT into the base Limit before running the base evaluation.
 */
using CYVIVEX.DALVAVO.SystemDefinitions;
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Data;
using CYVIVEX.Injection;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask;

namespace CYVIVEX.DALVAVO
{

    [Export(typeof(ISubstitute))]
    [SubstitudedBy(typeof(Query), Reason = "StandardQuery braucht ein Substitude Query")]
    [ClassUID("a993e0f2-34c9-4af9-b9c3-3497f7b1f0b4")]
    public class DalvavoProjectQuery : Query, IProjectMember
    {
        #region SystemMetaClass

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_PROJECT_QUERY_UID);
            }
            return null;
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.DALVAVO_PROJECT_QUERY_UID);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Link to Engineering project.
        /// </summary>
        #region LK_PROJECT_ENGINEERING
        virtual public EngineeringProject LK_PROJECT_ENGINEERING
        {
            get
            {
                BaseClass bcValue;
                // An unset property reads as null, and so does a stored object that is not an
                // EngineeringProject, because of the as cast.
                if (TryGetPropertyValue("LK_PROJECT_ENGINEERING", out bcValue))
                {
                    return bcValue as EngineeringProject;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_PROJECT_ENGINEERING", value);
            }
        }
        #endregion

        /// <summary>
        /// Link to Turnaround project.
        /// </summary>
        #region LK_PROJECT_TURNAROUND
        virtual public TurnaroundProject LK_PROJECT_TURNAROUND
        {
            get
            {
                BaseClass bcValue;
                // Same pattern as the engineering link: unset, or not a TurnaroundProject, gives
                // null.
                if (TryGetPropertyValue("LK_PROJECT_TURNAROUND", out bcValue))
                {
                    return bcValue as TurnaroundProject;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_PROJECT_TURNAROUND", value);
            }
        }
        #endregion

        /// <summary>
        /// Childarea Template name
        /// </summary>
        #region CHILDAREATEMPLATE_NAME
        virtual public string CHILDAREATEMPLATE_NAME
        {
            get
            {
                string result = string.Empty;
                // When the lookup fails the getter returns null, not the string.Empty the local
                // started with.
                if (TryGetPropertyValue("CHILDAREATEMPLATE_NAME", out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("CHILDAREATEMPLATE_NAME", value);
            }
        }
        #endregion

        #region IS_TEMPLATE
        virtual public int IS_TEMPLATE
        {
            get
            {
                int result = 0;
                // An unset flag reads as 0, which cannot be told apart from an explicit 0.
                if (TryGetPropertyValue("IS_TEMPLATE", out result))
                {
                    return result;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("IS_TEMPLATE", value);
            }
        }
        #endregion

        #region LIMIT
        public virtual int LIMIT
        {
            get
            {
                int value;
                // An unset LIMIT reads as 0, which both Evaluate and DeliverNewWorkingInstance
                // treat as no limit, because they copy only values above 0.
                if (TryGetPropertyValue("LIMIT", out value))
                {
                    return value;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("LIMIT", value);
            }
        }
        #endregion
        #region IProjectMember Members


        /// <summary>
        /// IProjectMember view that rereads the stored property on each access.
        /// </summary>
        public TurnaroundProject TurnaroundProject
        {
            get { return LK_PROJECT_TURNAROUND; }
        }

        public EngineeringProject EngineeringProject
        {
            get { return LK_PROJECT_ENGINEERING; }
        }

        /// <summary>
        /// An engineering project sets the engineering link; any other project type sets the
        /// turnaround link, to null when it is no turnaround project.
        /// </summary>
        public void AssignProject(Project prj)
        {
            if (prj is EngineeringProject)
                this.LK_PROJECT_ENGINEERING = (EngineeringProject)prj;
            else
                this.LK_PROJECT_TURNAROUND = prj as TurnaroundProject;
        }

        /// <summary>
        /// Does nothing here, so project links change only through AssignProject or the LK_
        /// setters.
        /// </summary>
        public void ManageProjectRelatedLinks()
        {
        }
        #endregion

        /// <summary>
        /// Returns null when the meta class cannot be resolved or the temporary instance is not a
        /// DalvavoProjectQuery, so callers must handle a null working instance.
        /// </summary>
        protected override Query DeliverNewWorkingInstance()
        {
            MetaClass mc = SystemMetaClass(this.Environment);
            if (mc == null) return null;
            DalvavoProjectQuery dalvavoProjectQuery = mc.CreateTemporaryInstance() as DalvavoProjectQuery;
            if (dalvavoProjectQuery == null) return null;
            //Set the limit
            dalvavoProjectQuery.FilterClass = FilterClass;
            // With a LIMIT of 0 or below, the new instance keeps whatever Limit
            // CreateTemporaryInstance gave it.
            if (LIMIT > 0)
            {
                dalvavoProjectQuery.Limit = LIMIT;
            }
            //Filter for project areas
            if (TurnaroundProject != null)
            {
                // At most one project criterion is added. When both links are set, only the
                // turnaround UID filters the results and the engineering link is ignored.
                dalvavoProjectQuery.AddSearchCriterion<Guid>("LK_PROJECT_TURNAROUND", -1, TurnaroundProject.UID, QuerySearchItemOperator.Equal, true);
            }
            else if (EngineeringProject != null)
            {
                dalvavoProjectQuery.AddSearchCriterion<Guid>("LK_PROJECT_ENGINEERING", -1, EngineeringProject.UID, QuerySearchItemOperator.Equal, true);
            }
            return dalvavoProjectQuery;
        }

        public override CYVIVEXClassList<BaseClass> Evaluate()
        {
            // Runs on every evaluation, so a changed positive LIMIT takes effect. A LIMIT of 0 or
            // below leaves Limit as it was, including any positive value copied earlier.
            if (LIMIT > 0)
            {
                this.Limit = LIMIT;
            }
            return base.Evaluate();
        }
    }
}
