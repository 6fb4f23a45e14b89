/*
 * Creates reference documents in COMOS, reusing the round-based creation of CreateProcessor but
 * filling a reference document creation info for each proxy.
 */
using System.Collections.Generic;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Processors
{
    public class CreateReferenceDocumentProcessor : CreateProcessor
    {
        public CreateReferenceDocumentProcessor(RestAPIHandler handler, string databaseID, string project, string overlay,
            List<ComosProxy> proxies) : base(handler, databaseID, project, overlay,
            proxies)
        {
        }

        /// <summary>
        /// A proxy that is not a reference document, or whose original document has no COMOS UID
        /// yet, returns false and so counts as no change in its round. Otherwise the original
        /// document, the CObject and the reference document type are put into the info before the
        /// shared creation runs.
        /// </summary>
        public override bool SingleProxyProcessing(ComosProxy proxy, ref List<ProxyUpdateInformationBase> result)
        {
            ComosReferenceDocumentProxy refProxy = proxy as ComosReferenceDocumentProxy;

            if (refProxy != null)
            {
                ComosDocumentProxy origin = refProxy.GetOrgDocument(ComosProxy.ImportDirection.Export);

                if (origin != null && !string.IsNullOrEmpty(origin.ComosUID))
                {
                    BulkReferenceDocumentCreationInfo infos = new BulkReferenceDocumentCreationInfo();
                    infos.OrgDocument = new ObjectUID() { UID = origin.ComosUID };
                    infos.CObject = new ObjectUID() { UID = refProxy.GetComosCObject(ComosProxy.ImportDirection.Export) };
                    infos.DocumentType = new ObjectUID() { UID = refProxy.ReferenceDocumentType() };

                    return CreationSingleProxy(refProxy, infos, ref result);
                }
            }
            return false;
        }
    }
}
