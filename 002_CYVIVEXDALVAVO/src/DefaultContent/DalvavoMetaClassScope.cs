/*
 * Scope meta class for DALVAVO content. SystemMetaClass loads the content-scope UID, while
 * IsSystemMetaClass also accepts the document-scope and infra-scope UIDs.
 */
using CYVIVEX.Content.ACM;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.DefaultContent
{
	public class DalvavoMetaClassScope : MetaClassScope
	{
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_CONTENT_SCOPE_UID);
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			return mc != null
				&& (mc.UID.Equals(GuidUtility.DALVAVO_CONTENT_SCOPE_UID) || mc.UID.Equals(GuidUtility.DALVAVO_DOCUMENT_SCOPE_UID) || mc.UID.Equals(GuidUtility.DALVAVO_INFRA_SCOPE_UID));
		}
	}
}
