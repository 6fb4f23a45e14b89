/*
 * Standard reference view item for DALVAVO, matched by its own UID; the functionality reference
 * view item derives from it and uses a separate UID.
 */
using CYVIVEX.Content.ACM;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.DefaultContent
{
	public class DalvavoReferenceViewItem : ReferenceViewItem
	{
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_STD_REFERENCE_VIEW_ITEM_UID);
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			return mc != null && mc.UID.Equals(GuidUtility.DALVAVO_STD_REFERENCE_VIEW_ITEM_UID);
		}
	}
}
