/*
 * Defines the ENGINEERING_PROJECT meta class as a child of ProjectMetaClass. The constructor sets
 * the uid, environment, strings, parent and module id, and declares no property ids.
 */
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class EngineeringProjectMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "ENGINEERING_PROJECT";
        private const string NAMESPACE = "System.Matap.Project";
        private const string DESCRIPTION = "Engineering Project";

        /// <summary>
        /// This is the only parent here typed as ProjectMetaClass, so that class must be built
        /// before this one.
        /// </summary>
        private ProjectMetaClass _parent;

        public EngineeringProjectMetaClass(CYVIVEXEnvironment environment, ProjectMetaClass parent)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_ENGINEERING_PROJECT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            _parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);
        }

        public override MetaClass Inheritance 
        { 
            get => _parent; 
            set { }
        }

        public override MetaClassTypes ClassType 
        {
            get => MetaClassTypes.SYSTEM_DESIGN_CLASS; 
            set { }
        }
    }
}
