/*
 * Abstract base bound to the metaclass with the DALVAVO_ENGINEERING_OBJECT_UID; it only supplies
 * the lookup of that metaclass and a null-tolerant check of whether a metaclass has that UID.
 */
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
	[Serializable]
	[CyvivexSystemType("DalvavoEngineeringObject")]
	public abstract class EngineeringObject : DalvavoBase
	{
		#region Export/SystemFactory

		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_ENGINEERING_OBJECT_UID);
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			return mc?.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_ENGINEERING_OBJECT_UID) ?? false;
		}
		#endregion
	}
}
