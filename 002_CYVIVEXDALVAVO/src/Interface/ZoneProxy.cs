using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    /// <summary>
    /// Import proxy for zones; it resolves its meta class by a fixed UID, and the base class passes
    /// it the name part of a prefixed ID during save preparation.
    /// </summary>
    public class ZoneProxy : DalvavoBaseProxy
    {
        public static new MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_ZONE_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_ZONE_UID);
            return false;
        }

        protected override void ProcessName(string name)
        {
            TrySetImportValue("ZONE", name);
            // The name also becomes the description, so "P1~Z3" sets both ZONE and PX_DESCR to
            // "Z3".
            TrySetImportValue("PX_DESCR", name);
        }
    }
}
