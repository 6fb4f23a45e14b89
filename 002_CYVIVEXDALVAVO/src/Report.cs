/*
 * A MaTaPURLDocument that adds only static helpers to fetch, or recognise, the meta class with
 * GuidUtility.REPORT_UID. Unlike several classes here, it carries no MEF export.
 */
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    [ClassUID("d2a7963c-1dc7-46ba-9ac2-609c13bc7c40")]
    public class Report : MaTaPURLDocument
    {

        #region SystemMetaClass
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            // A null environment gives null.
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.REPORT_UID);
            }
            return null;
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.REPORT_UID);
            }
            return false;
        }
        #endregion
    }
}
