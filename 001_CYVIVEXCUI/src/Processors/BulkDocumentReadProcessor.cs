/*
 * Reads documents from COMOS in bulk and copies document-specific data onto their proxies.
 * ReadDevices requests all proxies by their dictionary keys with the configured nested names.
 * SetGeneralInfos runs the base handling first, then sets the file extension on external documents
 * and links each document to a document type proxy built by ImportDocumentType.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.CUI.RestAPI;

using System.Linq;

namespace CYVIVEX.CUI.Processors
{
    public class BulkDocumentReadProcessor : BulkReadProcessor
    {
        public BulkDocumentReadProcessor(RestAPIHandler handler, string databaseID, string project, string overlay,
            List<ComosProxy> proxies, InterfaceInformation interfaceInformation) : base(handler, databaseID, project, overlay, proxies, interfaceInformation)
        {
        }

        /// <summary>
        /// The keys of Proxies are sent to the API as the identifiers of the documents to read.
        /// </summary>
        protected override BulkDeviceResponse[] ReadDevices()
        {
            return APIHandler.BulkReadDocuments(
                    DatabaseID, Project, Overlay,
                    Proxies.Keys.ToArray(),
                    InterfaceInformation.NestedNames);
        }

        protected override void SetGeneralInfos(ComosProxy proxy, BulkDeviceResponse device)
        {
            base.SetGeneralInfos(proxy, device);

            if (proxy != null)
            {
                var docProxy = proxy as ComosDocumentProxy;

                if (docProxy != null && device != null)
                {
                    var docDevice = device as BulkDocumentResponse;

                    if (docDevice != null)
                    {
                        // Only external documents get a file ending; other document proxies still
                        // get their document type below.
                        var externalDocProxy = docProxy as ComosExternalDocumentProxy;
                        if(externalDocProxy != null)
                        {
                            externalDocProxy.FileEnding = docDevice.DocumentExtension;
                        }

                        ImportDocumentType(docProxy, docDevice.DocumentType);
                    }
                }
            }
        }

        /// <summary>
        /// Finds or prepares the document type proxy keyed by the standardized COMOS UID, refreshes
        /// its name, description and label from the response, saves it only if it was not saved
        /// yet, and assigns it to the document. A null docType leaves the document untouched.
        /// </summary>
        public static void ImportDocumentType(ComosDocumentProxy docProxy, DocumentTypeResponse docType)
        {
            if (docType != null)
            {
                var metaDocType = ComosDocumentTypeProxy.SystemMetaClass(docProxy.Environment) as CYVIVEX.Interface.MetaProxy;

                if (metaDocType != null)
                {
                    CYVIVEX.Interface.IExternalPrimaryKey[] valueArray =
                       {
                            new CYVIVEX.Interface.ExternalPrimaryKey<string>(ComosNames.UID, ComosNames.StandardizeComosUID(docType.UID)),
                       };

                    // The standardized UID is the only key, so responses carrying the same type
                    // UID look up the same key.
                    ComosDocumentTypeProxy comosDocumentType = metaDocType.Environment.GetProxyManager().FindOrPrepareProxy(metaDocType, valueArray) as ComosDocumentTypeProxy;

                    if (comosDocumentType != null)
                    {
                        comosDocumentType.TrySetImportValue(ComosNames.Name, docType.Name);
                        comosDocumentType.TrySetImportValue(ComosNames.Description, docType.Description);
                        comosDocumentType.TrySetImportValue(ComosNames.Label, docType.FullLabel);

                        if (!comosDocumentType.IsSaved())
                        {
                            comosDocumentType.Save();
                        }

                        if (docProxy != null)
                        {
                            docProxy.DocumentType = comosDocumentType;
                        }
                    }
                }
            }
        }
    }
}
