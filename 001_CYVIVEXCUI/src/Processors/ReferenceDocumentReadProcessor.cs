using System.Collections.Generic;
using CYVIVEX.CUI.RestAPI;
using System.Linq;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.Processors
{
    /// <summary>
    /// Processor class for reading reference documents from COMOS.
    /// </summary>

    public class ReferenceDocumentReadProcessor : BulkReadProcessor
    {
        public ReferenceDocumentReadProcessor(
            RestAPIHandler handler,
            string databaseID,
            string project,
            string overlay,
            System.Collections.Generic.List<ComosProxy> proxies,
            InterfaceInformation interfaceInformation)
            : base(handler, databaseID, project, overlay, proxies, interfaceInformation)
        {
        }

        /// <summary>
        /// implements reading the reference documents from COMOS.
        /// </summary>
        /// <returns></returns>
        protected override BulkDeviceResponse[] ReadDevices()
        {
            // The keys of the proxy dictionary are passed as the UIDs to read, so only objects
            // already held as proxies are requested in one bulk call.
            return this.APIHandler.BulkReadReferenceDocuments(this.DatabaseID, this.Project, this.Overlay, this.Proxies.Keys.ToArray());
        }

        /// <summary>
        /// Implementation of setting the proxy/devive properties
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="device"></param>
        protected override void SetGeneralInfos(ComosProxy proxy, BulkDeviceResponse device)
        {
            // The base runs first so the shared properties are set before the reference-document
            // specific value is added.
            base.SetGeneralInfos(proxy, device);
            
            if(proxy != null)
            {
                var refdoc = proxy as ComosReferenceDocumentProxy;
                if(refdoc != null && device != null)
                {
                    var bulk = device as BulkReferenceDocumentResponse;

                    //set the proxy and device specific properties
                    if(bulk != null)
                    {

                        // The original document UID is standardized before storing, so it compares
                        // equal to UIDs standardized elsewhere; a null OrgDocument on the response
                        // would throw here.
                        refdoc.TrySetImportValue<string>("ComosOrgDocument", ComosNames.StandardizeComosUID(bulk.OrgDocument.UID));
                       
                    }
                }
            }
        }

        
    }
}
