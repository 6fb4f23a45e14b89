/*
 * Defines the PUNCHPOINT_ATTACHMENT system metaclass as a child of the file document metaclass. It
 * adds three properties named for equipment, a punchpoint and a work order. The constructor
 * rejects a null parent, sets the identifier, environment, strings and module id, then attaches
 * those properties. Inheritance returns the parent, and ClassType returns a fixed combination of
 * Dynamic, Type2, TranslationDummy and View.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class PunchpointAttachmentMetaClass : SystemDesignMetaClass
    {
        #region Constants
        private const string NAME = "PUNCHPOINT_ATTACHMENT";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Punchpoint Attachment";
        #endregion

        #region Fields
        private FileDocumentMetaClass m_parent;
        #endregion

        #region Constructors
        public PunchpointAttachmentMetaClass(CYVIVEXEnvironment environment, FileDocumentMetaClass parent) : base()
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            InitUidAndEnvironment(GuidUtility.PUNCHPOINT_ATTACHMENT_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            m_parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            // Two of the three identifiers come from DalvaVoMetaProperties and the punchpoint one
            // from DalvaVoSystemMetaProperties; a new entry must use the set that declares it.
            DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT,
                DalvaVoSystemMetaProperties.PROPERTY_UID_LK_PUNCHPOINT,
                DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER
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
            get { return MetaClassTypes.Dynamic | MetaClassTypes.Type2 | MetaClassTypes.TranslationDummy | MetaClassTypes.View; }
            set { }
        }
        #endregion

    }
}
