/*
 * Defines the user group meta class as a SYSTEM_OBJECT with eight properties. There is no parent
 * argument. Inheritance is resolved on each read by asking the environment for its system meta
 * class under SystemObjects.USERGROUP. UserMetaClass resolves its parent the same way with
 * SystemObjects.USER, but reports DESIGN_OBJECT instead.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class UserGroupMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "MATAP_USERGROUP";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Matap User Group";

        public UserGroupMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_USERGROUP_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this.SetModuleId(DalvaVoPlugin.ID);

            // Eight UIDs, all of which UserMetaClass also registers. They include both project
            // properties, ICONID, the two template properties, IS_TEMPLATE and VALIDITY.
            this.DefineMetaProperties(new List<Guid>
            {
                     DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,                        
                     DalvaVoMetaProperties.PROPERTY_UID_CHILDAREATEMPLATE,
                     DalvaVoMetaProperties.PROPERTY_UID_ICONID,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY,
                     DalvaVoMetaProperties.PROPERTY_UID_CHILDITEMTEMPLATE,                        
                     DalvaVoMetaProperties.PROPERTY_UID_IS_TEMPLATE,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_VALIDITY
                }
             );
        }


        public override MetaClass Inheritance
        {
            get
            {
                // Fetched from the environment on every get, with nothing cached here.
                return this.Environment.GetSystemMetaClass(SystemObjects.USERGROUP);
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
                return MetaClassTypes.SYSTEM_OBJECT;
            }
            // Assignments are ignored, so ClassType always reads SYSTEM_OBJECT.
            set
            {

            }
        }

    }    
}
