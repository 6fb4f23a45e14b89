/*
 * Wraps an activity code record whose properties are read and written by name through
 * TryGetPropertyValue and TrySetPropertyValue; getters fall back to 0 or null when no value is
 * stored or a linked object has another type. The code links to a turnaround project or an
 * engineering project, and the TurnaroundProject and EngineeringProject accessors only read those
 * links. PopulateKeyValue and ManageProjectRelatedLinks both check the turnaround link first, so
 * when both links are set the turnaround project decides the KEY and the functionality. The Is...
 * predicates classify the code by comparing its lowercased Name with the fixed keys declared at
 * the top.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.Content;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Interface;
using CYVIVEX.DALVAVO.Interface;

namespace CYVIVEX.DALVAVO
{
    public class ActivityCode : DalvavoBase, IProjectMember, IDataImportItem
    {
        /// <summary>
        /// All five keys are lowercase because the predicates lowercase Name before comparing, so
        /// "QCHook" and "QCHOOK" both match QCHOOK_AC_KEY.
        /// </summary>
        public const string QCHOOK_AC_KEY = "qchook";
        public const string PRECOM_AC_KEY = "precom";
        public const string H2C_AC_KEY = "hatoco";
        public const string NOCODE = "nocode";
        public const string SCOCHA = "scocha";

        /// <summary>
        /// A null environment gives null; otherwise the metaclass comes from the environment's data
        /// factory under the activity code UID.
        /// </summary>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_ACTIVITY_CODE_UID);
            }
            return null;
        }
        /// <summary>
        /// The match is by UID only, and a null metaclass gives false.
        /// </summary>
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.DALVAVO_ACTIVITY_CODE_UID);
            }
            return false;
        }

        #region BaseClass Interface





        /// <summary>
        /// A missing value reads as 0, so an unset chronology cannot be told apart from a stored 0.
        /// </summary>
        public virtual int MP_AC_CHRONOLOGY
        {
            get
            {
                int obj;
                if (TryGetPropertyValue("MP_AC_CHRONOLOGY", out obj))
                {
                    return obj;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("MP_AC_CHRONOLOGY", value);
            }
        }

        /// <summary>
        /// The value is read as BaseClass and cast with as, so a linked object of any other type
        /// reads as null.
        /// </summary>
        public virtual Functionality LK_FUNCTIONALITY
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_FUNCTIONALITY", out obj))
                {
                    return obj as Functionality;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_FUNCTIONALITY", value);
            }
        }

        #endregion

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

        /// <summary>
        /// The null-or-empty check comes first, so ToLower is never called on a null Name and such
        /// a code matches no key.
        /// </summary>
        public virtual bool IsQCHook()
        {
            return !string.IsNullOrEmpty(this.Name) && this.Name.ToLower().Equals(QCHOOK_AC_KEY);
        }

        public virtual bool IsPrecom()
        {
            return !string.IsNullOrEmpty(this.Name) && this.Name.ToLower().Equals(PRECOM_AC_KEY);
        }

        public virtual bool IsScopeChange()
        {
            return !string.IsNullOrEmpty(this.Name) && this.Name.ToLower().Equals(SCOCHA);
        }

        public virtual bool IsHaToCo()
        {
            return !string.IsNullOrEmpty(this.Name) && this.Name.ToLower().Equals(H2C_AC_KEY);
        }

        public virtual bool IsNoCode()
        {
            return !string.IsNullOrEmpty(this.Name) && this.Name.ToLower().Equals(NOCODE);
        }

        /// <summary>
        /// With both project links set, KEY uses the turnaround project's name; with neither set,
        /// KEY is left unchanged.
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

        /// <summary>
        /// The metaclass comes from ActivityCodeProxy and is cast with as, so the result is null
        /// when that metaclass is not a MetaProxy or the environment is null.
        /// </summary>
        public virtual CYVIVEX.Interface.MetaProxy GetMetaProxy()
        {
            return CYVIVEX.DALVAVO.Interface.ActivityCodeProxy.SystemMetaClass(this.Environment) as CYVIVEX.Interface.MetaProxy;
        }

        public virtual EngineeringProject LK_PROJECT_ENGINEERING
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_PROJECT_ENGINEERING", out obj))
                {
                    return obj as EngineeringProject;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_PROJECT_ENGINEERING", value);
            }
        }

        public virtual TurnaroundProject LK_PROJECT_TURNAROUND
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_PROJECT_TURNAROUND", out obj))
                {
                    return obj as TurnaroundProject;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_PROJECT_TURNAROUND", value);
            }
        }

        /// <summary>
        /// An engineering project sets the engineering link; any other project sets the turnaround
        /// link, to null when it is no turnaround project.
        /// </summary>
        public void AssignProject(Project prj)
        {
            // Only one link is written, and the other kind is not cleared; because other members
            // read the turnaround link first, an earlier turnaround link still outranks a newly
            // assigned engineering project.
            if (prj is EngineeringProject)
                this.LK_PROJECT_ENGINEERING = (EngineeringProject)prj;
            else
                this.LK_PROJECT_TURNAROUND = prj as TurnaroundProject;
        }

        /// <summary>
        /// Only an empty functionality link is filled, so changing the project later leaves the old
        /// functionality in place.
        /// </summary>
        public virtual void ManageProjectRelatedLinks()
        {
            if (this.LK_FUNCTIONALITY == null)
            {
                if (this.TurnaroundProject != null)
                {
                    this.LK_FUNCTIONALITY = this.TurnaroundProject.GetFunctionality(FunctionalityType.ActivityCodes);
                }
                else if (this.EngineeringProject != null)
                {
                    this.LK_FUNCTIONALITY = this.EngineeringProject.GetFunctionality(FunctionalityType.ActivityCodes);
                }
            }
        }
    }
}
