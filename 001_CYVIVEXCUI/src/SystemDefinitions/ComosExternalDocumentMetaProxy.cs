/*
 * Defines the external-document meta proxy with the uid COMOS_EXTERNAL_DOCUMENT_PROXY, linked to
 * the COMOS_METAPROXY_UID meta class. Its parent is the ComosDocumentProxyMetaClass given to the
 * constructor. It declares no meta properties and one meta proxy property, the file ending, which
 * maps to CUIMetaProperties440.PROPERTY_UID_FILE_ENDING under the name ComosFileEnding.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosExternalDocumentMetaProxy : ComosSystemDesignMetaProxy
    {
        const string NAME = "COMOSEXTERNALDOCUMENTPROXY";
        const string NAMESPACE = "Comos.Interface";
        const string DESCRIPTION = "Comos External Document Proxy";

        public static Guid UID = GuidUtility.COMOS_EXTERNAL_DOCUMENT_PROXY;

        ComosDocumentProxyMetaClass m_parent;
        public ComosExternalDocumentMetaProxy(CYVIVEXEnvironment environment, ComosDocumentProxyMetaClass parent)
        {
            InitUidAndEnvironment(UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(CUIPlugin.ID);
            SetMetaClassId(GuidUtility.COMOS_METAPROXY_UID);

            List<Guid> metaProperties = new List<Guid>();
            DefineMetaProperties(metaProperties);

            // Unlike the sibling proxies, the parent is set before the meta proxy properties are
            // defined, so Inheritance already returns it during that call.
            this.m_parent = parent;

            List<MetaProxyPropertyInfo> metaProxyProperties = new List<MetaProxyPropertyInfo>();
            // Compared with the document-type entry in ComosDocumentProxyMetaClass440, this entry
            // passes true instead of false and ProxyUpdateModes.None instead of Local, while the
            // -1 argument is the same in both.
            metaProxyProperties.Add(new MetaProxyPropertyInfo(environment, GuidUtility.MPP_COMOS_FILE_ENDING, true, -1, ProxyUpdateModes.None, CUIMetaProperties440.PROPERTY_UID_FILE_ENDING, "ComosFileEnding"));
            DefineMetaProxyProperties(metaProxyProperties);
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
