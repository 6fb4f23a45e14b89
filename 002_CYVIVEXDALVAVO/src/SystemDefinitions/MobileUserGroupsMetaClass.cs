/*
 * Defines the MOBILE_USERGROUPS system metaclass as a child of a user group metaclass passed in by
 * the caller. The constructor rejects a null parent and sets the identifier, environment, strings
 * and module id. It then attaches two meta properties from the plugin's system property set.
 * Inheritance returns the stored parent, and ClassType returns a fixed combination of the Dynamic,
 * Type2, TranslationDummy and View flags.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class MobileUserGroupsMetaClass : SystemDesignMetaClass
    {
        #region Constants
        private const string NAME = "MOBILE_USERGROUPS";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Mobile User Groups";
        #endregion

        #region Fields
        private UserGroupMetaClass m_parent;
        #endregion

        #region Constructors
        public MobileUserGroupsMetaClass(CYVIVEXEnvironment environment, UserGroupMetaClass parent) : base()
        {
            // Runs first, so a null parent throws ArgumentNullException before any base
            // initialization.
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            InitUidAndEnvironment(GuidUtility.MOBILE_USERGROUPS_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            m_parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            DefineMetaProperties(new List<Guid>
            {
                DalvaVoSystemMetaProperties.PROPERTY_UID_LK_COMPANY,
                DalvaVoSystemMetaProperties.PROPERTY_UID_GROUP_TYPE
            });
        }
        #endregion

        #region BaseMetaClass Overrides
        public override MetaClass Inheritance
        {
            get
            {
                return m_parent;
            }

            // Assigning a parent throws, so the parent can only come through the constructor.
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
