/*
 * Defines the EQUIPMENT_TYPE meta class under StaticObjectMetaClass, holding only a WBS code
 * property. Apart from its uid and strings, it is built the same way as EquipmentGroupMetaClass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class EquipmentTypeMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// Constants
        /// </summary>
        private const string NAME = "EQUIPMENT_TYPE";
        private const string NAMESPACE = "System.Matap.StaticObject";
        private const string DESCRIPTION = "Equipment Type";

        /// <summary>
        /// This is fixed at construction, because Inheritance has no working setter to change it.
        /// </summary>
        private StaticObjectMetaClass _parent;

        public EquipmentTypeMetaClass(CYVIVEXEnvironment environment, StaticObjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_EQUIPMENT_TYPE_UID, environment);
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
