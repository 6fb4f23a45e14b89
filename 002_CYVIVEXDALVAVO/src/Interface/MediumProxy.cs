/*
 * Import proxy for media; it resolves its meta class by a fixed UID, and the base class passes it
 * the name part of a prefixed ID during save preparation.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class MediumProxy : DalvavoBaseProxy
    {
        public static new MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_MEDIUM_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_MEDIUM_UID);
            return false;
        }

        /// <summary>
        /// Receives the part after the project separator, so ID "P1~STEAM" stores "STEAM" as
        /// MEDIUM.
        /// </summary>
        protected override void ProcessName(string name)
        {
            TrySetImportValue("MEDIUM", name);
        }
    }
}
