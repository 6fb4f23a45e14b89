/*
 * Defines the punchpoint meta class for the plugin module. The constructor sets its UID, name
 * strings, parent and module, then registers 31 meta properties and 5 system classifications, and
 * marks four of those properties as selectable. Inheritance returns the DynamicObjectMetaClass
 * passed in, and ClassType is fixed to DESIGN_OBJECT. DetermineValueChangeLogActive turns on value
 * change logging for the same four selectable properties. Every other property is left to the base
 * class.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class PunchpointMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "PUNCHPOINT";
        /// <summary>
        /// Public, unlike NAME and DESCRIPTION, so code outside this class can refer to this
        /// namespace string.
        /// </summary>
        public const string NAMESPACE = "System.Matap.Punchpoint";
        private const string DESCRIPTION = "Punchpoint";

        /// <summary>
        /// Parent supplied by the caller. It is stored once in the constructor and returned
        /// unchanged by Inheritance.
        /// </summary>
        private DynamicObjectMetaClass _parent;

        public PunchpointMetaClass(CYVIVEXEnvironment environment, DynamicObjectMetaClass parent)
        {
            // Runs first, so every call below acts on an instance that already has its UID and
            // environment.
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_PUNCHPOINT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this._parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);


            // Registers 31 properties, one per UID. The four UIDs marked selectable below all
            // appear in this list.
            this.DefineMetaProperties(new List<Guid>
            {
                     DalvaVoMetaProperties.PROPERTY_UID_ACCEPTED,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM,
                     DalvaVoMetaProperties.PROPERTY_UID_CONTRACTORS,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER,
                     DalvaVoMetaProperties.PROPERTY_UID_SORTFIELD,
                     DalvaVoMetaProperties.PROPERTY_UID_WO_DESCRIPTION,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONAL_LOCATION,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_RESPONSIBILITY,
                     DalvaVoMetaProperties.PROPERTY_UID_ICONID,
                     DalvaVoMetaProperties.PROPERTY_UID_COMMENT,
                     DalvaVoMetaProperties.PROPERTY_UID_EQUIPMENT_DESCRIPTION,
                     DalvaVoMetaProperties.PROPERTY_UID_WORKORDER_NUMBER,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_COMPANY_QUERY,
                     DalvaVoMetaProperties.PROPERTY_UID_PP_STATUS,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
                     DalvaVoMetaProperties.PROPERTY_UID_ISSUED,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_OWNER,
                     DalvaVoMetaProperties.PROPERTY_UID_RESOLVED,
                     DalvaVoMetaProperties.PROPERTY_UID_PRIORITY,
                     DalvaVoMetaProperties.PROPERTY_UID_PP_DUEDATE,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT,
                     DalvaVoMetaProperties.PROPERTY_UID_PP_DESCRIPTION,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_ACTIVITY,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE,
                     DalvaVoMetaProperties.PROPERTY_UID_PP_NUMBER,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY,
                     DalvaVoMetaProperties.PROPERTY_UID_SEQUENCE,
                     
                    }
             );

            // These four UIDs are the same four that DetermineValueChangeLogActive checks, but the
            // two lists are kept separately. Adding a UID here does not log its changes, and
            // adding one to that check does not make it selectable.
            this.SetRelationPropertyValue(DalvaVoMetaProperties.PROPERTY_UID_PP_DESCRIPTION, SystemStrings.SELECTABLE, true);
            this.SetRelationPropertyValue(DalvaVoMetaProperties.PROPERTY_UID_PRIORITY, SystemStrings.SELECTABLE, true);
            this.SetRelationPropertyValue(DalvaVoMetaProperties.PROPERTY_UID_LK_RESPONSIBILITY, SystemStrings.SELECTABLE, true);
            this.SetRelationPropertyValue(DalvaVoMetaProperties.PROPERTY_UID_PP_STATUS, SystemStrings.SELECTABLE, true);

            // Attaches five system classifications by UID. SubSystemMetaClass and UserMetaClass
            // use only the child item and child area template pair of these.
            this.DefineClassifications(new List<Guid>()
            {
                GuidUtility.SYSCLS_STATUSCOLOR_UID, 
                GuidUtility.SYSCLS_CHILDITEMTEMPLATE_UID,
                GuidUtility.SYSCLS_OBJECT_WITH_ICON_UID,
                GuidUtility.SYSCLS_CHILDAREATEMPLATE_UID,
                GuidUtility.SYSCLS_SORTEDITEM_UID
            });
        }


        public override MetaClass Inheritance
        {
            get
            {
                return _parent;
            }
            set
            {
                // The parent can only be set through the constructor; assigning Inheritance throws
                // NotImplementedException.
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType { 
            get
            {
                return MetaClassTypes.DESIGN_OBJECT;
            }
            // Assignments are ignored, so ClassType always reads DESIGN_OBJECT.
            set
            {

            }
        }

        /// <summary>
        /// Decides by comparing the property's UID only. For example, PRIORITY returns true here,
        /// while COMMENT falls through to the base class, whose answer is returned as is.
        /// </summary>
        protected override bool DetermineValueChangeLogActive(MetaProperty mProperty)
        {            
            if
            (
                mProperty.UID == DalvaVoMetaProperties.PROPERTY_UID_PP_DESCRIPTION ||
                mProperty.UID == DalvaVoMetaProperties.PROPERTY_UID_PRIORITY ||
                mProperty.UID == DalvaVoMetaProperties.PROPERTY_UID_LK_RESPONSIBILITY ||
                mProperty.UID == DalvaVoMetaProperties.PROPERTY_UID_PP_STATUS 
                
            )
            {
               return true;
            }

            return base.DetermineValueChangeLogActive(mProperty);
        }

    }    
}
