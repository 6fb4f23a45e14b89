/*
 * Defines the document meta proxy with the uid COMOS_DOCUMENT_PROXY, parented to
 * ComosProxyRootMetaClass and owned by CUIPlugin. The constructor sets the ids and strings, then
 * calls the virtual SetMetaProperties and passes an empty list to DefineMetaProxyProperties, so
 * subclasses can extend either step. ComosDocumentProxyMetaClass440 does this for the proxy
 * properties.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosDocumentProxyMetaClass : ComosSystemDesignMetaProxy
    {
        const string NAME = "COMOSDOCUMENTPROXY";
        const string NAMESPACE = "Comos.Interface";
        const string DESCRIPTION = "Comos Document Proxy";


        public static Guid UID = GuidUtility.COMOS_DOCUMENT_PROXY;

        ComosProxyRootMetaClass m_parent;
        public ComosDocumentProxyMetaClass(CYVIVEXEnvironment environment, ComosProxyRootMetaClass parent)
        {
            InitUidAndEnvironment(UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(CUIPlugin.ID);
            SetMetaClassId(GuidUtility.COMOS_METAPROXY_UID);

            // This is a virtual call from the constructor: an override runs before its own class's
            // constructor body, so it must not rely on anything that body sets.
            SetMetaProperties();

            List<MetaProxyPropertyInfo> metaProxyProperties = new List<MetaProxyPropertyInfo>();
            DefineMetaProxyProperties(metaProxyProperties);

            // The parent is assigned after both definition calls, so Inheritance returns null
            // while they run, including inside any override.
            this.m_parent = parent;
        }

        protected virtual void SetMetaProperties()
        {
            List<Guid> metaProperties = new List<Guid>();
            DefineMetaProperties(metaProperties);
        }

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
            get
            {
                return MetaClassTypes.Class | MetaClassTypes.SystemDesign | MetaClassTypes.AbstractClass | MetaClassTypes.Root_ObjectMetaLink;
            }
            set
            {
            }
        }
    }
}
