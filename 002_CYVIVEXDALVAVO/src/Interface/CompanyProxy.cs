/*
 * Import proxy for companies; it resolves its meta class by a fixed UID, and the base class passes
 * it the name part of a prefixed ID during save preparation.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class CompanyProxy : DalvavoBaseProxy
    {
        public static new MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_COMPANY_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_COMPANY_UID);
            return false;
        }

        /// <summary>
        /// Receives the part after the project separator, so ID "P1~C10" stores "C10" as
        /// COMPANYCODE.
        /// </summary>
        protected override void ProcessName(string name)
        {
            TrySetImportValue("COMPANYCODE", name);
        }
    }
}
