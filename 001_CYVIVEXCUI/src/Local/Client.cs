using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Content;
using CYVIVEX.CUI.Orchestration;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.Local
{
    /// <summary>
    /// A client for triggering orchestrators.
    /// </summary>
    public class Client
    {
        /// <summary>
        /// Cyvivex environment.
        /// </summary>
        protected CYVIVEXEnvironment Environment { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Client"/> class.
        /// </summary>
        /// <param name="environment">The environment.</param>
        /// <exception cref="System.ArgumentNullException">Environment must not be null!</exception>
        public Client(CYVIVEXEnvironment environment)
        {
            // The parameter name passed is the message text, so the exception reports it as the
            // parameter name.
            this.Environment = environment ?? throw new ArgumentNullException("Environment must not be null!");
        }

        /// <summary>
        /// Queues a task - asynchronous execution.
        /// </summary>
        /// <param name="orchestrator">The orchestrator.</param>
        /// <param name="param">The parameter.</param>
        /// <returns></returns>
        protected virtual bool EnqueueTask(Orchestrator orchestrator, ServiceParameter param)
        {
            // Null-conditional access keeps the log line buildable when orchestrator or param is
            // null; the null check comes after logging.
            string msg = "Trying to add client task: Orchestrator=" + orchestrator?.GetType()?.Name + ", Parameter=" + param?.ToString();
            CYVIVEXKernel.LogVerbose(System.Reflection.MethodBase.GetCurrentMethod(), CUILogCodes.VER_CLIENT_ADD_TASK, msg, this);
            if (orchestrator != null)
            {
                // Hands the task to the process-wide queue; the queue is created for the first
                // environment that asks and reused afterwards, whatever environment is passed
                // later.
                LocalOrchestratorQueue.Instance(this.Environment).Add(this.Environment, orchestrator, param);
                // True only means the task was queued, not that it ran or succeeded; Add itself
                // drops a null parameter silently.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the proxy parameter <paramref name="parameter"/> with the proxies created from the specified <paramref name="ubiqules"/>.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="ubiqules">The ubiqules.</param>
        protected virtual void FillProxyParameter(ServiceParameter parameter, ICollection<ContentClass> ubiqules)
        {
            // Empty or null input leaves parameter.Proxies untouched rather than setting an empty
            // array.
            if (parameter != null && ubiqules != null && ubiqules.Count > 0)
            {
                // The meta class is taken from the first item's environment, so all items are
                // assumed to share one environment.
                MetaProxy meta = ComosProxy.SystemMetaClass(ubiqules.First().Environment);
                if (meta != null)
                {
                    List<Guid> list = new List<Guid>();
                    foreach (var item in ubiqules)
                    {
                        // Items without a loadable proxy are skipped silently.
                        if (meta.Environment.GetProxyManager().TryLoadProxy(meta, item, out Proxy proxy))
                        {
                            // Duplicates are removed while keeping first-seen order; for example
                            // UIDs A, B, A give [A, B]. Contains is linear, so this is quadratic
                            // in the item count.
                            if (!list.Contains(proxy.UID))
                            {
                                list.Add(proxy.UID);
                            }
                        }
                    }
                    // Replaces any proxies already set on the parameter.
                    parameter.Proxies = list.ToArray();
                }
            }
        }

        /// <summary>
        /// Fills the proxy parameter <paramref name="parameter"/> with the proxies created from <paramref name="proxies"/>.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="proxies">The proxies.</param>
        protected virtual void FillProxyParameter(ServiceParameter parameter, ICollection<Proxy> proxies)
        {
            // Same rules as the overload above: nothing is written for null or empty input.
            if (parameter != null && proxies != null && proxies.Count > 0)
            {
                List<Guid> list = new List<Guid>();
                foreach (var proxy in proxies)
                {
                    // Dedupes by UID in first-seen order; a null element in proxies would throw
                    // here.
                    if (!list.Contains(proxy.UID))
                    {
                        list.Add(proxy.UID);
                    }
                }
                parameter.Proxies = list.ToArray();
            }
        }

        /// <summary>
        /// Queues a Comos registration.
        /// </summary>
        /// <param name="ifAdmin">The interface admin for the registration.</param>
        /// <returns></returns>
        public bool QueueRegistration(InterfaceAdministration ifAdmin)
        {
            // ifAdmin must not be null; its UID is dereferenced before any check.
            ServiceParameter param = new ServiceParameter()
                {
                    RegistrationInterfaceAdmin = ifAdmin.UID,
                };
            return this.EnqueueTask(new RegistrationOrchestrator(), param);
        }

        /// <summary>
        /// [Batch] Queues a Comos batch registration.
        /// </summary>
        /// <param name="regAdmin">The interface admin for the registration.</param>
        /// <param name="restAPIAdmin">The admin for the read calls.</param>
        /// <returns></returns>
        public bool QueueBatchRegistration(InterfaceAdministration regAdmin, InterfaceAdministration restAPIAdmin)
        {
            // Both admins must be non-null, since their UIDs are read directly.
            ServiceParameter param = new ServiceParameter()
            {
                RegistrationInterfaceAdmin = regAdmin.UID,
                RestAPIInterfaceAdmin = restAPIAdmin.UID
            };
            return this.EnqueueTask(new BatchRegistrationOrchestrator(), param);
        }

        /// <summary>
        /// [Batch] Queues a Comos read call.
        /// </summary>
        /// <param name="restAPIAdmin">The interface admin for the read calls.</param>
        /// <returns></returns>
        public bool QueueBatchRead(InterfaceAdministration restAPIAdmin)
        {
            // Without proxies set, the read orchestrator falls back to a prior execution's
            // follow-up list.
            ServiceParameter param = new ServiceParameter()
            {
                RestAPIInterfaceAdmin = restAPIAdmin.UID
            };
            return this.EnqueueTask(new BatchReadOrchestrator(), param);
        }

        /// <summary>
        /// [Batch] Enqueues a batch read of the given <paramref name="ubiqules"/>.
        /// </summary>
        /// <param name="restAPIAdmin">The interface admin for the read calls.</param>
        /// <param name="ubiqules">The ubiqules to read.</param>
        /// <returns></returns>
        public bool QueueJITBatchRead(InterfaceAdministration restAPIAdmin, ICollection<ContentClass> ubiqules)
        {
            ServiceParameter param = new ServiceParameter()
            {
                RestAPIInterfaceAdmin = restAPIAdmin.UID
            };
            // If no ubiqule yields a proxy, Proxies stays unset and the job behaves like
            // QueueBatchRead.
            this.FillProxyParameter(param, ubiqules);
            return this.EnqueueTask(new BatchReadOrchestrator(), param);
        }

        /// <summary>
        /// [Batch] Enqueues a batch read of the given <paramref name="proxies"/>.
        /// </summary>
        /// <param name="restAPIAdmin">The interface admin for the read calls.</param>
        /// <param name="proxies">The proxies to read.</param>
        /// <returns></returns>
        public bool QueueJITBatchRead(InterfaceAdministration restAPIAdmin, ICollection<Proxy> proxies)
        {
            ServiceParameter param = new ServiceParameter()
            {
                RestAPIInterfaceAdmin = restAPIAdmin.UID
            };
            this.FillProxyParameter(param, proxies);
            return this.EnqueueTask(new BatchReadOrchestrator(), param);
        }

        /// <summary>
        /// [Batch] Checks for updates on the Comos side and updates the proxy objects in the Cyvivex database if possible.
        /// </summary>
        /// <param name="restAPIAdmin">The interface admin for the read calls.</param>
        /// <returns></returns>
        public bool QueueBatchDeltaSync(InterfaceAdministration restAPIAdmin)
        {
            ServiceParameter param = new ServiceParameter()
            {
                RestAPIInterfaceAdmin = restAPIAdmin.UID
            };
            return this.EnqueueTask(new BatchDeltaOrchestrator(), param);
        }

        /// <summary>
        /// [Batch] Enqueues a batch write call for all proxy objects marked for export.
        /// </summary>
        /// <param name="restAPIAdmin">The interface admin for the read calls.</param>
        /// <returns></returns>
        public bool QueueBatchWrite(InterfaceAdministration restAPIAdmin)
        {
            ServiceParameter param = new ServiceParameter()
            {
                RestAPIInterfaceAdmin = restAPIAdmin.UID
            };
            return this.EnqueueTask(new BatchWriteOrchestrator(), param);
        }

        /// <summary>
        /// [Batch] Enqueues a batch write call for the proxies created og the given <paramref name="ubiqules"/>.
        /// </summary>
        /// <param name="restAPIAdmin">The interface admin for the read calls.</param>
        /// <param name="ubiqules">The ubiqules.</param>
        /// <returns></returns>
        public bool QueueJITBatchWrite(InterfaceAdministration restAPIAdmin, ICollection<ContentClass> ubiqules)
        {
            ServiceParameter param = new ServiceParameter()
            {
                RestAPIInterfaceAdmin = restAPIAdmin.UID
            };
            // Same fallback as the JIT read: no loadable proxies means no explicit proxy list is
            // sent.
            this.FillProxyParameter(param, ubiqules);
            return this.EnqueueTask(new BatchWriteOrchestrator(), param);
        }

        /// <summary>
        /// [Batch] Helper that directly executes a <see cref="JITRead(List{ContentClass}, InterfaceAdministration)"/> job.
        /// </summary>
        /// <param name="ubiqules"></param>
        /// <param name="ifAdmin"></param>
        public static void JITRead(List<ContentClass> ubiqules, InterfaceAdministration ifAdmin)
        {
            // Null or empty input queues nothing; the result of the enqueue is discarded.
            if (ifAdmin != null && ubiqules != null && ubiqules.Count > 0)
            {
                // The client is bound to the admin's environment so proxies load from the same
                // database.
                Client client = new Client(ifAdmin.Environment);
                client.QueueJITBatchRead(ifAdmin, ubiqules);
            }
        }

        /// <summary>
        /// [Batch] Helper that directly executes a <see cref="JITWrite(List{ContentClass}, InterfaceAdministration)"/> job.
        /// </summary>
        /// <param name="ubiqules"></param>
        /// <param name="ifAdmin"></param>
        public static void JITWrite(List<ContentClass> ubiqules, InterfaceAdministration ifAdmin)
        {
            if (ifAdmin != null && ubiqules != null && ubiqules.Count > 0)
            {
                Client client = new Client(ifAdmin.Environment);
                client.QueueJITBatchWrite(ifAdmin, ubiqules);
            }
        }
    }
}
