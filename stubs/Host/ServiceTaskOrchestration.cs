// Stand-in for the host platform: orchestration of interface runs (CYVIVEX.ServiceTask.Orchestration)
// and the execution requests of the enterprise service (CYVIVEX.ServiceTask.TaskExecution).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask.TaskExecution;

namespace CYVIVEX.ServiceTask.TaskExecution
{
    /// <summary>A request of the enterprise service: the orchestration parameter as JSON.</summary>
    public interface IExecutionRequest
    {
        string MethodParametersAsJson { get; }
    }
}

namespace CYVIVEX.ServiceTask.Orchestration
{
    [DataContract]
    public class InterfaceParameter { }

    /// <summary>An interface administration (by UID) and the proxies (by UID) to run it for.</summary>
    [DataContract]
    public class OrchestrationParameter : InterfaceParameter
    {
        [DataMember]
        public Guid? InterfaceAdmin { get; set; }

        [DataMember]
        public Guid[] Proxies { get; set; }
    }

    /// <summary>
    /// Runs an interface for a parameter: ExecuteInterface, then the post-processing and, when
    /// allowed, a follow-up for the execution's proxies.
    /// </summary>
    public abstract class Orchestrator
    {
        /// <summary>The execution the last run produced.</summary>
        public InterfaceExecution LastExecution { get; private set; }

        protected virtual bool TryDeserialize(string json, out InterfaceParameter parameter)
        {
            parameter = null;
            return CYVIVEX.Service.JsonDeserializer.TryDeSerialize(json, out OrchestrationParameter orchestrationParameter) && (parameter = orchestrationParameter) != null;
        }

        protected abstract InterfaceExecution ExecuteInterface(InterfaceParameter parameter, CYVIVEXEnvironment environment);

        protected virtual void PostExecutionProcessing(InterfaceExecution execution) { }

        protected virtual bool AllowFollowUpExecution() { return true; }

        public InterfaceExecution Apply(IExecutionRequest request, CYVIVEXEnvironment environment)
        {
            return request != null && TryDeserialize(request.MethodParametersAsJson, out InterfaceParameter parameter) ? ApplyService(parameter, environment) : null;
        }

        public InterfaceExecution ApplyService(InterfaceParameter parameter, CYVIVEXEnvironment environment)
        {
            InterfaceExecution execution = ExecuteInterface(parameter, environment);
            LastExecution = execution;
            if (execution != null && AllowFollowUpExecution()) PostExecutionProcessing(execution);
            return execution;
        }

        protected bool TryLoadInterfaceAdmin(Guid? uid, CYVIVEXEnvironment environment, out InterfaceAdministration admin)
        {
            admin = uid.HasValue ? environment?.CYVIVEXDataFactory().MetaClass(uid.Value) as InterfaceAdministration : null;
            return admin != null;
        }

        protected bool TryLoadProxies(Guid[] uids, CYVIVEXEnvironment environment, out List<Proxy> proxies)
        {
            proxies = null;
            if (uids == null || uids.Length == 0 || environment == null) return false;
            proxies = uids.Select(u => environment.CYVIVEXDataFactory().ContentObject(u)).OfType<Proxy>().ToList();
            return true;
        }

        /// <summary>The proxies the execution's executors processed.</summary>
        protected List<Proxy> CreateFollowUpProxyList(InterfaceExecution execution)
        {
            return execution == null ? new List<Proxy>() : execution.Results.Select(r => r.ProxyInstance).Where(p => p != null).Distinct().ToList();
        }

        protected void SetExportStatus(IEnumerable<Proxy> proxies, ProxyExportStatus status)
        {
            foreach (Proxy proxy in proxies ?? Enumerable.Empty<Proxy>())
            {
                proxy.ExportStatus = status;
                proxy.Save();
            }
        }

        protected void SetImportStatus(IEnumerable<Proxy> proxies, ProxyImportStatus status)
        {
            foreach (Proxy proxy in proxies ?? Enumerable.Empty<Proxy>())
            {
                proxy.ImportStatus = status;
                proxy.Save();
            }
        }
    }
}
