using System;
using System.Collections.Generic;
using System.Reflection;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Processors
{
    /// <summary>
    /// Processor implementation for deleting comos devices
    /// </summary>
    public class DeleteProcessor : BulkProcessor
    {
        public DeleteProcessor(RestAPIHandler handler, 
            string databaseID, 
            string project, 
            string overlay, 
            List<ComosProxy> proxies, 
            InterfaceInformation interfaceInformation) :
            base(handler, databaseID, project, overlay, proxies, interfaceInformation)
        {
        }

        /// <summary>
        /// executes the process to delete the desired comos device from COMOS.
        /// </summary>
        /// <returns></returns>
        public override List<ProxyUpdateInformationBase> Execute()
        {
            var result = new List<ProxyUpdateInformationBase>();

            string deletionResponse = null;

            // When the handler is not connected nothing is deleted and an empty list is returned.
            if (this.APIHandler.Connected)
            {
                CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_DELETEINSTANCE, "Delete triggered");

                foreach (var proxy in this.Proxies.Values)
                {
                    // Only proxies ready for export and flagged for deletion are deleted
                    // remotely.
                    if (proxy.ExportStatus.Equals(ProxyExportStatus.ReadyForExport) && proxy.ExportDeleted)
                    {
                        string error = null;

                        // Falls back to the proxy ID when no COMOS UID is known; with neither, the
                        // proxy is skipped.
                        var uid = (!String.IsNullOrEmpty(proxy.ComosUID)) ? ComosNames.StandardizeComosUID(proxy.ComosUID) : proxy.ID;

                        if (!String.IsNullOrEmpty(uid))
                        {
                            if (this.APIHandler.Delete(this.DatabaseID, this.Project, this.Overlay, uid,
                                    out deletionResponse, out error))
                            {
                                // After a successful delete the proxy is reset to not exported and
                                // marked as deleted.
                                proxy.ExportStatus = ProxyExportStatus.NotExported;
                                proxy.MarkExportDeleted();
                                //return that the deletion was successfull

                                result.Add(new ProxyExportInformation(proxy)
                                {
                                    Status = ProxyExportStatus.Processed,
                                    Successfull = true
                                });
                            }
                        }

                        // An error only comes back from a Delete call; when present the proxy is
                        // marked as a framework error, even if the call returned true and a
                        // success entry was already added.
                        if (error != null)
                        {
                            //if not null an error happend during the process -> mark it
                            proxy.ExportStatus = ProxyExportStatus.FrameworkError;

                            result.Add(new ProxyExportInformation(proxy)
                            {
                                Status = ProxyExportStatus.Processed,
                                Successfull = false
                            });
                        }
                    }
                }
            }

            return result;
        }
    }
}
