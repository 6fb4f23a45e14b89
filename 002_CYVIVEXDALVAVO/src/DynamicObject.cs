/*
 * Abstract base for objects that belong to a project. It keeps an engineering link and a
 * turnaround link as stored BaseClass values and exposes them through IProjectMember, with
 * AssignProject choosing which link a given project fills. Subclasses such as Delivery and
 * Equipment add their own properties on the same TryGetPropertyValue/TrySetPropertyValue store.
 */
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
	[Serializable]
	[CyvivexSystemType("DalvavoDynamicObject")]
	public abstract class DynamicObject : DalvavoBase, IProjectMember
	{
		#region Export/SystemFactory

		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_DYNAMIC_OBJECT_UID);
		}

		#endregion

		#region IProjectMember Members
		/// <summary>
		/// Reads straight through to the stored link, so it is null whenever the link is unset.
		/// </summary>
		public TurnaroundProject TurnaroundProject { get { return this.LK_PROJECT_TURNAROUND; } }
		public EngineeringProject EngineeringProject { get { return this.LK_PROJECT_ENGINEERING; } }

		/// <summary>
		/// An engineering project sets the engineering link; any other project sets the turnaround
		/// link, to null when it is no turnaround project.
		/// </summary>
		public void AssignProject(Project prj) { if (prj is EngineeringProject) this.LK_PROJECT_ENGINEERING = (EngineeringProject)prj; else this.LK_PROJECT_TURNAROUND = prj as TurnaroundProject; }
		#endregion

    	#region Properties
		public virtual int MP_AC_CHRONOLOGY
		{
			get
			{
				if (TryGetPropertyValue("MP_AC_CHRONOLOGY", out int val)) { return val; }
				return 0;
			}
			set
			{
				TrySetPropertyValue("MP_AC_CHRONOLOGY", value);
			}
		}
		/// <summary>
		/// Links are stored as BaseClass and cast back with as, so a stored object of another class
		/// reads as null rather than throwing.
		/// </summary>
		public virtual EngineeringProject LK_PROJECT_ENGINEERING
		{
			get
			{
				if (TryGetPropertyValue("LK_PROJECT_ENGINEERING", out BaseClass val)) { return val as EngineeringProject; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", value);
			}
		}
		public virtual TurnaroundProject LK_PROJECT_TURNAROUND
		{
			get
			{
				if (TryGetPropertyValue("LK_PROJECT_TURNAROUND", out BaseClass val)) { return val as TurnaroundProject; }
				return null;
			}
			set
			{
				TrySetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", value);
			}
		}
		/// <summary>
		/// Double properties fall back to 0 when no value is stored.
		/// </summary>
		public virtual double WEIGHT
		{
			get
			{
				if (TryGetPropertyValue("WEIGHT", out double val)) { return val; }
				return 0;
			}
			set
			{
				TrySetPropertyValue("WEIGHT", value);
			}
		}
		public virtual double TECH_STATUS
		{
			get
			{
				if (TryGetPropertyValue("TECH_STATUS", out double val)) { return val; }
				return 0;
			}
			set
			{
				TrySetPropertyValue("TECH_STATUS", value);
			}
		}
		#endregion

		#region Functions
		/// <summary>
		/// Does nothing at this level; as a virtual method it lets derived classes add their own
		/// handling.
		/// </summary>
		public virtual void ManageProjectRelatedLinks() {}
		#endregion
	}
}
