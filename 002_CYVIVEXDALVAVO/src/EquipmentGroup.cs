/*
 * Static-object group that can join a project. It adds a stored WBS code string and implements
 * IProjectMember over the LK_PROJECT_TURNAROUND and LK_PROJECT_ENGINEERING links, which it reads
 * through its base class. AssignProject routes an engineering project to the engineering link and
 * anything else to the turnaround link.
 */
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
	[Serializable]
	[Export(typeof(EquipmentGroup))]
	[CyvivexSystemType("DalvavoEquipmentGroup")]
	public class EquipmentGroup : StaticObject, IProjectMember
	{
		#region Export/SystemFactory

		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_EQUIPMENT_GROUP_UID);
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			return mc?.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_EQUIPMENT_GROUP_UID) ?? false;
		}
		#endregion

    	#region Properties
		/// <summary>
		/// A missing or unreadable entry reads as null.
		/// </summary>
		public virtual string MP_WBS_CODE
		{
			get
			{
				if (TryGetPropertyValue("MP_WBS_CODE", out string val)) { return val; }
				return null;
			}
			set
			{
				TrySetPropertyValue("MP_WBS_CODE", value);
			}
		}
		#endregion

		#region IProjectMember Members
		/// <summary>
		/// Both getters read straight through to the links, so each is null until set.
		/// </summary>
		public TurnaroundProject TurnaroundProject { get { return this.LK_PROJECT_TURNAROUND; } }
		public EngineeringProject EngineeringProject { get { return this.LK_PROJECT_ENGINEERING; } }

		/// <summary>
		/// An engineering project sets the engineering link; any other project sets the turnaround link.
		/// </summary>
		public void AssignProject(Project prj) { if (prj is EngineeringProject) this.LK_PROJECT_ENGINEERING = (EngineeringProject)prj; else this.LK_PROJECT_TURNAROUND = prj as TurnaroundProject; }
		#endregion
	}
}
