/*
 * Defines a system-design meta proxy class with the uid GuidUtility.IMPORT_CONFLICTS and the name
 * IMPORT_CONFLICT. It mirrors the export conflict class: the same namespace, the CUIPlugin module,
 * no meta properties, and a CUIEventMetaClass parent that Inheritance returns.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;
using CYVIVEX.Data.SystemDefinitions;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class CUIImportConflictMetaClass : SystemDesignMetaProxy
    {
        const string NAME = "IMPORT_CONFLICT";
        const string NAMESPACE = "Comos.Interface.Administration";
        const string DESCRIPTION = "CUI Import Conflicts";

        public static Guid UID = GuidUtility.IMPORT_CONFLICTS;

        CUIEventMetaClass m_parent;
        public CUIImportConflictMetaClass(CYVIVEXEnvironment environment, CUIEventMetaClass parent)
        {
            InitUidAndEnvironment(UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(CUIPlugin.ID);

            // The empty list means no meta properties are declared for this class.
            List<Guid> metaProperties = new List<Guid>();
            DefineMetaProperties(metaProperties);

            this.m_parent = parent;
        }

        public override MetaClass Inheritance
        {
            get
            {
                return m_parent;
            }
            set
            {
                // The parent can only come from the constructor, and assigning Inheritance throws
                // NotImplementedException.
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.Class | MetaClassTypes.SystemDesign;
            }
            // Any assigned value is ignored, so ClassType always reports Class | SystemDesign.
            set
            {
            }
        }
    }
}
