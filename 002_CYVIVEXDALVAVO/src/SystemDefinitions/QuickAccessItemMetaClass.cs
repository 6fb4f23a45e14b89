/*
 * Defines the quick access item meta class with no properties of its own. Its parent is a
 * URLDocumentMetaClass, so Inheritance leads to that class. That class in turn resolves its own
 * parent through the environment's data factory. ClassType is fixed to DESIGN_OBJECT.
 */
using System;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class QuickAccessItemMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "QUICK_ACCESS_ITEM";
        private const string NAMESPACE = "System.Matap.Document";
        private const string DESCRIPTION = "Quick Access Item";

        private URLDocumentMetaClass _parent;

        public QuickAccessItemMetaClass(CYVIVEXEnvironment environment, URLDocumentMetaClass parent)
        {

            this.InitUidAndEnvironment(GuidUtility.QUICK_ACCESS_ITEM_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this.SetModuleId(DalvaVoPlugin.ID);

            // Stored after the module id is set. No other constructor step reads _parent.
            this._parent = parent;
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

        public override MetaClassTypes ClassType
        {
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
