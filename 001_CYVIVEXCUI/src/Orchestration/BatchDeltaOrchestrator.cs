using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask.Orchestration;

namespace CYVIVEX.CUI.Orchestration
{
    /// <summary>
    /// Checks for changes that have happened in Comos DB since the last sync happened.
    /// </summary>
    /// <seealso cref="CYVIVEX.CUI.Orchestration.Orchestrator" />
    public class BatchDeltaOrchestrator : Orchestrator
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
                    var execution = this.ExecuteDeltaSync(restAPIAdmin);
                    // The follow-up read runs only when the validity check reported results; those
                    // results become the proxy source through PriorExecution.
                    if (execution != null && execution.Results.Count > 0)
                    {
                        // The read's own execution is discarded; the delta execution is returned.
                        new BatchReadOrchestrator() { PriorExecution = execution }.InternalExecuteInterface(serviceParameter, environment);
                    }

                    return execution;
                }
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
        /// Executes the delta synchronization using the specified interface admin.
        /// </summary>
        /// <param name="ifAdmin">The interface admin.</param>
        /// <returns></returns>
        protected ComosInterfaceExecution ExecuteDeltaSync(InterfaceAdministration ifAdmin)
        {
            if (ifAdmin != null)
            {
                // CheckProxyValidity reports proxies that changed; a non-Comos execution comes
                // back as null.
                ifAdmin.Execute(InterfaceUpdateModes.CheckProxyValidity, out InterfaceExecution execution, null);
                return execution as ComosInterfaceExecution;
            }
            return null;
        }
    }
}
