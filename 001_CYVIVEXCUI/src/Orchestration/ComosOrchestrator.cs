/*
 * Runs COMOS interface administrations for the service task layer and chains follow-up work after
 * each run. The shared base turns incoming JSON into a ServiceParameter. Once an execution
 * finishes, the base asks a ComosInterfaceExecution for its follow-up task and runs it with a
 * proxy list built from that execution. RegistrationOrchestrator loads the registration
 * administration and runs one import, while InterfaceOrchestrator loads the REST API
 * administration and runs its next scheduled update. Both return null when the environment, the
 * parameter or the administration is missing.
 */
using System;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

using CYVIVEX.ServiceTask;
using CYVIVEX.Service;

namespace CYVIVEX.CUI.Orchestration
{
    public abstract class Orchestrator : CYVIVEX.ServiceTask.Orchestration.Orchestrator
    {
        public ComosInterfaceExecution PriorExecution { get; set; }

        /// <summary>
        /// Succeeds only when the JSON deserializes to a ServiceParameter; any other outcome leaves
        /// parameter null and returns false.
        /// </summary>
        protected override bool TryDeserialize(string json, out CYVIVEX.ServiceTask.Orchestration.InterfaceParameter parameter)
        {
            parameter = null;
            ServiceParameter serviceParameter;

            if (JsonDeserializer.TryDeSerialize(json, out serviceParameter))
            {
                parameter = serviceParameter;
            }

            return parameter != null;
        }

        /// <summary>
        /// Executions that are null or not a ComosInterfaceExecution get no follow-up. A follow-up
        /// runs only when one is returned and it carries an administration, and its proxy list is
        /// assembled before Execute so it works on the proxies of the finished run.
        /// </summary>
        protected override void PostExecutionProcessing(CYVIVEX.Interface.InterfaceExecution execution)
        {
            if (execution != null)
            {
                ComosInterfaceExecution complete = execution as ComosInterfaceExecution;

                if (complete != null)
                {
                    try
                    {
                        TaskExecutionInformation followUpInformation = complete.FollowUpExecution();

                        if (followUpInformation != null && followUpInformation.InterfaceAdministration != null)
                        {
                            followUpInformation.AssembleFollowUpProxyList(CreateFollowUpProxyList(execution));
                            followUpInformation.Execute();
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures in the follow-up are logged and swallowed, so they never reach
                        // the caller of the finished execution.
                        CYVIVEXKernel.LogException(CUILogCodes.EXC_POST_EXECUTIONP_ROCESSING, null, e);
                    }
                }
            }
        }
    }

    public class RegistrationOrchestrator : Orchestrator
    {
        /// <summary>
        /// Loads the administration named in RegistrationInterfaceAdmin and runs a registration
        /// import on it; the result is null when the parameter is not a ServiceParameter or the
        /// administration cannot be loaded.
        /// </summary>
        protected override InterfaceExecution ExecuteInterface(CYVIVEX.ServiceTask.Orchestration.InterfaceParameter oParameter, CYVIVEXEnvironment environment)
        {
            if (environment != null && oParameter != null)
            {
                ServiceParameter parameter = oParameter as ServiceParameter;
                InterfaceAdministration admin;

                if (parameter != null && TryLoadInterfaceAdmin(parameter.RegistrationInterfaceAdmin, environment, out admin))
                {
                    return ExecuteRegistration(admin);
                }
            }

            return null;
        }

        protected ComosInterfaceExecution ExecuteRegistration(InterfaceAdministration ifAdmin)
        {
            if (ifAdmin != null)
            {
                InterfaceExecution iExecution;
                ifAdmin.Execute(InterfaceUpdateModes.Import, out iExecution, null);

                // An execution of any other type comes back as null, which also means
                // PostExecutionProcessing skips the follow-up.
                return iExecution as ComosInterfaceExecution;
            }

            return null;
        }

        /// <summary>
        /// Runs the registration import, then five runs on the REST API administration in this
        /// order: Import, Export, ImportNN, Synchronize, Export. With a null registration
        /// administration nothing runs, not even the REST API steps.
        /// </summary>
        public static void ExecuteRegister(InterfaceAdministration ifRegistrationAdmin, InterfaceAdministration ifRestAPIAdmnin)
        {
            if (ifRegistrationAdmin != null)
            {
                // Make Registration
                ifRegistrationAdmin.Execute(InterfaceUpdateModes.Import);

                ExecuteFullImport(ifRestAPIAdmnin);
                ExecuteFullExport(ifRestAPIAdmnin);
            }
        }

        public static void ExecuteFullImport(InterfaceAdministration ifRestAPIAdmnin)
        {
            if (ifRestAPIAdmnin != null)
            {
                ifRestAPIAdmnin.Execute(InterfaceUpdateModes.Import);
                ifRestAPIAdmnin.Execute(InterfaceUpdateModes.Export);
            }
        }

        public static void ExecuteFullExport(InterfaceAdministration ifRestAPIAdmnin)
        {
            if (ifRestAPIAdmnin != null)
            {
                ifRestAPIAdmnin.Execute(InterfaceUpdateModes.ImportNN);
                ifRestAPIAdmnin.Execute(InterfaceUpdateModes.Synchronize);
                ifRestAPIAdmnin.Execute(InterfaceUpdateModes.Export);
            }
        }
    }

    public class InterfaceOrchestrator : Orchestrator
    {
        /// <summary>
        /// Each call builds a fresh orchestrator, so no instance state carries over between
        /// requests.
        /// </summary>
        public static void Execute(CYVIVEX.ServiceTask.TaskExecution.IExecutionRequest executionRequest, CYVIVEXEnvironment cyvivexEnvironment)
        {
            new InterfaceOrchestrator().Apply(executionRequest, cyvivexEnvironment);
        }

        /// <summary>
        /// Uses RestAPIInterfaceAdmin rather than the registration administration, and runs only
        /// the next scheduled update instead of a fixed mode.
        /// </summary>
        protected override InterfaceExecution ExecuteInterface(CYVIVEX.ServiceTask.Orchestration.InterfaceParameter parameter, CYVIVEXEnvironment environment)
        {
            if (environment != null && parameter != null)
            {
                ServiceParameter serviceParameter = parameter as ServiceParameter;
                InterfaceAdministration ifAdmin;

                if (serviceParameter != null && TryLoadInterfaceAdmin(serviceParameter.RestAPIInterfaceAdmin, environment, out ifAdmin))
                {
                    InterfaceExecution execution;
                    ifAdmin.ExecuteNextScheduled(out execution);

                    return execution as ComosInterfaceExecution;
                }
            }

            return null;
        }
    }
}
