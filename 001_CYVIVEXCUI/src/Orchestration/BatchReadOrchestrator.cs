using System.Collections.Generic;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask.Orchestration;

namespace CYVIVEX.CUI.Orchestration
{
    /// <summary>
    /// Performs deta import for target objects.
    /// </summary>
    /// <seealso cref="CYVIVEX.CUI.Orchestration.Orchestrator" />
    public class BatchReadOrchestrator : Orchestrator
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
                    List<Proxy> proxiesToRead = new List<Proxy>();
                    List<Proxy> deletedProxies = new List<Proxy>();
                    List<Proxy> importProxies = new List<Proxy>();                    

                    // With no explicit proxies, the prior execution's follow-ups are used; if both
                    // are missing, there is nothing to read and null is returned.
                    if (!TryLoadProxies(serviceParameter.Proxies, environment, out List<Proxy> proxies))
                    {
                        if (this.PriorExecution != null)
                        {
                            proxies = CreateFollowUpProxyList(this.PriorExecution);
                        }
                    }
                    if (proxies == null)
                    {
                        return null;
                    }

                    foreach (Proxy proxy in proxies)
                    {
                        // Proxies flagged ImportDeleted skip the bulk read and go straight to
                        // import marked Critical.
                        if (!proxy.ImportDeleted)
                        {
                            proxiesToRead.Add(proxy);
                        }
                        else
                        {
                            deletedProxies.Add(proxy);
                        }
                    }
                    SetImportStatus(proxiesToRead, ProxyImportStatus.InProcess);
                    SetImportStatus(deletedProxies, ProxyImportStatus.Critical);

                    // One bulk read covers all non-deleted proxies; its results select which
                    // proxies are imported.
                    var execution = this.ExecuteBulkRead(restAPIAdmin, proxiesToRead);
                    // Deleted-flagged proxies go first, then the ones the bulk read returned.
                    importProxies.AddRange(deletedProxies);
                    if (execution != null && execution.Results.Count > 0)
                    {
                        importProxies.AddRange(CreateFollowUpProxyList(execution));
                    }
                    // When nothing needs importing, the bulk read execution is returned instead.
                    if (importProxies.Count > 0)
                    {
                        return this.ExecuteImport(restAPIAdmin, importProxies);
                    }

                    return execution;
                }
            }
            return null;
        }

        /// <summary>
        /// Bulk reads the specified proxies.
        /// </summary>
        /// <param name="ifAdmin">The interface admin to read with.</param>
        /// <param name="proxies">The proxies to read. All of them are read via a single call.</param>
        /// <returns></returns>
        protected ComosInterfaceExecution ExecuteBulkRead(InterfaceAdministration ifAdmin, List<Proxy> proxies)
        {
            if (ifAdmin != null)
            {
                TaskExecutionInformation information = new TaskExecutionInformation()
                {
                    InterfaceAdministration = ifAdmin,
                    UpdateMode = InterfaceUpdateModes.ImportControl
                };

                // An empty list is still assembled, unlike in ExecuteExport.
                if (proxies != null)
                {
                    information.AssembleFollowUpProxyList(proxies);                                         
                }                
                return information.Execute();
            }
            return null;
        }

        /// <summary>
        /// Imports the specified proxies.
        /// </summary>
        /// <param name="ifAdmin">The interface admin.</param>
        /// <param name="proxies">The proxies.</param>
        /// <returns></returns>
        protected ComosInterfaceExecution ExecuteImport(InterfaceAdministration ifAdmin, List<Proxy> proxies)
        {
            if (ifAdmin != null)
            {
                TaskExecutionInformation information = new TaskExecutionInformation()
                {
                    InterfaceAdministration = ifAdmin,
                    UpdateMode = InterfaceUpdateModes.ReadAll
                };
                if (proxies != null)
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
            return false;
        }

        /// <summary>
        /// (internal) Executes the interface. (Used for delta sync)
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="environment">The environment.</param>
        /// <returns></returns>
        internal ComosInterfaceExecution InternalExecuteInterface(ServiceParameter parameter, CYVIVEXEnvironment environment)
        {
            // Exposes the protected step so other orchestrators can chain a read onto their own
            // execution.
            return ExecuteInterface(parameter, environment) as ComosInterfaceExecution;
        }
    }
}
