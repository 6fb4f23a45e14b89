/*
 * Prepares reference document proxies for a bulk write and supplies the COMOS values they are
 * compared against. ConvertToProxyUpdateInfo leaves out proxies that lack an owner or a target
 * document UID and marks them as framework errors. It builds an update entry for each remaining
 * proxy, keyed by UID. FetchCorrespondingComosValue reads the current reference documents.
 * ProcessDeviceResponse copies their name, label and description into the entries as compare
 * values, but only for the fields the interface information enables.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.Processors
{
    public class ReferenceDocumentWriteProcessor : BulkWriteProcessor
    {
        public ReferenceDocumentWriteProcessor(RestAPIHandler handler, string databaseID, string project, string overlay, List<ComosProxy> proxies, InterfaceInformation interfaceInformation)
            : base(handler, databaseID, project, overlay, proxies, interfaceInformation)
        {
        }

        public override Dictionary<string, ProxyUpdateInfo> ConvertToProxyUpdateInfo(ICollection<ComosProxy> comosproxies)
        {
            var result = new Dictionary<string, ProxyUpdateInfo>();

            foreach (var proxy in comosproxies)
            {
                // The cast requires every proxy to be a reference document proxy. The original
                // document is taken in the export direction, matching the owner check below.
                var orgdocproxy = ((ComosReferenceDocumentProxy)proxy).GetOrgDocument(ComosProxy.ImportDirection.Export);
                
                //skip if the proxy has no reference to another object !!!
                if(String.IsNullOrEmpty(proxy.GetComosOwner(ComosProxy.ImportDirection.Export)) || String.IsNullOrEmpty(orgdocproxy.ComosUID))
                {
                    // Only the status changes; the skipped proxy gets no entry and takes no part
                    // in the rest of the write.
                    proxy.ExportStatus = ProxyExportStatus.FrameworkError;
                    continue;
                }

                var info = new ProxyUpdateInfo()
                {
                    Proxy = proxy
                };

                ProcessingUpdateGeneralInformation(proxy, ref info);

                // Dictionary.Add throws on a duplicate UID, so two proxies giving the same GetUID
                // value stop the conversion.
                result.Add(info.GetUID(), info);
            }

            return result;
        }

        /// <summary>
        /// The nested names are ignored, because a reference document read takes UIDs only.
        /// </summary>
        protected override BulkDeviceResponse[] FetchCorrespondingComosValue(List<string> uids, List<string> nestedNames)
        {
            return this.APIHandler.BulkReadReferenceDocuments(this.DatabaseID, this.Project, this.Overlay,
                uids.ToArray());
        }

        protected override void ProcessDeviceResponse(Dictionary<string, ProxyUpdateInfo> infos, BulkDeviceResponse[] bulkDeviceResponses)
        {
            if (bulkDeviceResponses != null)
            {
                // The explicit foreach cast expects every response to be a reference document
                // response and throws on any other type.
                foreach (BulkReferenceDocumentResponse device in bulkDeviceResponses)
                {
                    ProxyUpdateInfo info;

                    // Entries are found by standardized UID, so a device matches only if GetUID
                    // produced that same form; unmatched devices are ignored.
                    if (infos.TryGetValue(ComosNames.StandardizeComosUID(device.UID), out info))
                    {
                        if (this.InterfaceInformation.ProcessName)
                        {
                            info.Name.CompareValue = device.Name;
                        }

                        if (this.InterfaceInformation.ProcessLabel)
                        {
                            info.Label.CompareValue = device.Label;
                        }

                        if (this.InterfaceInformation.ProcessDescription)
                        {
                            // Unlike name and label, the description compare value is derived from
                            // both the entry and the device, not copied straight from the device.
                            info.Description.CompareValue = TryGetComosDescriptionToCompareValue(info, device);
                        }
                    }
                }
            }
        }
    }
}
