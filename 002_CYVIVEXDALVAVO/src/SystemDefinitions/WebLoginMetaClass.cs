/*
 * Defines a system design meta class for web client login whose parent is the LoginMetaClass
 * passed in, not one looked up from the environment; the constructor rejects a null parent before
 * any initialization and defines no meta properties.
 */
namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    using System;
    using System.Collections.Generic;
    using CYVIVEX.Kernel;

    public class WebLoginMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// Set once in the constructor and returned by Inheritance, so it is never null after
        /// construction.
        /// </summary>
        private LoginMetaClass m_parent;

        private const string NAME = "WEB_LOGIN";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Web client Login";

        public WebLoginMetaClass(CYVIVEXEnvironment environment, LoginMetaClass parent)
        {

            // Checked first, so a null parent throws before UID, strings or module are set.
            if (parent is null)
            {
                throw new ArgumentNullException(nameof(parent));
            }

            InitUidAndEnvironment(GuidUtility.WEB_LOGIN_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            m_parent = parent;
            SetModuleId(DalvaVoPlugin.ID);
            DefineMetaProperties(new List<Guid>());
        }

        public override MetaClass Inheritance
        {
            get { return m_parent; }
            set => throw new System.NotImplementedException();
        }

        public override MetaClassTypes ClassType
        {
            get => MetaClassTypes.CLASS_CLASS_TYPE_SDM_CLASS;
            set { return; }
        }
    }
}
