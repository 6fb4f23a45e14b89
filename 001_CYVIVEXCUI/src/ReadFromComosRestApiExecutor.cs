/*
 * Runs a bulk read through the REST API for proxies whose import status is ReadSucceeded. Each
 * group of proxies is sorted into devices, native documents, external documents and reference
 * documents. One or more processors are then created for each non-empty kind. Per-language
 * processors follow when valid multi-language information is given.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.CUI.Processors;
using CYVIVEX.Interface;
using CYVIVEX.Interface.Scanner;
using CYVIVEX.Service;
using CYVIVEX.Data;
using CYVIVEX.ServiceTask;

namespace CYVIVEX.CUI
{
    public class ReadFromComosRestApiExecutor : BaseBulkCUIExecutor
    {
        public ReadFromComosRestApiExecutor(InterfaceExecution execution)
            : base(execution)
        {

        }

        /// <summary>
        /// The scanner selects proxies by the ReadSucceeded import status.
        /// </summary>
        protected override IProxyScanner GetProxyScannerInstance(MetaProxy metaProxy)
        {
            return new ProxyByImportStatusScanner(metaProxy, ProxyImportStatus.ReadSucceeded);
        }

        /// <summary>
        /// Uses only the import-side properties of the meta proxy. A null meta proxy yields an
        /// empty list.
        /// </summary>
        protected override List<MetaProxyProperty> GetMetaProxyProperties(MetaProxy metaProxy)
        {
            List<MetaProxyProperty> properties = new List<MetaProxyProperty>();
            if (metaProxy != null)
            {
                properties.AddRange(metaProxy.ImportMetaProxyProperties());
            }
            return properties;
        }

        /// <summary>
        /// Processors are added in a fixed order: native document read and revision, bulk document
        /// read for all non-reference documents, reference documents, devices, then languages.
        /// Example: two native documents and one device give NativeDocumentRead, DocumentRevision,
        /// BulkDocumentRead and BulkRead.
        /// </summary>
        protected override BulkProcessor[] CreateBulkProcessorInstancesForGroupedContent(RestAPIHandler handler, string databaseID, string project, string overlay, List<ComosProxy> proxies, InterfaceInformation interfaceInformation, MultiLangInterfaceInformation multiLangInterfaceInformation)
        {
            List<BulkProcessor> processors = new List<BulkProcessor>();
            
            List<ComosProxy> deviceProxies;
            List<ComosDocumentProxy> nativeDocProxies;
            List<ComosExternalDocumentProxy> externalDocProxies;
            List<ComosProxy> allDocProxies;
            List<ComosProxy> referenceDocProxies;
            AnalyzeProxies(proxies, out deviceProxies, out nativeDocProxies, out externalDocProxies, out allDocProxies, out referenceDocProxies);

            if (nativeDocProxies.Count > 0)
            {
                processors.Add(new NativeDocumentReadProcessor(handler, databaseID, project, overlay, nativeDocProxies, interfaceInformation, Environment));
                processors.Add(new DocumentRevisionProcessor(handler, databaseID, project, overlay, nativeDocProxies, interfaceInformation));
            }
            // allDocProxies holds both native and external documents, so native documents also go
            // to the bulk document reader.
            if (allDocProxies.Count > 0)
            {
                processors.Add(new BulkDocumentReadProcessor(handler, databaseID, project, overlay, allDocProxies, interfaceInformation));
            }
            if (referenceDocProxies.Count > 0)
            {
                processors.Add(new ReferenceDocumentReadProcessor(handler, databaseID, project, overlay, referenceDocProxies, interfaceInformation));
            }
            if (deviceProxies.Count > 0)
            {
                processors.Add(new BulkReadProcessor(handler, databaseID, project, overlay, deviceProxies, interfaceInformation));
            }

            // Language processors are added only for valid multi-language information. For each
            // project language, one processor covers documents and devices, and a revision
            // processor is added when native documents exist. Reference documents are not
            // included.
            if (multiLangInterfaceInformation != null)
            {
                if (multiLangInterfaceInformation.IsValid())
                {
                    List<ComosProxy> proxiesToProcess = new List<ComosProxy>();
                    proxiesToProcess.AddRange(allDocProxies);
                    proxiesToProcess.AddRange(deviceProxies);
                    if (proxiesToProcess.Count > 0)
                    {
                        // Uses the project's cached language list. When no language is linked, no
                        // language processors are added.
                        foreach(ComosProject.ComosLanguageInfo lang in ServiceLogin.Project.GetLanguageInfo())
                        {
                            processors.Add(new BulkLanguageDataReadProcessor(handler, databaseID, project, overlay, proxiesToProcess, multiLangInterfaceInformation, lang.LCID, lang.Language.OrderID));
                            if (nativeDocProxies.Count > 0)
                            {
                                processors.Add(new DocumentRevisionLanguageProcessor(handler, databaseID, project, overlay, nativeDocProxies, multiLangInterfaceInformation, lang.LCID, lang.Language.OrderID));
                            }

                        }
                    }
                } 
            }
            return processors.ToArray();
        }

        /// <summary>
        /// Each proxy goes to exactly one of the device, reference, native or external lists, and
        /// every non-reference document is also added to allDocProxies. A null input yields five
        /// empty lists.
        /// </summary>
        private void AnalyzeProxies(List<ComosProxy> proxies, out List<ComosProxy> deviceProxies, out List<ComosDocumentProxy> nativeDocProxies, out List<ComosExternalDocumentProxy> externalDocProxies, out List<ComosProxy> allDocProxies, out List<ComosProxy> referenceDocProxies)
        {
            deviceProxies = new List<ComosProxy>();
            nativeDocProxies = new List<ComosDocumentProxy>();
            externalDocProxies = new List<ComosExternalDocumentProxy>();
            allDocProxies = new List<ComosProxy>();
            referenceDocProxies = new List<ComosProxy>();
            if (proxies != null)
            {
                foreach(ComosProxy proxy in proxies)
                {
                    ComosDocumentProxy docProxy = proxy as ComosDocumentProxy;
                    if (docProxy != null)
                    {
                        // Reference documents are kept out of allDocProxies and out of the native
                        // and external lists.
                        if (docProxy is ComosReferenceDocumentProxy)
                        {
                            referenceDocProxies.Add(docProxy);
                        }
                        else
                        {
                            allDocProxies.Add(docProxy);
                            if (docProxy is ComosExternalDocumentProxy)
                            {
                                externalDocProxies.Add(docProxy as ComosExternalDocumentProxy);
                            }
                            else
                            {
                                nativeDocProxies.Add(docProxy);
                            }
                        }
                    }
                    else
                    {
                        deviceProxies.Add(proxy);
                    }
                }
            }
        }

        protected override BulkProcessor[] CreateBulkProcessorInstances(RestAPIHandler handler, string databaseID, string project, string overlay, List<ComosProxy> proxies)
        {
            return null;
        }

        protected override InterfaceUpdateModes InterfaceUpdateMode
        {
            get
            {
                return InterfaceUpdateModes.ManualAllPickableNecessary;
            }
        }

        /// <summary>
        /// Requires the base status check to pass and the import status to be ReadSucceeded.
        /// </summary>
        protected override bool ProxyHasCorrectStatus(Proxy proxy)
        {
            return base.ProxyHasCorrectStatus(proxy) && proxy.ImportStatus == ProxyImportStatus.ReadSucceeded;
        }
    }
}
