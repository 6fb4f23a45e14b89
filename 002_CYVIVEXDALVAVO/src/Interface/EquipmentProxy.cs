/*
 * Import proxy for equipment. The name part of the ID is stored as EQUIPMENTID, and before save
 * each location, system and classification code is copied into its LK_ link property with the
 * project prefix added.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class EquipmentProxy : DalvavoBaseProxy
    {
        public static new MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_EQUIPMENT_UID);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_EQUIPMENT_UID);
            return false;
        }

        protected override void ProcessName(string name)
        {
            TrySetImportValue("EQUIPMENTID", name);
        }

        protected override void OnPrepareProxyForSave(ObjectUpdatedEventArgs e)
        {
            // This runs first, so the project is taken from the ID before the prefixes are built.
            // For example, ID "P1~E1" with PLANT "A" gives LK_PLANT "P1~A", and codes that are
            // absent are skipped.
            base.OnPrepareProxyForSave(e);
            UpdateProjectRelatedValue("PLANT", "LK_PLANT");
            UpdateProjectRelatedValue("ZONE", "LK_ZONE");
            UpdateProjectRelatedValue("PLANNUMBER", "LK_PLANNUMBER");
            UpdateProjectRelatedValue("SUBSYSTEM", "LK_SUBSYSTEM");
            UpdateProjectRelatedValue("SYSTEM", "LK_SYSTEM");
            UpdateProjectRelatedValue("MEDIUM", "LK_MEDIUM");
            UpdateProjectRelatedValue("EQUIPMENT_TYPE", "LK_EQUIPMENT_TYPE");
            UpdateProjectRelatedValue("EQUIPMENT_GROUP", "LK_EQUIPMENT_GROUP");
        }
    }
}
