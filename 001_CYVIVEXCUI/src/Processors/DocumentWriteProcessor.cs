/*
 * Sends document content to COMOS, one proxy at a time, and turns each reply into a success or
 * failure entry for that proxy. Execute sends every document proxy that has content through
 * WriteDocumentToComos. TryUpdateProxy then reads the returned UID and sets the proxy's statuses
 * from it. FetchUpdatedInformationFromComos reads the stored document back so that its name,
 * label, description and type land on the proxy as import values. The status in each result entry
 * is the proxy's own export status after this update.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Processors
{
    /// <summary>
    /// Processor implementation for writing documents to COMOS
    /// </summary>
    public class DocumentWriteProcessor : BulkProcessor
    {
        /// <summary>
        /// Resolved through Environment on every read, so Environment must be set first or this
        /// property fails.
        /// </summary>
        public ProxyManager ProxyManager
        {
            get { return this.Environment.GetProxyManager(); }
        }

        /// <summary>
        /// gets or sets the environment instance
        /// </summary>
        public CYVIVEXEnvironment Environment { get; set; }

        /// <summary>
        /// The base receives no interface information, so this processor does not depend on any of
        /// its processing flags.
        /// </summary>
        public DocumentWriteProcessor(RestAPIHandler handler, 
            string databaseID, 
            string project, 
            string overlay,
            List<ComosProxy> proxies,
            CYVIVEXEnvironment environment)
            : base(handler, databaseID, project, overlay, proxies, null)
        {
            this.Environment = environment;
        }

        /// <summary>
        /// executes the process to write new documents to the comos object.
        /// </summary>
        /// <returns></returns>
        public override List<ProxyUpdateInformationBase> Execute()
        {
            var responses = new List<DocumentWriteResponse>();
            var result = new List<ProxyUpdateInformationBase>();

            CYVIVEXKernel.LogDebugOutput(System.Reflection.MethodBase.GetCurrentMethod(), CUILogCodes.DBG_DOCUMENTWRITE, "Write document to COMOS");

            // Every proxy here is cast to ComosDocumentProxy, so a proxy of any other type throws
            // InvalidCastException and ends the whole run.
            foreach (KeyValuePair<string, ComosProxy> pair in this.Proxies)
            {
                //only continue if the proxy has content
                if (((ComosDocumentProxy)pair.Value).HasContent())
                {
                    DocumentWriteResponse response = null;
                    string filename = null;

                    // Arguments are evaluated left to right, so GetContentAsStream fills filename
                    // before filename is passed as the next argument.
                    response = this.APIHandler.WriteDocumentToComos(this.DatabaseID, this.Project, this.Overlay, 
                        pair.Value.GetComosOwner(ComosProxy.ImportDirection.Export),
                        ((ComosDocumentProxy)pair.Value).GetContentAsStream(out filename),
                        filename,
                        pair.Value.UID.ToString());

                    // A null response counts as a framework error; a response is passed on to
                    // TryUpdateProxy, which decides success from its UID.
                    if (response != null)
                    {
                        responses.Add(response);

                        //susccessfull?
                        if (this.TryUpdateProxy(response, pair.Value))
                        {
                            // Status is copied from the proxy after TryUpdateProxy has run, so it
                            // reads NotExported here and FrameworkError in the branch below.
                            result.Add(new ProxyExportInformation(pair.Value)
                            {
                                Successfull = true,
                                Status = pair.Value.ExportStatus
                            });
                        }
                        else
                        {
                            result.Add(new ProxyExportInformation(pair.Value)
                            {
                                Successfull = false,
                                Status = pair.Value.ExportStatus
                            });
                        }
                                            
                    }
                    else
                    {
                        //mark the proxy 
                        ((ComosDocumentProxy)pair.Value).ExportStatus = ProxyExportStatus.FrameworkError;

                        result.Add(new ProxyExportInformation(pair.Value)
                        {
                            Successfull = false,
                            Status = pair.Value.ExportStatus
                        });
                    }
                }
            }

            // Holds one entry per proxy with content; proxies without content are left out and
            // keep their statuses.
            return result;
        }

        /// <summary>
        /// Returns true only when COMOS sent back a UID; response must not be null, since its UID
        /// is read directly.
        /// </summary>
        public bool TryUpdateProxy(DocumentWriteResponse response, ComosProxy proxy)
        {
            //indicates that the determined properties are different or that the operation to add the content
            //worked fine.
            if(response.UID != null)
            {
                // The UID is stored in standard form, which lets FetchUpdatedInformationFromComos
                // match it against the standardized UIDs of the read result.
                proxy.ComosUID = ComosNames.StandardizeComosUID(response.UID);
                proxy.ImportStatus = ProxyImportStatus.Modified;
                // Resetting the export status to NotExported marks the write as done; the import
                // status Modified records that COMOS now holds a changed object.
                proxy.ExportStatus = ProxyExportStatus.NotExported;

                //update from the import workspace the information about the name, label and description?
                this.FetchUpdatedInformationFromComos(new List<string>() { response.UID }, proxy as ComosDocumentProxy);

                return true;
            }

            // A reply without a UID leaves ComosUID and ImportStatus as they were and only marks
            // the export as failed.
            proxy.ExportStatus = ProxyExportStatus.FrameworkError;
         
            return false;
        }

        /// <summary>
        /// Does nothing when the proxy is not a document proxy, since the caller passes it through
        /// an "as" cast.
        /// </summary>
        private void FetchUpdatedInformationFromComos(List<string> uids, ComosDocumentProxy proxy)
        {
            if (proxy != null)
            {
                // Reads the given UIDs with an empty second list; a null result leaves the proxy
                // unchanged.
                var deviceResponses = this.APIHandler.BulkReadDocuments(this.DatabaseID, this.Project, this.Overlay,
                    uids.ToArray(), new string[0]);

                if (deviceResponses != null)
                {
                    foreach (BulkDocumentResponse device in deviceResponses)
                    {
                        // Both sides are standardized, so a UID returned in another format still
                        // matches; devices that don't match are skipped.
                        if (ComosNames.StandardizeComosUID(device.UID) ==
                            ComosNames.StandardizeComosUID(proxy.ComosUID))
                        {

                            // Values are set in the import direction with the current time, so
                            // they read as freshly imported from COMOS, not as pending export
                            // values.
                            proxy.SetComosName(ComosProxy.ImportDirection.Import, 
                                device.Name, DateTime.Now);

                            proxy.SetComosLabel(ComosProxy.ImportDirection.Import, 
                                device.Label, DateTime.Now);

                            proxy.SetComosDescription(ComosProxy.ImportDirection.Import, 
                                device.Description, DateTime.Now);

                            var extProxy = proxy as ComosExternalDocumentProxy;
                            if (extProxy != null)
                            {
                                // Only external document proxies carry a file ending, which is
                                // taken from the extension COMOS reports.
                                extProxy.FileEnding = device.DocumentExtension;
                            }

                            BulkDocumentReadProcessor.ImportDocumentType(proxy, device.DocumentType);
                        }
                    }
                }

            }
        }
    }
}
