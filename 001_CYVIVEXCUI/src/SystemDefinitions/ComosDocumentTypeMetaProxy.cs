/*
 * Defines the document-type meta proxy with the uid COMOS_DOCUMENT_TYPE_PROXY, owned by CUIPlugin
 * and linked to the COMOS_METAPROXY_UID meta class. Its parent is the ComosProxyRootMetaClass
 * given to the constructor. It declares no meta properties and no meta proxy properties.
 */
using System;
using zzCTS = CYVIVEX.CUI.SystemDefinitions;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;
using System.Collections.Generic;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosDocumentTypeMetaProxy : ComosSystemDesignMetaProxy
    {
        const string NAME = "COMOSDOCUMENTTYPEPROXY";
        const string NAMESPACE = "Comos.Interface";
        const string DESCRIPTION = "Comos Document Type Proxy";

        public static Guid UID = GuidUtility.COMOS_DOCUMENT_TYPE_PROXY;

        ComosProxyRootMetaClass m_parent;
        public ComosDocumentTypeMetaProxy(CYVIVEXEnvironment environment, ComosProxyRootMetaClass parent)
        {
            InitUidAndEnvironment(UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(CUIPlugin.ID);
            SetMetaClassId(GuidUtility.COMOS_METAPROXY_UID);

            List<Guid> metaProperties = new List<Guid>();
            DefineMetaProperties(metaProperties);

            // The parent is stored after the definition calls, so Inheritance is null until the
            // constructor finishes.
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
                // The parent is fixed at construction, and assigning Inheritance throws
                // NotImplementedException.
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                // The setter ignores assignments, so these four flags are always reported.
                return MetaClassTypes.Class | MetaClassTypes.SystemDesign | MetaClassTypes.AbstractClass | MetaClassTypes.Root_ObjectMetaLink;
            }
            set
            {
            }
        }
    }
}
