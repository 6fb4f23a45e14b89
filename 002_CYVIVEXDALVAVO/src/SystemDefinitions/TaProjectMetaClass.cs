/*
 * Defines the TA / SD project meta class with no properties of its own. Inheritance returns the
 * ProjectMetaClass passed to the constructor, and ClassType is fixed to DESIGN_OBJECT.
 */
using System;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class TaProjectMetaClass : SystemDesignMetaClass
    {

        private const string NAME = "TA_PROJECT";
        private const string NAMESPACE = "System.Matap.Project";
        private const string DESCRIPTION = "TA / SD Project";

        private ProjectMetaClass _parent;

        public TaProjectMetaClass(CYVIVEXEnvironment environment, ProjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_TA_PROJECT_UID, environment);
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
