using CYVIVEX.Content.ACM;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.DefaultContent
{
	/// <summary>
	/// Query scope identified by the DALVAVO query scope UID; IsSystemMetaClass matches that UID
	/// only.
	/// </summary>
	public class DalvavoQueryScope : QueryScope
	{
		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_QUERY_SCOPE_UID);
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			return mc != null && mc.UID.Equals(GuidUtility.DALVAVO_QUERY_SCOPE_UID);
		}
	}
}
