/*
 * Defines the EQUIPMENT_GROUP meta class under StaticObjectMetaClass, with a single WBS code
 * property. Its constructor and members match EquipmentTypeMetaClass except for the uid and
 * strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class EquipmentGroupMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// Constants
        /// </summary>
        private const string NAME = "EQUIPMENT_GROUP";
        private const string NAMESPACE = "System.Matap.StaticObject";
        private const string DESCRIPTION = "Equipment Group";

        /// <summary>
        /// This must be a StaticObjectMetaClass instance built beforehand; Inheritance returns it
        /// exactly as given.
        /// </summary>
        private StaticObjectMetaClass _parent;

        public EquipmentGroupMetaClass(CYVIVEXEnvironment environment, StaticObjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_EQUIPMENT_GROUP_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);

            //Init MetaProperties (List)
            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_WBS_CODE,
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
