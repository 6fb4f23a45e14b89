/*
 * Creates COMOS objects for proxies and reports the result per proxy. Execute runs creation
 * rounds. A round creates every proxy whose owner is known for export, and proxies without an
 * owner wait for the next round, which runs only if the current round stored at least one new UID.
 * Creation sends owner, optional CDevice, name, label and description to the API and copies the
 * created values back onto the proxy. Proxies that got no result entry are marked as needing no
 * action.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Processors
{
    public class CreateProcessor : BulkProcessor
    {
        public CreateProcessor(RestAPIHandler handler, string databaseID, string project, string overlay,
            List<ComosProxy> proxies) : base(handler, databaseID, project, overlay,
            proxies, null)
        {
        }

        /// <summary>
        /// With no connection nothing is created and an empty list comes back.
        /// </summary>
        public override List<ProxyUpdateInformationBase> Execute()
        {
            List<ProxyUpdateInformationBase> result = new List<ProxyUpdateInformationBase>();

            if (APIHandler.Connected)
            {
                CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_CREATEINSTANCE, "Create triggered", null);
                RecursiveProcessProxies(Proxies.Values.ToList(), ref result);

                // Proxies are matched against results with Equals on ProxyInstance. Each unmatched
                // one is marked SuccessNoActionNeeded and listed with Successfull set to false.
                foreach (ComosProxy proxy in Proxies.Values)
                {
                    bool hasResult = false;

                    foreach (ProxyUpdateInformationBase res in result)
                    {
                        if (res.ProxyInstance != null && res.ProxyInstance.Equals(proxy))
                        {
                            hasResult = true;
                            break;
                        }
                    }

                    if (!hasResult)
                    {
                        proxy.ExportStatus = ProxyExportStatus.SuccessNoActionNeeded;
                        result.Add(new ProxyExportInformation(proxy) { Successfull = false, Status = ProxyExportStatus.SuccessNoActionNeeded });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Every round re-reads the owner of each waiting proxy. A counted change always comes from
        /// a proxy outside nextRound, so nextRound shrinks each time the recursion continues. With
        /// five proxies where two have owners and one is created, the next round gets the three
        /// without owners, and a round that creates nothing ends the recursion.
        /// </summary>
        private void RecursiveProcessProxies(List<ComosProxy> proxies, ref List<ProxyUpdateInformationBase> result)
        {
            int changes = 0;
            List<ComosProxy> nextRound = new List<ComosProxy>();

            if(proxies != null && result != null)
            {
                foreach (ComosProxy proxy in proxies)
                {
                    if (!string.IsNullOrEmpty(proxy.GetComosOwner(ComosProxy.ImportDirection.Export)))
                    {
                        if (SingleProxyProcessing(proxy, ref result))
                        {
                            ++changes;
                        }
                    }
                    else
                    {
                        nextRound.Add(proxy);
                    }
                }

                if (changes > 0 && nextRound.Count > 0)
                {
                    RecursiveProcessProxies(nextRound, ref result);
                }
            }
        }

        /// <summary>
        /// Returns whether a UID was stored, which is what the round logic counts as a change;
        /// overrides fill a different creation info.
        /// </summary>
        public virtual bool SingleProxyProcessing(ComosProxy proxy, ref List<ProxyUpdateInformationBase> result)
        {
            return CreationSingleProxy(proxy, new CreationInfo(), ref result);
        }

        /// <summary>
        /// Creation needs both an owner and a name, and the proxy takes its UID, name, label and
        /// description from the created object only when no error came back.
        /// </summary>
        protected bool CreationSingleProxy(ComosProxy proxy, CreationInfo creationInfo, ref List<ProxyUpdateInformationBase> result)
        {
            bool uidStored = false;

            // Only the owner UID is standardized; the CDevice UID is sent as read from the proxy.
            creationInfo.Owner = !string.IsNullOrEmpty(proxy.GetComosOwner(ComosProxy.ImportDirection.Export)) ?
                new OwnerInfo() { UID = ComosNames.StandardizeComosUID(proxy.GetComosOwner(ComosProxy.ImportDirection.Export)) } : null;
            creationInfo.CDevice = !string.IsNullOrEmpty(proxy.GetComosCDevice(ComosProxy.ImportDirection.Export)) ?
                new CDeviceInfo() { UID = proxy.GetComosCDevice(ComosProxy.ImportDirection.Export) } : null;

            creationInfo.Name = proxy.GetComosName(ComosProxy.ImportDirection.Export);
            creationInfo.Label = proxy.GetComosLabel(ComosProxy.ImportDirection.Export);
            creationInfo.Description = proxy.GetComosDescription(ComosProxy.ImportDirection.Export);

            if (creationInfo.Owner != null && !string.IsNullOrEmpty(creationInfo.Name))
            {
                string creationResponse;
                string error;

                var created = APIHandler.Create(DatabaseID, Project, Overlay, creationInfo, out creationResponse, out error);

                // Name, label and description are copied from the created object even when storing
                // the UID fails; only a stored UID sets the export status and counts as success.
                if (created != null && error == null)
                {
                    uidStored = proxy.TrySetImportValue(ComosNames.UID, ComosNames.StandardizeComosUID(created.UID), System.DateTime.Now);
                    proxy.SetComosName(ComosProxy.ImportDirection.Import, created.Name, System.DateTime.Now);
                    proxy.SetComosLabel(ComosProxy.ImportDirection.Import, created.Label, System.DateTime.Now);
                    proxy.SetComosDescription(ComosProxy.ImportDirection.Import, created.Description, System.DateTime.Now);

                    if (uidStored)
                    {
                        proxy.ExportStatus = ProxyExportStatus.SuccessSavedToComos;

                        // A result entry is added only when creationResponse is non-null.
                        if (creationResponse != null)
                        {
                            result.Add(new ProxyExportInformation(proxy) { Successfull = true, Status = ProxyExportStatus.SuccessSavedToComos });
                        }
                    }
                }
            }

            return uidStored;
        }
    }
}
