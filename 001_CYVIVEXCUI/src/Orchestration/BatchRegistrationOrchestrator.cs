using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask.Orchestration;

namespace CYVIVEX.CUI.Orchestration
{
    /// <summary>
    /// Performs the registration of the object types that are defined by the interface administration.
    /// Additionally performs a batch read using the specified interface administration and based on the result of the read.
    /// </summary>
    /// <seealso cref="CYVIVEX.CUI.Orchestration.RegistrationOrchestrator" />
    public class BatchRegistrationOrchestrator : RegistrationOrchestrator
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
                // Both admins must load, or nothing runs.
                if (serviceParameter != null 
                    && TryLoadInterfaceAdmin(serviceParameter.RegistrationInterfaceAdmin, environment, out InterfaceAdministration registrationAdmin) 
                    && TryLoadInterfaceAdmin(serviceParameter.RestAPIInterfaceAdmin, environment, out InterfaceAdministration restAPIAdmin))
                {
                    var execution = this.ExecuteRegistration(registrationAdmin);
                    if (execution != null)
                    {                        
                        // Unlike the delta run, this read follows any non-null registration, even
                        // one with no results.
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
    }
}
