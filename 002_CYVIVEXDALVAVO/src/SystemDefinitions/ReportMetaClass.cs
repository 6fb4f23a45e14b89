/*
 * Defines the report meta class with no properties of its own. Its parent is the
 * URLDocumentMetaClass passed in, so Inheritance goes from Report to URLDocumentMetaClass. From
 * there it goes to the factory lookup for CustomURLDocumentMetaClass.UID. ClassType is fixed to
 * DESIGN_OBJECT.
 */
using System;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class ReportMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "REPORT";
        private const string NAMESPACE = "System.Matap.Document";
        private const string DESCRIPTION = "Report";

        private URLDocumentMetaClass _parent;

        public ReportMetaClass(CYVIVEXEnvironment environment, URLDocumentMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.REPORT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this._parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);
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
