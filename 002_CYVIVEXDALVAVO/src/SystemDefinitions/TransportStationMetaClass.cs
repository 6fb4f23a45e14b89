/*
 * Defines the transport station meta class. It registers a single property. Like
 * PunchpointMetaClass, its parent is a DynamicObjectMetaClass, which Inheritance returns
 * unchanged, and ClassType is fixed to DESIGN_OBJECT.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class TransportStationMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "TRANSPORT_STATION";
        private const string NAMESPACE = "System.Matap.Logistics";
        private const string DESCRIPTION = "Transport Station";

        private DynamicObjectMetaClass _parent;

        public TransportStationMetaClass(CYVIVEXEnvironment environment, DynamicObjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_TRANSPORT_STATION_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this._parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            // Only one UID, PROPERTY_UID_TARGET_ADRESS. It is not registered by any other class in
            // this namespace's files.
            this.DefineMetaProperties(new List<Guid>
            {
                     DalvaVoMetaProperties.PROPERTY_UID_TARGET_ADRESS                     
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
