/*
 * Defines the subsystem meta class. It registers four properties and two template classifications.
 * Its parent must be a StaticObjectMetaClass, which Inheritance returns unchanged, so the chain
 * runs from subsystem to static object to that class's BaseMetaClass parent. ClassType is fixed to
 * DESIGN_OBJECT.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class SubSystemMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "SUBSYSTEM";
        private const string NAMESPACE = "System.Matap.StaticObject";
        private const string DESCRIPTION = "Subsystem";

        private StaticObjectMetaClass _parent;

        public SubSystemMetaClass(CYVIVEXEnvironment environment, StaticObjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_SUBSYSTEM_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this._parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            // Four UIDs. LK_PLANT_SECTION, LK_SYSTEM and LK_FUNCTIONALITY also appear in
            // PunchpointMetaClass's list; SHOW_ON_PRECOM appears only here.
            this.DefineMetaProperties(new List<Guid>
            {
                     DalvaVoMetaProperties.PROPERTY_UID_SHOW_ON_PRECOM,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY

                }
             );

            // The same child item and child area template pair that UserMetaClass attaches.
            // PunchpointMetaClass attaches it too, alongside three others.
            this.DefineClassifications(new List<Guid>()
            {
                GuidUtility.SYSCLS_CHILDITEMTEMPLATE_UID, 
                GuidUtility.SYSCLS_CHILDAREATEMPLATE_UID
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
                // Assigning Inheritance throws NotImplementedException.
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

    }    
}
