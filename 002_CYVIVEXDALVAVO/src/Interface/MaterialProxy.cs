/*
 * Import proxy for materials whose name part combines an operation and a material number. The
 * operation is linked with the project prefix before save.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class MaterialProxy : DalvavoBaseProxy
    {
        public static new MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_MATERIAL_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_MATERIAL_UID);
            return false;
        }

        protected override void ProcessName(string name)
        {
            // Example: "OP10|M-500" sets OPERATIONID to "OP10" and MATERIAL_NUMBER to "M-500".
            // With no '|' nothing is stored, and any parts after the second are ignored.
            var parts = name.Split('|');
            if (parts.Length >= 2)
            {
                TrySetImportValue("MATERIAL_NUMBER", parts[1]);
                TrySetImportValue("OPERATIONID", parts[0]);
            }
        }

        protected override void OnPrepareProxyForSave(ObjectUpdatedEventArgs e)
        {
            base.OnPrepareProxyForSave(e);
            // ID "P1~OP10|M-500" gives LK_OPERATION_NUMBER "P1~OP10".
            UpdateProjectRelatedValue("OPERATIONID", "LK_OPERATION_NUMBER");
        }
    }
}
