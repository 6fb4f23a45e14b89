/*
 * Defines the PREPARATION_DOCUMENT system metaclass as a child of the file document metaclass,
 * adding the single property PROPERTY_UID_LK_WORKORDER_NUMBER. The constructor rejects a null
 * parent, then sets the identifier, environment, strings and module id before attaching that
 * property. Inheritance returns the stored parent, and ClassType returns a fixed flag set that
 * includes Dynamic and View.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class PreparationDocumentMetaClass : SystemDesignMetaClass
    {
        #region Constants
        private const string NAME = "PREPARATION_DOCUMENT";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Preparation Document";
        #endregion

        #region Fields
        private FileDocumentMetaClass m_parent;
        #endregion

        #region Constructors
        public PreparationDocumentMetaClass(CYVIVEXEnvironment environment, FileDocumentMetaClass parent) : base()
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            InitUidAndEnvironment(GuidUtility.PREPARATION_DOCUMENT_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            // Stored only after the null check, so Inheritance never returns null for this class.
            m_parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER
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
            // The setter keeps nothing, so this getter is the only source of the flags.
            get { return MetaClassTypes.Dynamic | MetaClassTypes.Type2 | MetaClassTypes.TranslationDummy | MetaClassTypes.View; }
            set { }
        }
        #endregion
    }
}
