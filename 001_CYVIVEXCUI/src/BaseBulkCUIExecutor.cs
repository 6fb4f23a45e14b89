using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.CUI.Processors;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
    /// <summary>
    /// Base of the executors that read from or write to COMOS in bulk: the loaded proxies go to
    /// the processors of CreateBulkProcessorInstances as a whole, then, grouped by their meta
    /// proxy, to those of CreateBulkProcessorInstancesForGroupedContent together with what that
    /// meta proxy maps (InterfaceInformation, MultiLangInterfaceInformation).
    /// </summary>
    public abstract class BaseBulkCUIExecutor : BaseCUIExecutor
    {
        public BaseBulkCUIExecutor(InterfaceExecution execution)
            : base(execution)
        {
        }

        /// <summary>
        /// The update mode the executor works in.
        /// </summary>
        protected virtual InterfaceUpdateModes InterfaceUpdateMode
        {
            get { return InterfaceUpdateModes.Normal; }
        }

        /// <summary>
        /// The meta proxy properties the executor reads or writes for proxies of the meta proxy.
        /// </summary>
        protected abstract List<MetaProxyProperty> GetMetaProxyProperties(MetaProxy metaProxy);

        /// <summary>
        /// Processors for all proxies at once (e.g. objects to create first).
        /// </summary>
        protected abstract BulkProcessor[] CreateBulkProcessorInstances(RestAPIHandler handler, string databaseID, string project, string overlay, List<ComosProxy> proxies);

        /// <summary>
        /// Processors for the proxies of one meta proxy.
        /// </summary>
        protected abstract BulkProcessor[] CreateBulkProcessorInstancesForGroupedContent(RestAPIHandler handler, string databaseID, string project, string overlay, List<ComosProxy> proxies, InterfaceInformation interfaceInformation, MultiLangInterfaceInformation multiLangInterfaceInformation);

        public override IList<ProxyUpdateInformationBase> Execute()
        {
            List<ProxyUpdateInformationBase> result = new List<ProxyUpdateInformationBase>();
            List<ComosProxy> proxies = Proxies.OfType<ComosProxy>().ToList();
            if (proxies.Count > 0)
            {
                RestAPIHandler handler = CreateRestAPIHandler();
                using (handler.AppendLogger(Environment, Execution))
                {
                    RunProcessors(CreateBulkProcessorInstances(handler, DatabaseID, Project, Overlay, proxies), result);
                    foreach (IGrouping<MetaClass, ComosProxy> group in proxies.GroupBy(p => p.MetaClass))
                    {
                        List<MetaProxyProperty> properties = GetMetaProxyProperties(group.Key as MetaProxy) ?? new List<MetaProxyProperty>();
                        RunProcessors(CreateBulkProcessorInstancesForGroupedContent(handler, DatabaseID, Project, Overlay, group.ToList(),
                            CreateInterfaceInformation<InterfaceInformation>(properties.Where(p => !p.MultiLanguage)),
                            CreateInterfaceInformation<MultiLangInterfaceInformation>(properties.Where(p => p.MultiLanguage))), result);
                    }
                }
            }
            PostProcessExecutionResult(result);
            return result;
        }

        /// <summary>
        /// The handler for the service login's COMOS REST API.
        /// </summary>
        protected virtual RestAPIHandler CreateRestAPIHandler()
        {
            return RestAPIHandler.GetInstance(ServiceLogin.ServiceUrl, ServiceLogin.ServiceUser ?? "", ServiceLogin.GetServicePassword() ?? "", ServiceLogin.PreAuthenticate);
        }

        /// <summary>
        /// What the properties map: COMOS name, label and description, and the nested names of
        /// the attributes.
        /// </summary>
        protected static T CreateInterfaceInformation<T>(IEnumerable<MetaProxyProperty> properties) where T : InterfaceInformation, new()
        {
            T information = new T();
            List<string> nestedNames = new List<string>();
            foreach (MetaProxyProperty property in properties)
            {
                if (property.Name == ComosNames.Name) information.ProcessName = true;
                else if (property.Name == ComosNames.Label) information.ProcessLabel = true;
                else if (property.Name == ComosNames.Description || property.Name == ComosNames.MultiLanguageDescription) information.ProcessDescription = true;
                else if (ComosNames.TryGetValidNestedName(property, out string nestedName) && !nestedNames.Contains(nestedName)) nestedNames.Add(nestedName);
            }
            information.NestedNames = nestedNames.ToArray();
            return information;
        }

        private static void RunProcessors(BulkProcessor[] processors, List<ProxyUpdateInformationBase> result)
        {
            if (processors == null) return;
            foreach (BulkProcessor processor in processors)
            {
                List<ProxyUpdateInformationBase> processed = processor?.Execute();
                if (processed != null) result.AddRange(processed);
            }
        }
    }
}
