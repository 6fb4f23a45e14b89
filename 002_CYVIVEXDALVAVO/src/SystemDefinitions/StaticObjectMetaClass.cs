/*
 * Defines the static object meta class. It takes a BaseMetaClass parent and registers two project
 * properties. SubSystemMetaClass takes an instance of this class as its own parent. A subsystem's
 * Inheritance therefore leads here, and then to the BaseMetaClass given to this constructor.
 * ClassType is fixed to DESIGN_OBJECT.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class StaticObjectMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "STATIC_OBJECT";
        private const string NAMESPACE = "System.Matap.StaticObject";
        private const string DESCRIPTION = "Static Object";

        private BaseMetaClass _parent;

        public StaticObjectMetaClass(CYVIVEXEnvironment environment, BaseMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_STATIC_OBJECT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this._parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            // Two UIDs: the engineering and turnaround project properties. URLDocumentMetaClass,
            // UserGroupMetaClass and UserMetaClass also register both.
            this.DefineMetaProperties(new List<Guid>
            {
                    DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
                    DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                }
             );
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
            // Assignments are ignored.
            set
            {

            }
        }

    }    
}
