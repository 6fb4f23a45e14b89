using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;
using CYVIVEX.DALVAVO.Properties;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// Equipment or tie-in point, placed under the dynamic object class; it holds location, plant
    /// and system keys, media, delivery and transport data, and links to the equipment type and
    /// equipment group.
    /// </summary>
    public class EquipmentMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// Constants
        /// </summary>
        private const string NAME = "EQUIPMENT";
        private const string NAMESPACE = "System.Matap.DynamicObject";
        private const string DESCRIPTION = "Equipment / Tie In Point";

        private DynamicObjectMetaClass _parent;

        public EquipmentMetaClass(CYVIVEXEnvironment environment, DynamicObjectMetaClass parent)
        {
            // The fixed UID keeps the class identity stable across environments.
            this.InitUidAndEnvironment(GuidUtility.MATAP_EQUIPMENT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(MaTaPPlugin.ID);

            //Init MetaProperties (List)
            this.DefineMetaProperties(new List<Guid>
            {
                MaTaPMetaProperties.PROPERTY_UID_SYSTEM_KEY,
                MaTaPMetaProperties.PROPERTY_UID_GEO,
                MaTaPMetaProperties.PROPERTY_UID_LK_MEDIUM_2,
                MaTaPMetaProperties.PROPERTY_UID_TRANSPORT_CONTACT,
                MaTaPMetaProperties.PROPERTY_UID_EQUIPMENT_NUMBER,
                MaTaPMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
                MaTaPMetaProperties.PROPERTY_UID_GRID_CODE,
                MaTaPMetaProperties.PROPERTY_UID_LK_SYSTEM,
                MaTaPMetaProperties.PROPERTY_UID_EQUIPMENT_DESCRIPTION,
                MaTaPMetaProperties.PROPERTY_UID_SORTFIELD,
                MaTaPMetaProperties.PROPERTY_UID_LK_MEDIUM_1,
                MaTaPMetaProperties.PROPERTY_UID_DRAINLIST_DOCUMENT,
                MaTaPMetaProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE,
                MaTaPMetaProperties.PROPERTY_UID_DANGER_CATEGORY,
                MaTaPMetaProperties.PROPERTY_UID_LK_TRANSPORT_STATION,
                MaTaPMetaProperties.PROPERTY_UID_DELIVERY_TYPE,
                MaTaPMetaProperties.PROPERTY_UID_DELIVERY_STATUS,
                MaTaPMetaProperties.PROPERTY_UID_LK_FUNCTIONAL_LOCATION,
                MaTaPMetaProperties.PROPERTY_UID_DELIVERY_MEDIUM,
                MaTaPMetaProperties.PROPERTY_UID_PLANT_KEY,
                MaTaPMetaProperties.PROPERTY_UID_SUBSYSTEM_KEY,
                MaTaPMetaProperties.PROPERTY_UID_LK_ZONE,
                MaTaPMetaProperties.PROPERTY_UID_TARGET_ADRESS,
                MaTaPMetaProperties.PROPERTY_UID_LOCATION_HEIGHT,
                MaTaPMetaProperties.PROPERTY_UID_LOCATION_STAGE,
                MaTaPMetaProperties.PROPERTY_UID_LK_PLOT_PLANT_NUMBER,
                MaTaPMetaProperties.PROPERTY_UID_TRANSPORT_NUMBER,
                MaTaPMetaProperties.PROPERTY_UID_LK_SUBSYSTEM,
                MaTaPMetaProperties.PROPERTY_UID_LK_MEDIUM_3,
                MaTaPMetaProperties.PROPERTY_UID_SENDER,
                MaTaPMetaProperties.PROPERTY_UID_MP_MAINT_PLANT,
                MaTaPMetaProperties.PROPERTY_UID_DELAY_STATUS,
                MaTaPMetaProperties.PROPERTY_UID_DELIVERY_NUMBER,
                MaTaPMetaProperties.PROPERTY_UID_LK_DELIVERY,
                MaTaPMetaProperties.PROPERTY_UID_PRIORITY_SAP,
                MaTaPMetaProperties.PROPERTY_UID_RECEIVER,
                MaTaPMetaProperties.PROPERTY_UID_LOCATION,
                MaTaPMetaProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP,
                MaTaPMetaProperties.PROPERTY_UID_PID
            });
        }

        /// <summary>
        /// The setter ignores input, so the inheritance chain stays fixed to the dynamic object
        /// given at construction.
        /// </summary>
        public override MetaClass Inheritance
        {
            get => _parent;
            set { }
        }

        public override MetaClassTypes ClassType
        {
            get => MetaClassTypes.SYSTEM_DESIGN_CLASS;
            set { }
        }
    }
}
