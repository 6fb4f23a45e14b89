/*
 * Defines a system design meta class for company icons: the constructor sets its fixed UID,
 * strings and plugin module, and Inheritance resolves its parent to the environment's picture
 * class on each read.
 */
namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    using CYVIVEX.Kernel;

    public class CompanyIconMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "COMPANY_ICON";
        private const string NAMESPACE = "System.Matap.Icon";
        private const string DESCRIPTION = "Company Icon";

        public CompanyIconMetaClass(CYVIVEXEnvironment environment)
        {
            InitUidAndEnvironment(GuidUtility.COMPANY_ICON_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
        }

        public override MetaClass Inheritance
        {
            get { return Environment.GetSystemMetaClass(SystemObjects.CLASS_DTE_PICTURE); }
            set => throw new System.NotImplementedException();
        }

        public override MetaClassTypes ClassType
        {
            get => MetaClassTypes.CLASS_CLASS_TYPE_SDM_CLASS;
            // Assigned values are discarded, so ClassType always reports the SDM class type.
            set { return; }
        }
    }
}
