/*
 * Defines the EQUIPMENT meta class, described as "equipment / tie in point", as a child of
 * DynamicObjectMetaClass. Its constructor declares thirty-nine property ids, the longest list in
 * these files. They span location, medium, delivery and transport, identification and status data.
 * The parent is stored once and returned by Inheritance, and both overridden properties ignore
 * writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class EquipmentMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// Constants
        /// </summary>
        private const string NAME = "EQUIPMENT";
        /// <summary>
        /// This class uses the same namespace string as DynamicObjectMetaClass rather than one of
        /// its own.
        /// </summary>
        private const string NAMESPACE = "System.Matap.DynamicObject";
        private const string DESCRIPTION = "Equipment / Tie In Point";

        /// <summary>
        /// The field is typed as DynamicObjectMetaClass, so a BaseMetaClass and then a
        /// DynamicObjectMetaClass must be created before this class.
        /// </summary>
        private DynamicObjectMetaClass _parent;

        public EquipmentMetaClass(CYVIVEXEnvironment environment, DynamicObjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_EQUIPMENT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);

            //Init MetaProperties (List)
            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_SYSTEM_KEY,
                DalvaVoMetaProperties.PROPERTY_UID_GEO,
                DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_2,
                DalvaVoMetaProperties.PROPERTY_UID_TRANSPORT_CONTACT,
                DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_NUMBER,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
                DalvaVoMetaProperties.PROPERTY_UID_GRID_CODE,
                DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM,
                DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_DESCRIPTION,
                DalvaVoMetaProperties.PROPERTY_UID_SORTFIELD,
                DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_1,
                DalvaVoMetaProperties.PROPERTY_UID_DRAINLIST_DOCUMENT,
                DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE,
                DalvaVoMetaProperties.PROPERTY_UID_DANGER_CATEGORY,
                DalvaVoMetaProperties.PROPERTY_UID_LK_TRANSPORT_STATION,
                DalvaVoMetaProperties.PROPERTY_UID_DELIVERY_TYPE,
                DalvaVoMetaProperties.PROPERTY_UID_DELIVERY_STATUS,
                DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONAL_LOCATION,
                DalvaVoMetaProperties.PROPERTY_UID_DELIVERY_MEDIUM,
                DalvaVoMetaProperties.PROPERTY_UID_PLANT_KEY,
                DalvaVoMetaProperties.PROPERTY_UID_SUBSYSTEM_KEY,
                DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE,
                DalvaVoMetaProperties.PROPERTY_UID_TARGET_ADRESS,
                DalvaVoMetaProperties.PROPERTY_UID_LOCATION_HEIGHT,
                DalvaVoMetaProperties.PROPERTY_UID_LOCATION_STAGE,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PLOT_PLANT_NUMBER,
                DalvaVoMetaProperties.PROPERTY_UID_TRANSPORT_NUMBER,
                DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM,
                DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_3,
                DalvaVoMetaProperties.PROPERTY_UID_SENDER,
                DalvaVoMetaProperties.PROPERTY_UID_MP_MAINT_PLANT,
                DalvaVoMetaProperties.PROPERTY_UID_DELAY_STATUS,
                DalvaVoMetaProperties.PROPERTY_UID_DELIVERY_NUMBER,
                DalvaVoMetaProperties.PROPERTY_UID_LK_DELIVERY,
                DalvaVoMetaProperties.PROPERTY_UID_PRIORITY_SAP,
                DalvaVoMetaProperties.PROPERTY_UID_RECEIVER,
                DalvaVoMetaProperties.PROPERTY_UID_LOCATION,
                DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP,
                DalvaVoMetaProperties.PROPERTY_UID_PID
            });
        }

        public override MetaClass Inheritance
        {
            // This returns null if null was passed in, because the constructor stores the argument
            // without checking it.
            get => _parent;
            set { }
        }

        public override MetaClassTypes ClassType
        {
            // This is the same SYSTEM_DESIGN_CLASS value that its parent reports.
            get => MetaClassTypes.SYSTEM_DESIGN_CLASS;
            set { }
        }
    }
}
