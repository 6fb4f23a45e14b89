/*
 * Defines the MATAP_FILTER meta class as a child of WallpaperViewMetaClass, with fifteen property
 * ids. Fourteen are filter fields: equipment group and type, planners, punch points, plant,
 * system, subsystem, zone, tag name, contractor, operation, work order, work order description and
 * work order milestone. The remaining one is a project link. The parent comes from the constructor
 * and cannot be replaced later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class FilterMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "MATAP_FILTER";
        private const string NAMESPACE = "System.Matap.Filters";
        private const string DESCRIPTION = "Matap Filter";

        /// <summary>
        /// This is the only parent here typed as WallpaperViewMetaClass, so that class must be
        /// constructed before any filter class.
        /// </summary>
        private WallpaperViewMetaClass _parent;

        public FilterMetaClass(CYVIVEXEnvironment environment, WallpaperViewMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_FILTER_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);

            // LK_PROJECT is the only entry that is not a filter id. The trailing comma at the end
            // of the list adds no element.
            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENTGROUP_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_PLANNERS_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_PUNCHPOINTS_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENTTYPE_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_SYSTEM_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_SUBSYSTEM_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_PLANT_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_WORKORDERDESCR_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_OPERATION_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_CONTRACTOR_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT,
                DalvaVoMetaProperties.PROPERTY_UID_TAGNAME_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_ZONE_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_WORKORDERMILESTONE_FILTER,
                DalvaVoMetaProperties.PROPERTY_UID_WORKORDER_FILTER,
            });
        }

        public override MetaClass Inheritance
        {
            get => _parent;
            set { }
        }

        public override MetaClassTypes ClassType
        {
            // This value is constant regardless of the parent's type.
            get => MetaClassTypes.SYSTEM_DESIGN_CLASS;
            set { }
        }
    }
}
