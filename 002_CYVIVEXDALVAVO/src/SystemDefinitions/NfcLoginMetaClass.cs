/*
 * Defines the NFC_LOGIN system metaclass, a second child of the login metaclass alongside the
 * mobile login class, with no meta properties of its own. The constructor checks the parent, sets
 * the identifier, environment, strings and module id, and registers an empty property list.
 * Inheritance returns the parent, and ClassType returns the same fixed flag set as the mobile
 * login class.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class NfcLoginMetaClass : SystemDesignMetaClass
    {
        #region Constants
        private const string NAME = "NFC_LOGIN";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "NFC Login";
        #endregion

        #region Fields
        private LoginMetaClass m_parent;
        #endregion

        #region Constructors
        public NfcLoginMetaClass(CYVIVEXEnvironment environment, LoginMetaClass parent) : base()
        {
            // A null parent throws here, before any base initialization is done.
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            InitUidAndEnvironment(GuidUtility.NFC_LOGIN_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            m_parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            DefineMetaProperties(new List<Guid>());
            m_parent = parent;
        }
        #endregion

        #region BaseMetaClass Overrides

        public override MetaClass Inheritance
        {
            get
            {
                return m_parent;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.Dynamic | MetaClassTypes.Type2 | MetaClassTypes.TranslationDummy | MetaClassTypes.View; }
            set { }
        }
        #endregion
    }
}
