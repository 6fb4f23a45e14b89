/*
 * Defines the URL document meta class. ReportMetaClass, QuickAccessItemMetaClass and
 * SCurveDocMetaClass take an instance of it as their parent. It takes no parent itself.
 * Inheritance asks the environment's data factory for the meta class under
 * CustomURLDocumentMetaClass.UID on each read. The constructor registers eight properties, and
 * ClassType is fixed to DESIGN_OBJECT.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class URLDocumentMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "MATAP_URL_DOCUMENT";
        private const string NAMESPACE = "System.Matap.Document";
        private const string DESCRIPTION = "Matap URL Document";

        public URLDocumentMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_URL_DOCUMENT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this.SetModuleId(DalvaVoPlugin.ID);

            // Eight UIDs drawn from three holders: DalvaVoMetaProperties,
            // DalvaVoSystemMetaProperties for VALIDITY, and MainSystemMetaProperties for DESCR.
            // The IS_TEMPLATE, project, functionality, validity and template entries recur in
            // UserGroupMetaClass and UserMetaClass.
            this.DefineMetaProperties(new List<Guid>
            {
                     DalvaVoMetaProperties.PROPERTY_UID_IS_TEMPLATE,  
                     DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                     DalvaVoMetaProperties.PROPERTY_UID_CHILDITEMTEMPLATE,
                     DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY,
                     DalvaVoSystemMetaProperties.PROPERTY_UID_VALIDITY,
                     Data.SystemDefinitions.MainSystemMetaProperties.PROPERTY_UID_DESCR,
                     DalvaVoMetaProperties.PROPERTY_UID_CHILDAREATEMPLATE                    
                    }
             );
        }


        public override MetaClass Inheritance
        {
            get
            {
                // Looked up on every read, with no caching. Every class that keeps this instance
                // as its parent sees the factory's current answer one step further up.
                return this.Environment.CYVIVEXDataFactory().MetaClass(Data.SystemDefinitions.CustomURLDocumentMetaClass.UID);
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
