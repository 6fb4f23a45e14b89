/*
 * Base for project-bound objects: it stores a turnaround and an engineering project link in the
 * property bag and exposes them through IProjectMember. It builds the object's KEY from whichever
 * project is linked plus its Name. AssignProject routes a project into one of the two links.
 * ManageProjectRelatedLinks is an empty hook that subclasses such as SubSystem extend after
 * calling the base.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Security.Permissions;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;
using CYVIVEX.Service;
using CYVIVEX.Service.DTO.V240;
using CYVIVEX.ServiceTask;
using CYVIVEX.Kernel.Utility;

 
namespace CYVIVEX.DALVAVO
{
    public abstract class StaticObject : DalvavoBase, IProjectMember
    {
        /// <summary>
        /// A null environment gives null; otherwise the data factory returns the meta class for the
        /// static object UID.
        /// </summary>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_STATIC_OBJECT_UID);
            }
            return null;
        }
        public static Boolean IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_STATIC_OBJECT_UID);
            }
            return false;
        }

        /// <summary>
        /// The `as` cast returns null if the stored link is not an engineering project.
        /// </summary>
        public virtual EngineeringProject LK_PROJECT_ENGINEERING
        {
            get
            {
                BaseClass tmpValue;
                if (TryGetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", out tmpValue))
                {
                    return tmpValue as EngineeringProject;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<EngineeringProject>("LK_PROJECT_ENGINEERING", value);
            }
        }

        public virtual TurnaroundProject LK_PROJECT_TURNAROUND
        {
            get
            {
                BaseClass tmpValue;
                if (TryGetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", out tmpValue))
                {
                    return tmpValue as TurnaroundProject;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", value);
            }
        }

        #region IProjectMember Members

        /// <summary>
        /// Interface views of the two stored links; each read returns the current link value.
        /// </summary>
        public TurnaroundProject TurnaroundProject
        {
            get
            {
                return LK_PROJECT_TURNAROUND;
            }
        }
        public EngineeringProject EngineeringProject
        {
            get
            {
                return LK_PROJECT_ENGINEERING;
            }
        }

        public void AssignProject(Project prj)
        {
            // An engineering project sets the engineering link; any other project sets the turnaround link.
            EngineeringProject engPrj = prj as EngineeringProject;
            if (engPrj != null)
            {
                LK_PROJECT_ENGINEERING = engPrj;
            }
            else
            {
                // A null argument, or one that is neither project type, clears the turnaround link
                // and leaves the engineering link untouched.
                LK_PROJECT_TURNAROUND = prj as TurnaroundProject;
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// The turnaround project takes precedence when both links are set, and with neither set
        /// KEY keeps its previous value. If the project or Name changes, the key changes only when
        /// this runs again.
        /// </summary>
        protected override void PopulateKeyValue()
        {
            if (TurnaroundProject != null)
            {
                KEY = CYVIVEX.DALVAVO.Interface.DalvavoBaseProxy.CreateTurnaroundKey(TurnaroundProject.Name, Name);
            }
            else if (EngineeringProject != null)
            {
                KEY = CYVIVEX.DALVAVO.Interface.DalvavoBaseProxy.CreateEngineeringKey(EngineeringProject.Name, Name);
            }
        }
        #endregion

        /// <summary>
        /// Does nothing here; overrides call it first and then set their own links.
        /// </summary>
        public virtual void ManageProjectRelatedLinks()
        {
        }
    }
}
