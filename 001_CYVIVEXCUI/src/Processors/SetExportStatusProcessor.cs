using System.Collections.Generic;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.Processors
{
    /// <summary>
    /// The implementation to set the export status for a given bulk of proxy objects
    /// </summary>
    public class SetExportStatusProcessor : BulkProcessor
    {
        /// <summary>
        /// The one status that is applied to every proxy in the bulk.
        /// </summary>
        protected ProxyExportStatus Status { get; private set; }

        public SetExportStatusProcessor(RestAPIHandler handler, 
            string databaseID, 
            string project, 
            string overlay, 
            List<ComosProxy> proxies, 
            ProxyExportStatus status)
            : base(handler, databaseID, project, overlay, proxies, null)
        {
            this.Status = status;
        }
        /// <summary>
        /// No remote call is made; every proxy is updated locally and always reported as
        /// successful.
        /// </summary>
        public override List<ProxyUpdateInformationBase> Execute()
        {
            var result = new List<ProxyUpdateInformationBase>();

            //set the proxy export status to the desired one
            foreach (var proxy in this.Proxies.Values)
            {
                proxy.ExportStatus = this.Status;
                var item = new ProxyExportInformation(proxy)
                {
                    Status = this.Status,
                    Successfull = true
                };

                result.Add(item);
            }

            return result;
        }
    }
}
