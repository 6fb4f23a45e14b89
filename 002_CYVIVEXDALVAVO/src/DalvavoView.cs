/*
 * Wraps a stored view record as a WallpaperView subtype, with static helpers that fetch or
 * recognise its meta class by the view UID, and one string property read and written through the
 * named property store.
 */
#region using
using System;

using CYVIVEX.Content;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;
#endregion

namespace CYVIVEX.DALVAVO
{
	public class DalvavoView: WallpaperView
	{
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			if (environment != null)
				return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_VIEW_UID);

			return null;
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			if (mc != null)
				return	mc.UID.Equals(GuidUtility.DALVAVO_VIEW_UID);

			return false;
		}

		public virtual string VISIBLE_ACS {
			get { if (TryGetPropertyValue<string>("VISIBLE_ACS", out string rval)) return rval; else return default(string);  }
			set {  TrySetPropertyValue<string>("VISIBLE_ACS", value); }
		}
	}
}
