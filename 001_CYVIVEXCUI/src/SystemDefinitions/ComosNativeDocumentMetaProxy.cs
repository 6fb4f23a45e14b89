/*
 * Defines the native-document meta proxy with the uid COMOS_NATIVE_DOCUMENT_PROXY, owned by
 * CUIPlugin and linked to the COMOS_METAPROXY_UID meta class. Its parent is the
 * ComosDocumentProxyMetaClass given to the constructor. Unlike the external-document proxy, it
 * declares neither meta properties nor meta proxy properties.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosNativeDocumentMetaProxy : ComosSystemDesignMetaProxy
    {
        const string NAME = "COMOSNATIVEDOCUMENTPROXY";
        const string NAMESPACE = "Comos.Interface";
        const string DESCRIPTION = "Comos Native Document Proxy";


        public static Guid UID = GuidUtility.COMOS_NATIVE_DOCUMENT_PROXY;

        ComosDocumentProxyMetaClass m_parent;
        public ComosNativeDocumentMetaProxy(CYVIVEXEnvironment environment, ComosDocumentProxyMetaClass parent)
        {
            InitUidAndEnvironment(UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(CUIPlugin.ID);
            SetMetaClassId(GuidUtility.COMOS_METAPROXY_UID);

            List<Guid> metaProperties = new List<Guid>();
            DefineMetaProperties(metaProperties);

            // The parent is stored after DefineMetaProperties, so Inheritance is null during that
            // call.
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
                return MetaClassTypes.Class | MetaClassTypes.SystemDesign | MetaClassTypes.AbstractClass | MetaClassTypes.Root_ObjectMetaLink;
            }
            set
            {
            }
        }
    }
}
