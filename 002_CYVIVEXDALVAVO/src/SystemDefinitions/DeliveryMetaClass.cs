/*
 * Defines the DELIVERY meta class as a child of DynamicObjectMetaClass, with twelve logistics
 * property ids. They cover status, sender, receiver, danger category, number, type, target
 * address, truck plate, medium, transport station, transport contact and transport number.
 * Construction sets the uid and environment, then strings, parent, module id and finally
 * properties. Inheritance returns the stored parent and ignores writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class DeliveryMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// Constants
        /// </summary>
        private const string NAME = "DELIVERY";
        private const string NAMESPACE = "System.Matap.Logistics";
        private const string DESCRIPTION = "Delivery";

        private DynamicObjectMetaClass _parent;

        public DeliveryMetaClass(CYVIVEXEnvironment environment, DynamicObjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_DELIVERY_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);

            // EquipmentMetaClass also lists eleven of these twelve ids; only NUMBER_PLATE_TRUCK is
            // unique to this class. Changing an entry here does not change that other list.
            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_DELIVERY_STATUS,
                DalvaVoMetaProperties.PROPERTY_UID_RECEIVER,
                DalvaVoMetaProperties.PROPERTY_UID_SENDER,
                DalvaVoMetaProperties.PROPERTY_UID_DANGER_CATEGORY,
                DalvaVoMetaProperties.PROPERTY_UID_DELIVERY_NUMBER,
                DalvaVoMetaProperties.PROPERTY_UID_DELIVERY_TYPE,
                DalvaVoMetaProperties.PROPERTY_UID_TARGET_ADRESS,
                DalvaVoMetaProperties.PROPERTY_UID_NUMBER_PLATE_TRUCK,
                DalvaVoMetaProperties.PROPERTY_UID_DELIVERY_MEDIUM,
                DalvaVoMetaProperties.PROPERTY_UID_LK_TRANSPORT_STATION,
                DalvaVoMetaProperties.PROPERTY_UID_TRANSPORT_CONTACT,
                DalvaVoMetaProperties.PROPERTY_UID_TRANSPORT_NUMBER
            });

        }

        public override MetaClass Inheritance
        {
            get => _parent;
            set { }
        }

        public override MetaClassTypes ClassType
        {
            // This value is constant; the empty setter lets callers assign to it without any
            // effect.
            get => MetaClassTypes.SYSTEM_DESIGN_CLASS;
            set { }
        }
    }
}
