using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask.Orchestration;

namespace CYVIVEX.CUI.Orchestration
{
    /// <summary>
    /// Provides the ability to export multiple Comos projects. 
    /// </summary>
    /// <seealso cref="CYVIVEX.CUI.Orchestration.Orchestrator" />
    public class MutliBatchWriteOrchestrator : Orchestrator
    {
        /// <summary>
        /// An collection that hold interface executions for the different Comos projects.
        /// </summary>
        private List<ComosInterfaceExecution> m_ifExecutions = new List<ComosInterfaceExecution>();

        /// <summary>
        /// Executes the interface depending on the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter allowing for further specification of the execution.</param>
        /// <param name="environment">The environment.</param>
        /// <returns></returns>
        protected override InterfaceExecution ExecuteInterface(InterfaceParameter parameter, CYVIVEXEnvironment environment)
        {
            if (parameter != null && environment != null)
            {
                // Any parameter that is not a ServiceParameter makes this a no-op returning null.
                ServiceParameter serviceParameter = parameter as ServiceParameter;
                if (serviceParameter != null)
                {
                    // Falls back to the prior execution's follow-ups; with neither, proxies may
                    // stay null and is passed on as is.
                    if (!TryLoadProxies(serviceParameter.Proxies, environment, out List<Proxy> proxies))
                    {
                        if (this.PriorExecution != null)
                        {
                            proxies = CreateFollowUpProxyList(this.PriorExecution);
                        }
                    }

                    List<InterfaceAdministration> restAdmins = new List<InterfaceAdministration>();
                    
                    if (serviceParameter.RestAPIInterfaceAdmin.HasValue)
                    {
                        // Collects every derivate of the given admin meta class, not just the
                        // admin itself.
                        var derivates = environment.CYVIVEXDataFactory().MetaClass(serviceParameter.RestAPIInterfaceAdmin.Value)?.AllDerivates();
                        if (derivates != null)
                        {
                            foreach (InterfaceAdministration ifAdmin in derivates.OfType<InterfaceAdministration>())
                            {
                                if (ifAdmin.ServiceLogin != null)
                                {
                                    var comosLogin = ifAdmin.ServiceLogin as ComosLogin;
                                    // Only admins with a Comos login and a non-empty project ID
                                    // take part; each represents one project.
                                    if (comosLogin != null && !string.IsNullOrEmpty(comosLogin.ProjectID))
                                    {
                                        restAdmins.Add(ifAdmin);
                                    }
                                }
                            }
                        }
                    }

                    foreach (InterfaceAdministration ifAdmin in restAdmins)
                    {
                        // A fresh orchestrator per project keeps export runs independent.
                        BatchWriteOrchestrator orch = new BatchWriteOrchestrator();
                        ComosInterfaceExecution writeExec = orch.ExecuteBatchExport(ifAdmin, proxies);
                        if (writeExec != null)
                        {
                            // Failed exports (null results) are left out of post-processing.
                            this.m_ifExecutions.Add(writeExec);
                        }
                    }
                }
            }
            // Always returns null; the results are processed instead through m_ifExecutions in
            // PostExecutionProcessing.
            return null;
        }

        /// <summary>
        /// Executes post-processing in case of an interface execution finishing...(defaults to do nothing, overwrite for custom behavior)
        /// </summary>
        /// <param name="execution">The execution.</param>
        protected override void PostExecutionProcessing(InterfaceExecution execution)
        {
            // The passed execution is ignored; every collected project execution is
            // post-processed, in the order exported.
            foreach (ComosInterfaceExecution ifEx in m_ifExecutions)
            {
                base.PostExecutionProcessing(ifEx);
            }
        }
    }
}
