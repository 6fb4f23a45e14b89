/*
 * Reads document-related data from COMOS for each document proxy and turns it into child proxies
 * in the local environment. For every ComosDocumentProxy, Execute first reads doc objects when
 * SyncDocObjs is set, then always reads revisions. Each read sits in its own try/catch, so a
 * failure is logged and the loop goes on. Doc object and revision proxies are found or prepared
 * through the environment's ProxyManager and keyed by the standardized COMOS UID. The document
 * proxy's own status is saved after each successful read. The result entries from all documents
 * are collected into one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Injection;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Processors
{
    public class NativeDocumentReadProcessor : BulkProcessor
    {
        /// <summary>
        /// Must be set before ProxyManager is used, because every read of ProxyManager asks this
        /// environment for it again.
        /// </summary>
        public CYVIVEXEnvironment Environment 
        { 
            get; 
            set; 
        }

        public ProxyManager ProxyManager
        {
            get 
            { 
                return Environment.GetProxyManager(); 
            }
        }


        private object m_threadLock = new object();
        /// <summary>
        /// Minimum number of elements a revision needs in order to be kept.
        /// </summary>
        private const int NBR_OF_REVISION_ITEMS = 3;

        /// <summary>
        /// The document proxies are handed to the base class as a ComosProxy list; Execute casts
        /// them back.
        /// </summary>
        public NativeDocumentReadProcessor(RestAPIHandler handler, string databaseID, string project, 
            string overlay, List<ComosDocumentProxy> proxies, InterfaceInformation interfaceInformation, CYVIVEXEnvironment environment)
            : base(handler, databaseID, project, overlay, proxies.ToList<ComosProxy>(), interfaceInformation)
        {
            Environment = environment;
        }

        public override List<ProxyUpdateInformationBase> Execute()
        {
            List<ProxyUpdateInformationBase> listResult = new List<ProxyUpdateInformationBase>();

            CYVIVEXKernel.LogDebugOutput(MethodInfo.GetCurrentMethod(), CUILogCodes.DBG_DOCUMENTREAD, "Read native document from COMOS", null);

            foreach (var p in Proxies)
            {
                // Entries that are not ComosDocumentProxy instances are skipped without a result
                // entry.
                var documentProxy = p.Value as ComosDocumentProxy;

                if (documentProxy != null)
                {
                    if (documentProxy.SyncDocObjs)
                    {
                        try
                        {
                            CYVIVEXKernel.LogDebugOutput(MethodInfo.GetCurrentMethod(), CUILogCodes.DBG_DOCOBJSREAD, "Read document objs from COMOS", null);
                            // Results are added only after ProcessDocObjResponse returns. If it
                            // throws, none of its entries are added, and the revision read still
                            // runs.
                            listResult.AddRange(ProcessDocObjResponse(documentProxy));
                        }
                        catch (Exception ex)
                        {
                            CYVIVEXKernel.LogException(CUILogCodes.EXC_READ_DOCOBJCS, this, ex);
                        }
                    }

                    try
                    {
                        CYVIVEXKernel.LogDebugOutput(MethodInfo.GetCurrentMethod(), CUILogCodes.DBG_REVISIONS_READ, "Read document objs from COMOS", null);
                        listResult.AddRange(ProcessRevisionResponse(documentProxy));
                    }
                    catch (Exception ex)
                    {
                        CYVIVEXKernel.LogException(CUILogCodes.EXC_READ_REVISIONS, this, ex);
                    }
                }
            }

            return listResult;
        }

        /// <summary>
        /// Makes one REST call per document. Each doc object that cannot get a proxy is logged and
        /// left out of the result. The document is set to New and saved whenever a DocObjs list
        /// comes back, even an empty one, and is left unchanged if the list is null.
        /// </summary>
        private List<ProxyUpdateInformation> ProcessDocObjResponse(ComosDocumentProxy proxy)
        {
            if (proxy == null)
            {
                throw new ArgumentNullException("proxy");
            }

            List<ProxyUpdateInformation> listResult = new List<ProxyUpdateInformation>();

            DocObjsResponse response = APIHandler.ReadDocObjs(DatabaseID, Project, Overlay, proxy.ComosUID);

            if (response != null && response.DocObjs != null)
            {
                foreach (DocObj docObj in response.DocObjs)
                {
                    ComosDocObjProxy docObjProxy;
                    if (TryFindOrCreateDocObjProxy(docObj, proxy, out docObjProxy))
                    {
                        listResult.Add(new ProxyUpdateInformation(docObjProxy) { Successfull = true, Status = ProxyImportStatus.New });
                    }
                    else
                    {
                        CYVIVEXKernel.LogError(CUILogCodes.ERR_DOCOBJ_PROXY_CREATION, this, MethodInfo.GetCurrentMethod(), "Error: failed on create docobj proxy for DocObj: " + docObj.UID);
                    }
                }

                proxy.ImportStatus = ProxyImportStatus.New;
                proxy.Save();
            }

            return listResult;
        }

        /// <summary>
        /// Returns an empty list when there are no revisions. Otherwise the list has an entry for
        /// each created revision proxy and, last, one for the document. For example, three
        /// revisions with 3, 2 and null elements keep one valid revision; with no Error this counts
        /// as success.
        /// </summary>
        public List<ProxyUpdateInformationBase> ProcessRevisionResponse(ComosDocumentProxy documentProxy)
        {
            if (documentProxy == null)
            {
                throw new ArgumentNullException("documentProxy");
            }

            List<ProxyUpdateInformationBase> resultList = new List<ProxyUpdateInformationBase>();
            DocumentRevisionResponse response = APIHandler.ReadDocumentRevisions(DatabaseID, Project, Overlay, documentProxy.ComosUID);

            if (response != null && response.Revisions != null && response.Revisions.Count() > 0)
            {
                var revisions = response.Revisions.ToList();
                var validRevisions = new List<RevisionResponse>();

                foreach (var rev in revisions) 
                { 
                    if (rev.Elements != null && rev.Elements.Count() >= NBR_OF_REVISION_ITEMS)
                    {
                        validRevisions.Add(rev); 
                    }
                }

                // The document counts as a success only when the response has no error and at
                // least one revision has enough elements.
                var success = (response.Error == null && validRevisions.Count > 0);
                if (success)
                {
                    // Create proxies for revisions
                    foreach (var revision in validRevisions)
                    {
                        ComosRevisionProxy revisionProxy;
                        // A revision whose proxy cannot be created is skipped and does not change
                        // the document's success.
                        if (TryCreateRevisionProxy(revision, documentProxy, out revisionProxy))
                        {
                            resultList.Add(new ProxyUpdateInformation(revisionProxy) { Successfull = true, Status = revisionProxy.ImportStatus });
                        }
                    }

                    documentProxy.ImportStatus = ProxyImportStatus.Success;
                    documentProxy.Save();
                }
                else
                {
                    documentProxy.ImportStatus = ProxyImportStatus.Error;
                    documentProxy.Save();
                }

                // Document
                resultList.Add(new ProxyUpdateInformation(documentProxy) { Successfull = success, Status = documentProxy.ImportStatus });
            }

            return resultList;
        }
        #region Create Proxies

        /// <summary>
        /// The standardized revision UID is both the lookup key and the stored ComosUID. The
        /// creation timestamp comes from the revision's last element.
        /// </summary>
        private bool TryCreateRevisionProxy(RevisionResponse revision, ComosDocumentProxy documentProxy, out ComosRevisionProxy proxy)
        {
            proxy = null;

            MetaProxy mpRevision = documentProxy.GetRevisionMetaProxy();

            if (mpRevision != null)
            {
                // Primary key
                var pks = new IExternalPrimaryKey[] { new ExternalPrimaryKey<string>(ComosNames.UID, ComosNames.StandardizeComosUID(revision.UID)) };

                // Get proxy
                proxy = ProxyManager.FindOrPrepareProxy(mpRevision, pks) as ComosRevisionProxy;
                proxy.ComosUID = ComosNames.StandardizeComosUID(revision.UID);
                proxy.SetComosOwner(ComosProxy.ImportDirection.Import, documentProxy.ComosUID);
                proxy.SetComosCTS(ComosProxy.ImportDirection.Import, revision.Elements.Last().Created, null);
                // New revision proxies are saved with New status; the result entry reports that
                // status.
                proxy.ImportStatus = ProxyImportStatus.New;
                proxy.Save();
            }

            return proxy != null;
        }

        /// <summary>
        /// Fills name, description, label from FullLabel, SystemType and owner from the COMOS data,
        /// and the reference fields only when those references are present. It returns false when
        /// the meta proxy is missing or the proxy found is not a ComosDocObjProxy.
        /// </summary>
        private bool TryFindOrCreateDocObjProxy(DocObj docObj, ComosDocumentProxy documentProxy, out ComosDocObjProxy docObjProxy)
        {
            docObjProxy = null;

            MetaProxy mpDocObj = documentProxy.GetDocObjMetaProxy();

            if (mpDocObj != null)
            {
                // Primary key
                var pks = new IExternalPrimaryKey[] { new ExternalPrimaryKey<string>(ComosNames.UID, ComosNames.StandardizeComosUID(docObj.UID)) };

                // Get proxy
                docObjProxy = ProxyManager.FindOrPrepareProxy(mpDocObj, pks) as ComosDocObjProxy;

                if (docObjProxy != null)
                {
                    docObjProxy.SetComosName(ComosProxy.ImportDirection.Import, docObj.Name);
                    docObjProxy.SetComosDescription(ComosProxy.ImportDirection.Import, docObj.Description);
                    docObjProxy.SetComosLabel(ComosProxy.ImportDirection.Import, docObj.FullLabel);
                    docObjProxy.TrySetValue<string>("SystemType", docObj.SystemType);
                    docObjProxy.SetComosOwner(ComosProxy.ImportDirection.Import, documentProxy.ComosUID);

                    if (docObj.Reference != null)
                    {
                        docObjProxy.TrySetImportValue<string>("LK_Reference", ComosNames.StandardizeComosUID(docObj.Reference.UID));
                    }

                    if (docObj.Reference2 != null)
                    {
                        docObjProxy.TrySetImportValue<string>("LK_Reference2", ComosNames.StandardizeComosUID(docObj.Reference2.UID));
                    }

                    docObjProxy.ImportStatus = ProxyImportStatus.New;
                }
            }

            return docObjProxy != null;
        }

        #endregion
    }
}
