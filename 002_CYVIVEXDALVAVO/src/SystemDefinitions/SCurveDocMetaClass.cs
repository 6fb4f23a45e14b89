/*
 * Defines the S curve document meta class with no properties of its own. Like ReportMetaClass, its
 * parent is a URLDocumentMetaClass, which Inheritance returns unchanged. That parent then resolves
 * its own parent through the data factory. ClassType is fixed to DESIGN_OBJECT.
 */
using System;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class SCurveDocMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "S_CURVE_DOC";
        private const string NAMESPACE = "System.Matap.Document";
        private const string DESCRIPTION = "Curve and Daily Meeting Documents";

        private URLDocumentMetaClass _parent;

        public SCurveDocMetaClass(CYVIVEXEnvironment environment, URLDocumentMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.S_CURVE_DOC_UID, environment);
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
