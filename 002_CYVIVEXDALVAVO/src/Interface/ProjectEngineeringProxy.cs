/*
 * Proxy type for engineering projects, which DalvavoBaseProxy reaches through the
 * PRJ_ENGINEERING_IMP_REF link. It resolves its meta class by a fixed UID, returns null when no
 * environment is given, and tests a meta class against that UID.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class ProjectEngineeringProxy : ProjectProxy
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_PROJECT_ENGINEERING_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_PROJECT_ENGINEERING_UID);
            return false;
        }
    }
}
