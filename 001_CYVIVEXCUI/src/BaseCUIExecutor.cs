/*
 * Base for executors that work through one interface administration and its service login. The
 * constructor checks the execution and caches the login's project, overlay and database ID.
 * LoadTargetProxies picks the proxy source: a collection passed in Attributes, one system-wide
 * scan when there are many target meta proxies, or the inherited loading. The first two routes go
 * through AddProxies, which keeps only ComosProxy instances of the login's project. After a run,
 * PostProcessExecutionResult tags new unsaved proxies with this execution, and
 * ScheduleFollowupExecution can queue a later run that links back to this one through InfoTag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Interface;
using CYVIVEX.Interface.Scanner;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
    public abstract class BaseCUIExecutor : InterfaceExecutionBase
    {
        /// <summary>
        /// Used when the service login has an empty DbID, for example DbID "" gives DatabaseID
        /// "db1".
        /// </summary>
        public const String DEFAULT_DB_ID = "db1";

        /// <summary>
        /// Lower bound for the follow-up delay: an UpdateInvterval of 10 still waits 30 minutes,
        /// while 45 waits 45.
        /// </summary>
        private const int MIN_UPDATEINTERVAL_MINUTES = 30;

        /// <summary>
        /// Attributes key whose value, if it is an ICollection&lt;Proxy&gt;, replaces scanning in
        /// LoadTargetProxies for IExtendedInterfaceExecutor implementations.
        /// </summary>
        public const String PROXIES_KEY = "_proxies";

        /// <summary>
        /// With 11 or more target meta proxies LoadTargetProxies uses the reverse scan; with
        /// exactly 10 it still uses the inherited loading.
        /// </summary>
        public const int LARGE_NUMBER_OF_METAPROXIES = 10;

        protected String Project { get; private set; }

        protected String Overlay { get; private set; }

        protected String DatabaseID { get; private set; }

        protected ComosLogin ServiceLogin { get; private set; }

        /// <summary>
        /// Settable so subclasses can assign it again after the base constructor has run.
        /// </summary>
        protected InterfaceExecution Execution { get; set; }

        /// <summary>
        /// The base receives a null environment when execution is null, and the null check below
        /// then throws. It also throws when MetaClass is not an InterfaceAdministration, when
        /// ServiceLogin is not a ComosLogin, or when ProjectID is empty.
        /// </summary>
        public BaseCUIExecutor(InterfaceExecution execution)
            : base(execution?.Environment)
        {
            Execution = execution ?? throw new ArgumentNullException("InterfaceExecution must not be null!");
            if (!(execution.MetaClass is InterfaceAdministration))
            {
                throw new Exception("Invalid InterfaceAdministration object!");
            }
            InterfaceAdministration admin = (InterfaceAdministration)execution.MetaClass;
            ServiceLogin = admin.ServiceLogin as ComosLogin ?? throw new Exception("Invalid ServiceLogin object!");
            if (String.IsNullOrEmpty(ServiceLogin.ProjectID))
            {
                throw new ArgumentNullException("Project must not be null or emtpy!");
            }
            Project = ServiceLogin.ProjectID;
            // Overlay is not checked and may be null or empty.
            Overlay = ServiceLogin.WorkingOverlayID;
            DatabaseID = String.IsNullOrEmpty(ServiceLogin.DbID) ? DEFAULT_DB_ID : ServiceLogin.DbID;
        }

        /// <summary>
        /// Only ComosProxy entries that are unsaved and have no CreationExecution get this
        /// execution as both creation and update execution. Saved or already attributed proxies are
        /// left as they are, a null list is ignored, and nothing is saved here.
        /// </summary>
        protected virtual void PostProcessExecutionResult(IList<ProxyUpdateInformationBase> result)
        {
            if (result != null)
            {
                foreach (ProxyUpdateInformationBase proxyInformation in result)
                {
                    if (proxyInformation.ProxyInstance != null)
                    {
                        ComosProxy proxy = proxyInformation.ProxyInstance as ComosProxy;
                        if (proxy != null && !proxy.IsSaved() && proxy.CreationExecution == null)
                        {
                            proxy.CreationExecution = Execution;
                            proxy.UpdateExecution = Execution;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Schedules only when no execution for this mode is already scheduled. It runs max(30,
        /// UpdateInvterval) minutes from local now and is saved with InfoTag pointing at the
        /// current execution. PollFromComosExecutor walks that InfoTag chain to find the last
        /// successful run.
        /// </summary>
        protected void ScheduleFollowupExecution(InterfaceUpdateModes mode)
        {
            if (DoScheduleFollowupExecution(mode))
            {
                if (Execution.MetaClass is InterfaceAdministration admin)
                {
                    if (admin.ScheduledExecutions(mode).Count == 0)
                    {
                        DateTime executeOn = DateTime.Now.AddMinutes(Math.Max(MIN_UPDATEINTERVAL_MINUTES, admin.UpdateInvterval));
                        InterfaceExecution exec;
                        admin.Schedule(mode, executeOn, out exec);
                        exec.InfoTag = Execution;
                        exec.Save();
                    }
                }
            }
        }

        /// <summary>
        /// True only for an execution that has a scheduled time stamp and whose administration has
        /// a positive UpdateInvterval. Executions without ScheduledTS never chain a follow-up.
        /// </summary>
        protected virtual bool DoScheduleFollowupExecution(InterfaceUpdateModes mode)
        {
            if (Execution != null)
            {
                if (Execution.ScheduledTS > DateTime.MinValue)
                {
                    if (Execution.MetaClass is InterfaceAdministration administration)
                    {
                        return (administration.UpdateInvterval > 0);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// If caller want to pass additional attributes to execution interface he should forwardi it by this member.
        /// Callers can use Keys defined within the current BaseClass instance.
        /// </summary>
        public Dictionary<String, object> Attributes { get; set; }

        /// <summary>
        /// The Attributes route filters by target type and by ProxyHasCorrectStatus. The reverse
        /// route filters by target type only. Otherwise the inherited loading runs unchanged.
        /// </summary>
        protected override void LoadTargetProxies()
        {
            if (this is IExtendedInterfaceExecutor &&
                Attributes != null &&
                Attributes.TryGetValue(PROXIES_KEY, out object proxies) &&
                proxies is ICollection<Proxy>)
            {
                // A proxy must derive from one of the target meta proxies and pass
                // ProxyHasCorrectStatus. In the base class that check only requires a non-null
                // proxy.
                List<Proxy> filteredProxies = new List<Proxy>();
                foreach (Proxy proxy in (ICollection<Proxy>)proxies)
                {
                    if (ProxyIsFromKnownTargetType(proxy) && ProxyHasCorrectStatus(proxy))
                    {
                        filteredProxies.Add(proxy);
                    }
                }
                AddProxies(filteredProxies);
            }
            else
            {
                if (TargetMetaProxies.Count() > LARGE_NUMBER_OF_METAPROXIES)
                {
                    LoadTargetProxiesReverse();
                }
                else
                {
                    base.LoadTargetProxies();
                }
            }
        }

        /// <summary>
        /// To be used if there are many TargetMetaProxies - which might lead to a very large number of queries 
        /// (queries per each TargetMetaProxies)
        /// </summary>
        protected virtual void LoadTargetProxiesReverse()
        {
            // Replaces one query per target meta proxy with a single scan over the system meta
            // class, then keeps proxies derived from a target type. When GetProxyScannerInstance
            // returns null, as in the polling and delta subclasses, nothing is added.
            MetaProxy systemProxy = ComosProxy.SystemMetaClass(Environment);
            IProxyScanner systemProxyScanner = GetProxyScannerInstance(systemProxy);
            if (systemProxyScanner != null)
            {
                List<ComosProxy> loadedProxies = new List<ComosProxy>();
                foreach (ComosProxy proxy in systemProxyScanner.Scan().OfType<ComosProxy>())
                {
                    if (ProxyIsFromKnownTargetType(proxy))
                    {
                        loadedProxies.Add(proxy);
                    }
                }
                AddProxies(loadedProxies);
            }
        }

        /// <summary>
        /// Items that are not ComosProxy are dropped. Nothing is added when MetaClass is not an
        /// InterfaceAdministration. AddUnique keeps a proxy seen twice from being added twice.
        /// </summary>
        protected override void AddProxies(IEnumerable<Proxy> proxies)
        {
            if (proxies != null)
            {
                // evaluate correct workspace
                if (Execution.MetaClass is InterfaceAdministration admin)
                {
                    foreach (ComosProxy proxy in proxies.OfType<ComosProxy>())
                    {
                        // A proxy without a project counts as belonging to the login's project.
                        bool samePrj = proxy.Project == null;
                        if (!samePrj)
                        {
                            // Assume that proxy exist within same service login project
                            if (admin.ServiceLogin is ComosLogin comosAdmLogin)
                            {
                                // If the administration's login is not a ComosLogin, samePrj stays
                                // false and every proxy with a project is dropped.
                                samePrj = proxy.Project.Equals(comosAdmLogin.Project);
                            }
                        }
                        if (samePrj)
                        {
                            // Use the right working ovelray/project
                            Proxies.AddUnique(proxy);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as the proxy's MetaClass derives from any target meta proxy; a null
        /// proxy or an empty target list gives false.
        /// </summary>
        private bool ProxyIsFromKnownTargetType(Proxy proxy)
        {
            if (proxy != null)
            {
                foreach (MetaProxy targetProxy in TargetMetaProxies)
                {
                    if (proxy.MetaClass.IsDerivateOf(targetProxy))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Subclasses narrow this rule; ExportExecutor also requires EXPORT_READY.
        /// </summary>
        protected virtual bool ProxyHasCorrectStatus(Proxy proxy)
        {
            return proxy != null;
        }
    }
}
