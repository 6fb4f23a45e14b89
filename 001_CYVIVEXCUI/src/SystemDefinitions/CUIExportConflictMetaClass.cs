/*
 * Defines a system-design meta proxy class with the uid GuidUtility.EXPORT_CONFLICTS and the name
 * EXPORT_CONFLICT. It is owned by the CUIPlugin module and declares no meta properties. Its parent
 * is the CUIEventMetaClass given to the constructor, which Inheritance returns.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;
using CYVIVEX.Data.SystemDefinitions;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class CUIExportConflictMetaClass : SystemDesignMetaProxy
    {
        const string NAME = "EXPORT_CONFLICT";
        const string NAMESPACE = "Comos.Interface.Administration";
        const string DESCRIPTION = "CUI Export Conflicts";

        public static Guid UID = GuidUtility.EXPORT_CONFLICTS;

        CUIEventMetaClass m_parent;
        public CUIExportConflictMetaClass(CYVIVEXEnvironment environment, CUIEventMetaClass parent)
        {
            InitUidAndEnvironment(UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(CUIPlugin.ID);

            // An empty list still goes through DefineMetaProperties, so the class declares no meta
            // properties of its own.
            List<Guid> metaProperties = new List<Guid>();
            DefineMetaProperties(metaProperties);

            m_parent = parent;
        }

        public override MetaClass Inheritance
        {
            get
            {
                return m_parent;
            }
            set
            {
                // The parent is fixed by the constructor argument, and assigning Inheritance
                // throws NotImplementedException.
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.Class | MetaClassTypes.SystemDesign;
            }
            // The type flags are fixed, and any assigned value is discarded.
            set
            {
            }
        }
    }
}
