/*
 * Import proxy for users. The name part of the ID is stored as DESKTOP_LOGIN, and before save the
 * company code is linked with the project prefix.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class UserProxy : DalvavoBaseProxy
    {
        public static new MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_USER_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_USER_UID);
            return false;
        }

        protected override void ProcessName(string name)
        {
            TrySetImportValue("DESKTOP_LOGIN", name);
        }

        protected override void OnPrepareProxyForSave(ObjectUpdatedEventArgs e)
        {
            // The base call first sets the project from the ID. For example, "P1~jdoe" with
            // COMPANYCODE "C10" gives LK_COMPANY "P1~C10".
            base.OnPrepareProxyForSave(e);
            UpdateProjectRelatedValue("COMPANYCODE", "LK_COMPANY");
        }
    }
}
