/*
 * Defines the REL_COLUMN_WHITELIST system metaclass as a child of a relation-data metaclass that
 * the caller passes in. The constructor checks the parent and sets the identifier, environment and
 * strings. It then tags the class with the plugin's module id and attaches one meta property.
 * Inheritance reports that parent, and ClassType reports a fixed flag set.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class ColumnWhitelistRelationDataMetaClass : SystemDesignMetaClass
    {
        #region Constants
        private const string NAME = "REL_COLUMN_WHITELIST";
        private const string NAMESPACE = "System.Matap.AdminTool";
        private const string DESCRIPTION = "Rel Column Whitelist";
        #endregion

        #region Fields
        /// <summary>
        /// Parent given to the constructor and returned by Inheritance; once construction succeeds
        /// it is never null.
        /// </summary>
        private RelationDataMetaClass m_parent;
        #endregion

        #region Constructors
        public ColumnWhitelistRelationDataMetaClass(CYVIVEXEnvironment environment, RelationDataMetaClass parent) : base()
        {
            // Runs before any initialization, so a missing parent throws before the identifier or
            // strings are set.
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            InitUidAndEnvironment(GuidUtility.COLUMN_WHITELIST_RELATIONDATA_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            m_parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_PRELOAD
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
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.Type2 | MetaClassTypes.TranslationDummy; }
            // The assigned value is ignored, so the flags stay fixed.
            set { }
        }
        #endregion

    }
}
