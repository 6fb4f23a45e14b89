/*
 * Import proxy for main systems. The name part of the ID is stored as SYSTEM, and before save the
 * plant code is linked with the project prefix.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class SystemProxy : DalvavoBaseProxy
    {
        public static new MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_MAIN_SYSTEM_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_MAIN_SYSTEM_UID);
            return false;
        }

        protected override void ProcessName(string name)
        {
            TrySetImportValue("SYSTEM", name);
        }

        protected override void OnPrepareProxyForSave(ObjectUpdatedEventArgs e)
        {
            // The base call first sets the project from the ID. For example, "P1~SYS" with PLANT
            // "A" gives LK_PLANT "P1~A".
            base.OnPrepareProxyForSave(e);
            UpdateProjectRelatedValue("PLANT", "LK_PLANT");
        }
    }
}
