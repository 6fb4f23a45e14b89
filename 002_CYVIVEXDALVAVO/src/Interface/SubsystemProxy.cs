/*
 * Import proxy for subsystems. The name part of the ID is stored as SUBSYSTEM, and before save the
 * plant and system codes are linked with the project prefix.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class SubsystemProxy : DalvavoBaseProxy
    {
        public static new MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_SUBSYSTEM_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_SUBSYSTEM_UID);
            return false;
        }

        protected override void ProcessName(string name)
        {
            TrySetImportValue("SUBSYSTEM", name);
        }

        protected override void OnPrepareProxyForSave(ObjectUpdatedEventArgs e)
        {
            // The base call first sets the project from the ID. For example, "P1~S1" with SYSTEM
            // "SYS" gives LK_SYSTEM "P1~SYS".
            base.OnPrepareProxyForSave(e);
            UpdateProjectRelatedValue("PLANT", "LK_PLANT");
            UpdateProjectRelatedValue("SYSTEM", "LK_SYSTEM");
        }
    }
}
