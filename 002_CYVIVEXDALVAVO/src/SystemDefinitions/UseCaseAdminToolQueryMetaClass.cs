/*
 * Defines the admin tool use case query meta class with six properties. There is no parent
 * argument. Inheritance is resolved on each read by asking the environment for its system meta
 * class under SystemObjects.USE_CASE_ADMIN_TOOL_QUERY. ClassType is fixed to DESIGN_OBJECT.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class UseCaseAdminToolQueryMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "USE_CASE_ADMIN_TOOL_QUERY";
        private const string NAMESPACE = "System.Matap.AdminTool";
        private const string DESCRIPTION = "Use Case Admin Tool Queries";

        public UseCaseAdminToolQueryMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_USE_CASE_ADMIN_TOOL_QUERY_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this.SetModuleId(DalvaVoPlugin.ID);

            // Six UIDs. IS_TEMPLATE, the two project properties and VALIDITY match
            // URLDocumentMetaClass. USECASE_CATEGORY and BULKEDITORCONFIGXML appear only in this
            // class.
            this.DefineMetaProperties(new List<Guid>
            {
                     DalvaVoMetaProperties.PROPERTY_UID_IS_TEMPLATE,  
                     DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,                        
                     DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,                        

                     DalvaVoSystemMetaProperties.PROPERTY_UID_VALIDITY,                        
                     DalvaVoMetaProperties.PROPERTY_UID_USECASE_CATEGORY,
                     DalvaVoMetaProperties.PROPERTY_UID_BULKEDITORCONFIGXML
                }
             );
        }


        public override MetaClass Inheritance
        {
            get
            {
                // The environment's system meta class for this object type, fetched on every get.
                // This class stores no reference to it.
                return this.Environment.GetSystemMetaClass(SystemObjects.USE_CASE_ADMIN_TOOL_QUERY);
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
