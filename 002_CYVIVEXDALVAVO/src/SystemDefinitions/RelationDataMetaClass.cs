/*
 * Defines the relation data meta class as a SYSTEM_OBJECT. No parent is passed in. Instead,
 * Inheritance asks the environment's data factory for the meta class registered under
 * CustomRelationDataMetaClass.UID.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class RelationDataMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "MATAP_RELATIONDATA";
        private const string NAMESPACE = "System.Matap.AdminTool.System";
        private const string DESCRIPTION = "Matap Relation Data";

        public RelationDataMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_RELATIONDATA_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this.SetModuleId(DalvaVoPlugin.ID);

            // The list is empty, so this class registers no meta properties of its own.
            this.DefineMetaProperties(new List<Guid>
            {

                    }
             );
        }


        public override MetaClass Inheritance
        {
            get
            {
                // Looked up on every read, with no caching. The result is whatever the factory
                // returns at that moment.
                return this.Environment.CYVIVEXDataFactory().MetaClass(Data.SystemDefinitions.CustomRelationDataMetaClass.UID);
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
