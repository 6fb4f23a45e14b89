using System;
using CYVIVEX.Kernel;
using System.Dynamic;

namespace CYVIVEX.DALVAVO
{
    public abstract class WallpaperView : DalvavoBase, IProjectMember
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            return environment?.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_WALLPAPER_VIEW_UID);
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            return mc?.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_WALLPAPER_VIEW_UID) == true;
        }


        #region LK_PROJECT_ENGINEERING
        public virtual EngineeringProject LK_PROJECT_ENGINEERING
        {
            // Returns null when no engineering project is linked.
            get { return TryGetPropertyValue<EngineeringProject>("LK_PROJECT_ENGINEERING", out EngineeringProject result) ? result : null; }
            set { TrySetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", value); }
        }
        #endregion
        #region LK_PROJECT_TURNAROUND
        public virtual TurnaroundProject LK_PROJECT_TURNAROUND
        {
            // Reads the link as BaseClass and returns null when it is missing or not a
            // TurnaroundProject.
            get { return TryGetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", out BaseClass result) ? result as TurnaroundProject : null; }
            set { TrySetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", value); }
        }
        #endregion

        /// <summary>
        /// Returns the turnaround project related to this view
        /// </summary>
        public TurnaroundProject TurnaroundProject => LK_PROJECT_TURNAROUND;

        /// <summary>
        /// Returns the engineering project related to this view
        /// </summary>
        public EngineeringProject EngineeringProject => LK_PROJECT_ENGINEERING;

        /// <summary>
        /// Links the given project as turnaround project; a project of another type clears the link
        /// </summary>
        /// <param name="prj">The Project</param>
        public void AssignProject(Project prj)
        {
            // An engineering project sets the engineering link; any other project, or null, sets
            // the turnaround link, clearing it instead of throwing when it is no turnaround project.
            if (prj is EngineeringProject)
                this.LK_PROJECT_ENGINEERING = (EngineeringProject)prj;
            else
                this.LK_PROJECT_TURNAROUND = prj as TurnaroundProject;
        }

        /// <summary>
        /// Manages project related links; does nothing by default
        /// </summary>
        public virtual void ManageProjectRelatedLinks() { }
    }
}
