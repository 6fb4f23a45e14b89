/*
 * Declares the medium record as a StaticObject with no properties of its own, only static helpers
 * that fetch or recognise its meta class by the medium UID.
 */
#region using
using System;

using CYVIVEX.Content;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;
#endregion

namespace CYVIVEX.DALVAVO
{
	public class Medium: StaticObject
	{
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			if (environment != null)
				return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_MEDIUM_UID);

			return null;
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			if (mc != null)
				return	mc.UID.Equals(GuidUtility.DALVAVO_MEDIUM_UID);

			return false;
		}
	}
}
