/*
 * Adds a document-type meta proxy property to the document proxy. The base constructor passes its
 * empty list here, and this override appends the entry, then hands the list on to the base
 * implementation.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.SystemDefinitions
{
    public class ComosDocumentProxyMetaClass440 : ComosDocumentProxyMetaClass
    {
        public ComosDocumentProxyMetaClass440(CYVIVEXEnvironment environment, ComosProxyRootMetaClass parent) : base(environment, parent)
        {
        }
        protected override void DefineMetaProxyProperties(List<MetaProxyPropertyInfo> metaProxyProperties)
        {
            if (metaProxyProperties == null)
            {
                // A null list is replaced with a new one, so the entry is still added and passed
                // on.
                metaProxyProperties = new List<MetaProxyPropertyInfo>();
            }

            metaProxyProperties.Add(new MetaProxyPropertyInfo(this.Environment, GuidUtility.MPP_COMOS_DOCUMENT_TYPE, false, -1, ProxyUpdateModes.Local, CUIMetaProperties440.PROPERTY_UID_DOC_TYPE, "ComosDocumentType"));

            base.DefineMetaProxyProperties(metaProxyProperties);
        }
    }
}
