/*
 * Defines a system design meta class for the application: the constructor gives it a fixed UID,
 * name, namespace and description and assigns it to the DalvaVo plugin module, while the getters
 * fix its parent and class type.
 */
namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    using CYVIVEX.Kernel;

    public class ApplicationMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "MATAPAPPLICATION";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Matap Application";

        public ApplicationMetaClass(CYVIVEXEnvironment environment)
        {
            InitUidAndEnvironment(GuidUtility.DALVAVO_APPLICATION_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
        }

        public override MetaClass Inheritance
        {
            // Looked up from Environment on every read, so no parent reference is stored in the
            // instance.
            get { return Environment.GetSystemMetaClass(SystemObjects.CLASS_PROJECT_ROOT); }
            set => throw new System.NotImplementedException();
        }

        public override MetaClassTypes ClassType { get => MetaClassTypes.CLASS_CLASS_TYPE_APPLICATION; set { } }
    }
}
