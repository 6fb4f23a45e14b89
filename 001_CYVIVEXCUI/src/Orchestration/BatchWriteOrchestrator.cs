using System.Collections.Generic;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask.Orchestration;

namespace CYVIVEX.CUI.Orchestration
{
    /// <summary>
    /// Performs deta export for target objects.
    /// </summary>
    /// <seealso cref="CYVIVEX.CUI.Orchestration.Orchestrator" />
    public class BatchWriteOrchestrator : Orchestrator
    {
        /// <summary>
        /// Executes the interface depending on the specified parameter.
        /// </summary>
        /// <param name="oParameter">The parameter allowing for further specification of the execution.</param>
        /// <param name="environment">The environment.</param>
        /// <returns></returns>
        protected override InterfaceExecution ExecuteInterface(InterfaceParameter oParameter, CYVIVEXEnvironment environment)
        {
            if (environment != null && oParameter != null)
            {
                ServiceParameter serviceParameter = oParameter as ServiceParameter;
                if (serviceParameter != null && TryLoadInterfaceAdmin(serviceParameter.RestAPIInterfaceAdmin, environment, out InterfaceAdministration restAPIAdmin))
                {
                    // With no explicit proxies and no prior execution, proxies stays null.
                    if (!TryLoadProxies(serviceParameter.Proxies, environment, out List<Proxy> proxies))
                    {
                        if (this.PriorExecution != null)
                        {
                            proxies = CreateFollowUpProxyList(this.PriorExecution);
                        }
                    }

                    // A null proxy list still runs the export, which then is not restricted to a
                    // follow-up list.
                    return this.ExecuteBatchExport(restAPIAdmin, proxies);
                }
            }
            return null;
        }

        /// <summary>
        /// Executes the batch export - Setting all proxies to "in progress", then executing the export and finally apropriate post processing.
        /// </summary>
        /// <param name="restApiAdmin">The interface administration.</param>
        /// <param name="proxies">The proxies.</param>
        /// <returns></returns>
        internal ComosInterfaceExecution ExecuteBatchExport(InterfaceAdministration restApiAdmin, List<Proxy> proxies)
        {
            // Marks proxies in-process before exporting so their state reflects the pending write.
            SetExportStatus(proxies, ProxyExportStatus.InProcess);
            
            var execution = this.ExecuteExport(restApiAdmin, proxies);
                        
            // The control write runs only if the export produced results, and only for the proxies
            // those results name.
            if (execution != null && execution.Results.Count > 0)
            {
                this.ExecuteBulkWrite(restApiAdmin, CreateFollowUpProxyList(execution));
            }

            return execution;
        }

        /// <summary>
        /// Executes a bulk write of all prox objects.
        /// </summary>
        /// <param name="ifAdmin">The interface admin.</param>
        /// <param name="proxies">The proxies to write.</param>
        /// <returns></returns>
        protected ComosInterfaceExecution ExecuteBulkWrite(InterfaceAdministration ifAdmin, List<Proxy> proxies)
        {
            if (ifAdmin != null)
            {
                TaskExecutionInformation information = new TaskExecutionInformation()
                {
                    InterfaceAdministration = ifAdmin,
                    UpdateMode = InterfaceUpdateModes.ExportControl
                };

                if (proxies != null)
                {
                    // Unlike ExecuteExport, an empty list is still assembled here.
                    information.AssembleFollowUpProxyList(proxies);
                }
                return information.Execute();
            }
            return null;
        }

        /// <summary>
        /// Executes the export.
        /// </summary>
        /// <param name="ifAdmin">The interface admin.</param>
        /// <param name="proxies">The proxies.</param>
        /// <returns></returns>
        protected ComosInterfaceExecution ExecuteExport(InterfaceAdministration ifAdmin, List<Proxy> proxies)
        {
            if (ifAdmin != null)
            {
                TaskExecutionInformation information = new TaskExecutionInformation()
                {
                    InterfaceAdministration = ifAdmin,
                    UpdateMode = InterfaceUpdateModes.ExportAll
                };
                // An empty or null list leaves the follow-up list unset, so ExportAll is not
                // narrowed to given proxies.
                if (proxies != null && proxies.Count > 0)
                {
                    information.AssembleFollowUpProxyList(proxies);
                }
                return information.Execute();
            }
            return null;
        }

        /// <summary>
        /// Returns a value that indicates whether follow up execution should take place...(defaults to false, overwrite for custom behavior)
        /// </summary>
        /// <returns></returns>
        protected override bool AllowFollowUpExecution()
        {
            // Chaining is done explicitly inside ExecuteInterface instead.
            return false;
        }
    }
}
