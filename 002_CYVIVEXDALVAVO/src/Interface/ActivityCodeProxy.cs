/*
 * Import proxy for activity codes; it resolves its meta class by a fixed UID, and the base class
 * passes it the name part of a prefixed ID during save preparation.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class ActivityCodeProxy : DalvavoBaseProxy
    {
        public static new MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_ACTIVITY_CODE_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_ACTIVITY_CODE_UID);
            return false;
        }

        /// <summary>
        /// Receives the part after the project separator, so ID "P1~A100" stores "A100" as
        /// ACTIVITYCODE.
        /// </summary>
        protected override void ProcessName(string name)
        {
            TrySetImportValue("ACTIVITYCODE", name);
        }
    }
}
