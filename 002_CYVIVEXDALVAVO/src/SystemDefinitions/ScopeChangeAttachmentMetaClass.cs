/*
 * Defines the SCOPE_CHANGE_ATTACHMENT system metaclass as a child of the file document metaclass.
 * It adds three number properties named for equipment, operation and work order. The constructor
 * rejects a null parent, sets the identifier, environment, strings and module id, then attaches
 * those properties. Inheritance returns the stored parent, and ClassType returns a fixed
 * combination of Dynamic, Type2, TranslationDummy and View.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class ScopeChangeAttachmentMetaClass : SystemDesignMetaClass
    {
        #region Constants
        private const string NAME = "SCOPE_CHANGE_ATTACHMENT";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Scope Change Attachment";
        #endregion

        #region Fields
        private FileDocumentMetaClass m_parent;
        #endregion

        #region Constructors
        public ScopeChangeAttachmentMetaClass(CYVIVEXEnvironment environment, FileDocumentMetaClass parent) : base()
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            InitUidAndEnvironment(GuidUtility.SCOPE_CHANGE_ATTACHMENT_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            m_parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            // The timesheet metaclass lists these same three identifiers as well, and the
            // preparation document lists the work order number one.
            DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER,
                DalvaVoMetaProperties.PROPERTY_UID_LK_OPERATION_NUMBER,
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
            // Throws on any assignment, so the parent is fixed by the constructor.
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
