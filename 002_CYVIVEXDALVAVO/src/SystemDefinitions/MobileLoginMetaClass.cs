/*
 * Defines the MOBILE_LOGIN system metaclass as a child of a login metaclass supplied by the
 * caller, with no meta properties of its own. The constructor sets the identifier, environment,
 * strings and module id and registers an empty property list. It then stores the parent, which
 * Inheritance returns. ClassType reports a fixed flag set that includes Dynamic and View.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class MobileLoginMetaClass : SystemDesignMetaClass
    {
        #region Constants
        private const string NAME = "MOBILE_LOGIN";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Mobile Login";
        #endregion

        #region Fields
        /// <summary>
        /// Returned as is by Inheritance; the constructor stores whatever it receives.
        /// </summary>
        private LoginMetaClass m_parent;
        #endregion

        #region Constructors
        public MobileLoginMetaClass(CYVIVEXEnvironment environment, LoginMetaClass parent) : base()
        {
            InitUidAndEnvironment(GuidUtility.MOBILE_LOGIN_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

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
