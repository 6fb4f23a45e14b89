/*
 * A Query subclass tied to a turnaround project, and optionally an engineering project. It stores
 * its project links, template and validity flags, a category and a bulk editor XML configuration
 * as named dynamic properties. When the filter class is the turnaround project meta class and a
 * turnaround link is set, row evaluation skips the base query and returns a one-element list
 * holding that project. AssignProject sets only the turnaround link and copies the project's name
 * into Namespace.
 */
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Data;
using CYVIVEX.Injection;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.ServiceTask;

namespace CYVIVEX.DALVAVO
{
    [Export(typeof(ISubstitute))]
    [SubstitudedBy(typeof(Query), Reason = "Braucht ein Substitude Query")]
    [ClassUID("6cafea0a-7278-48c5-8028-2f9233f2a431")]
    public class UseCaseAdminToolQuery : Query, IProjectMember
    {

        #region SystemMetaClass

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_USE_CASE_ADMIN_TOOL_QUERY_UID);
            }
            return null;
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.DALVAVO_USE_CASE_ADMIN_TOOL_QUERY_UID);
            }
            return false;
        }
        #endregion

        #region besondere operatives Verhalten
        protected override CYVIVEXClassList<BaseClass> EvaluateRowCollection()
        {
            // If IsProjectQuery is false, or no turnaround project is linked, evaluation falls
            // through to the base query.
            if (IsProjectQuery()  && LK_PROJECT_TURNAROUND != null)
            {
                CYVIVEXClassList<BaseClass> res = new CYVIVEXClassList<BaseClass>();
                res.Add(LK_PROJECT_TURNAROUND);
                return res;
            }
            return base.EvaluateRowCollection();
        }
        #endregion

        public bool IsProjectQuery()
        {
            // True only when the filter class is the turnaround project meta class of this query's
            // environment.
            return (this.FilterClass == TurnaroundProject.SystemMetaClass(this.Environment));
        }

        public TurnaroundProject TurnaroundProject
        {
            get { return LK_PROJECT_TURNAROUND; }
        }
        public EngineeringProject EngineeringProject
        {
            get { return LK_PROJECT_ENGINEERING; }
        }

        /// <summary>
        /// MetaClass TemplateInstance Definition.
        /// Default is not a Template Instance.
        /// </summary>
        #region IS_TEMPLATE Attribute
        public virtual int IS_TEMPLATE
        {
            get
            {
                int value = 0;
                if (TryGetPropertyValue("IS_TEMPLATE", out value))
                {
                    return value;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("IS_TEMPLATE", value);
            }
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
                // AssignProject never writes this link, so it is filled only through this setter.
                // It reads null when unset.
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
                // This link drives the single-row result in EvaluateRowCollection and is the only
                // link AssignProject writes.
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
        /// Switch for the validity of use case definitions
        /// </summary>
        #region VALIDITY
        virtual public int VALIDITY
        {
            get
            {
                int value = 0;
                // An unset VALIDITY reads as 0.
                if (TryGetPropertyValue("VALIDITY", out value))
                {
                    return value;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("VALIDITY", value);
            }
        }
        #endregion

        #region USECASE_CATEGORY
        public virtual string USECASE_CATEGORY
        {
            get
            {
                string value;
                // An unset category reads as null.
                if (TryGetPropertyValue("USECASE_CATEGORY", out value))
                {
                    return value;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("USECASE_CATEGORY", value);
            }
        }
        #endregion

        #region BULKEDITORCONFIGXML
        public virtual string BULKEDITORCONFIGXML
        {
            get
            {
                string value;
                // The XML text is stored and returned as is. It is neither parsed nor validated
                // here.
                if (TryGetPropertyValue("BULKEDITORCONFIGXML", out value))
                {
                    return value;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("BULKEDITORCONFIGXML", value);
            }
        }
        #endregion

        #region IProjectMember Members

        public void AssignProject(Project prj)
        {
            // A non-turnaround project sets the link to null. prj must not be null, because its
            // Name is read on the next line.
            this.LK_PROJECT_TURNAROUND = prj as TurnaroundProject;
            this.Namespace = prj.Name;
        }

        /// <summary>
        /// Empty here, and virtual so subclasses can add link handling.
        /// </summary>
        virtual public void ManageProjectRelatedLinks()
        {
        }
        #endregion
    }
}
