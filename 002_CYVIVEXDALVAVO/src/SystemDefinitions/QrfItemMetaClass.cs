/*
 * Defines the QRF item meta class. The constructor sets its UID, name strings, parent and module,
 * and registers no properties of its own. Inheritance returns the EngineeringObjectMetaClass given
 * to the constructor, and ClassType is fixed to DESIGN_OBJECT.
 */
using System;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class QrfItemMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "QRF_ITEM";
        private const string NAMESPACE = "System.Matap.Engineering";
        private const string DESCRIPTION = "QRF Activity Item";

        private EngineeringObjectMetaClass _parent;

        public QrfItemMetaClass(CYVIVEXEnvironment environment, EngineeringObjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_QRF_ITEM_UID, environment);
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
