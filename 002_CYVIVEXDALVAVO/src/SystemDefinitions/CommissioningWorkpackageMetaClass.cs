/*
 * Defines the COMMISSIONING_WORKPACKAGE meta class, a child of DynamicObjectMetaClass, with
 * fourteen property ids. They cover subsystem, system, plant section and zone links, three medium
 * links, plant, system and subsystem keys, a punch point count, statuses and a comment. The parent
 * given to the constructor is kept unchanged and returned by Inheritance, and ClassType is
 * constant.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class CommissioningWorkpackageMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "COMMISSIONING_WORKPACKAGE";
        private const string NAMESPACE = "System.Matap.Commissioning";
        private const string DESCRIPTION = "Commissioning Workpackage";

        /// <summary>
        /// This is stored once in the constructor; the Inheritance setter cannot replace it.
        /// </summary>
        private DynamicObjectMetaClass _parent;

        public CommissioningWorkpackageMetaClass(CYVIVEXEnvironment environment, DynamicObjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_COMMISSIONING_WORKPACKAGE_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);

            // The PLANT_KEY, SYSTEM_KEY and SUBSYSTEM_KEY ids also appear in
            // CommissioningTaskInspectionMetaClass, which lists LK_COMMISSIONING_WORKPACKAGE. Each
            // class keeps its own copy, so editing this list leaves that one unchanged.
            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM,
                DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_1,
                DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_2,
                DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_3,
                DalvaVoMetaProperties.PROPERTY_UID_PLANT_KEY,
                DalvaVoMetaProperties.PROPERTY_UID_SUBSYSTEM_KEY,
                DalvaVoMetaProperties.PROPERTY_UID_AMOUNT_OF_PUNCHPOINTS,
                DalvaVoMetaProperties.PROPERTY_UID_SYSTEM_KEY,
                DalvaVoMetaProperties.PROPERTY_UID_COMMISSIONING_STATUS,
                DalvaVoMetaProperties.PROPERTY_UID_COMMENT,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
                DalvaVoMetaProperties.PROPERTY_UID_OP_STATUS_XML,
                DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM,
                DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE
            });
        }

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
