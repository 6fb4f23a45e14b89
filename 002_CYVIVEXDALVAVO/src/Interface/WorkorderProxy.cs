/*
 * Import proxy for work orders. The name part of the ID is stored as WORKORDER, and before save
 * the equipment, equipment type and equipment group codes are linked with the project prefix.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class WorkorderProxy : DalvavoBaseProxy
    {
        public static new MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_WORKORDER_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_WORKORDER_UID);
            return false;
        }

        protected override void ProcessName(string name)
        {
            TrySetImportValue("WORKORDER", name);
        }

        protected override void OnPrepareProxyForSave(ObjectUpdatedEventArgs e)
        {
            // The base call first sets the project from the ID. For example, "P1~W1" with
            // EQUIPMENTID "E1" gives LK_EQUIPMENTID "P1~E1", and codes that are absent are
            // skipped.
            base.OnPrepareProxyForSave(e);
            UpdateProjectRelatedValue("EQUIPMENTID", "LK_EQUIPMENTID");
            UpdateProjectRelatedValue("EQUIPMENT_TYPE", "LK_EQUIPMENT_TYPE");
            UpdateProjectRelatedValue("EQUIPMENT_GROUP", "LK_EQUIPMENT_GROUP");
        }
    }
}
