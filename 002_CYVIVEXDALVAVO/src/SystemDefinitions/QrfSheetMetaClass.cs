/*
 * Defines the QRF test sheet meta class. The constructor sets its UID, name strings, parent and
 * module, and registers no properties of its own. Inheritance returns the
 * EngineeringObjectMetaClass passed to the constructor, and ClassType is fixed to DESIGN_OBJECT.
 */
using System;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class QrfSheetMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "QRF_SHEET";
        private const string NAMESPACE = "System.Matap.Engineering";
        private const string DESCRIPTION = "QRF Testsheet";

        private EngineeringObjectMetaClass _parent;

        public QrfSheetMetaClass(CYVIVEXEnvironment environment, EngineeringObjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_QRF_SHEET_UID, environment);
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
                // The parent cannot be replaced after construction; assigning Inheritance throws
                // NotImplementedException.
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
