using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Interface;
using CYVIVEX.Interface.Scanner;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
    /// <summary>
    /// Export executor which evalutates all Cyvivex proxies marked for export
    /// </summary>
    public class ExportExecutor : BaseCUIExecutor, IExtendedInterfaceExecutor
    {
        /// <summary>
        /// Attributes key whose int value caps how many proxies the export scanner returns.
        /// </summary>
        public const String MAX_ITEMS = "max_proxies";

        private List<ExportStatusScanner> m_scanners = new List<ExportStatusScanner>();

        public ExportExecutor(InterfaceExecution execution) : base(execution) { }

        /// <summary>
        /// Indicates if proxies which hashes are not changed should be reset to EXPORT_NOT_SET status
        /// </summary>
        public bool ResetProxyExportStateIfNotChanged { get; set; } = true;

        /// <summary>
        /// Indicates if proxies should be reset to EXPORT_NOT_SET status if not ready for export
        /// </summary>
        public bool ResetProxyExportHashIfNotExportReady { get; set; } = true;

        /// <summary>
        /// Exports the loaded proxies, then revisits the items the scanner filtered out as
        /// unchanged.
        /// </summary>
        public override IList<ProxyUpdateInformationBase> Execute()
        {
            var result = new List<ProxyUpdateInformationBase>();

            // Update by CyvivexProxy (i.e. initiate export) or Comos proxy (update cyvivex proxy)
            result.AddRange(CreateProxyManagerInstance()
                .UpdateCyvivexToProxy(Proxies));

            // reset all proxies which contents have not changed
            if (ResetProxyExportStateIfNotChanged || ResetProxyExportHashIfNotExportReady)
            {
                foreach (Proxy proxy in m_scanners.SelectMany(s => s.FilteredItems()))
                {
                    bool resetStatus = ResetProxyExportStateIfNotChanged;
                    if (proxy is ComosProxy comosProxy)
                    {
                        if (ResetProxyExportHashIfNotExportReady && comosProxy.WriteToExternalEnabled() == false)
                        {
                            resetStatus = false;
                            comosProxy.EXPORT_HASH = 0;
                        }
                    }
                    if (resetStatus)
                    {
                        proxy.ExportStatus = ProxyExportStatus.EXPORT_NOT_SET;
                    }
                    // Each filtered item is saved even when neither flag changed anything on it.
                    proxy.Save();
                }
            }
            PostProcessExecutionResult(result);
            return result;
        }

        /// <summary>
        /// Keeps the scanner of each meta proxy so Execute can read their filtered items; a MAX_ITEMS
        /// value that is not an int is ignored and no limit applies.
        /// </summary>
        protected override IProxyScanner GetProxyScannerInstance(MetaProxy metaProxy)
        {
            ExportStatusScanner scanner;
            if (Attributes != null &&
                Attributes.TryGetValue(MAX_ITEMS, out object maxItems) && maxItems is int max_proxies)
            {
                scanner = CreateProxyScannerInstance(metaProxy, max_proxies);
            }
            else
            {
                scanner = CreateProxyScannerInstance(metaProxy);
            }
            m_scanners.Add(scanner);
            return scanner;
        }

        protected virtual ExportStatusScanner CreateProxyScannerInstance(MetaProxy metaProxy, int? maxProxies = null)
        {
            InterfaceAdministration admin = (InterfaceAdministration)Execution.MetaClass;
            return new ExportStatusScanner(metaProxy, (ComosLogin)admin.ServiceLogin, maxProxies);
        }

        protected override bool ProxyHasCorrectStatus(Proxy proxy)
        {
            return base.ProxyHasCorrectStatus(proxy) && proxy.ExportStatus == ProxyExportStatus.EXPORT_READY;
        }

        /// <summary>
        /// Deleted exports without a service login get one evaluated; if none can be set, the proxy
        /// is put back to EXPORT_READY because the delete cannot be written without a login.
        /// </summary>
        protected override void PostProcessExecutionResult(IList<ProxyUpdateInformationBase> result)
        {
            base.PostProcessExecutionResult(result);
            if (result != null)
            {
                foreach (ProxyExportInformation proxyInformation in result.OfType<ProxyExportInformation>())
                {
                    if (proxyInformation.ProxyInstance != null)
                    {
                        ComosProxy proxy = proxyInformation.ProxyInstance as ComosProxy;
                        if (proxy != null && proxy.ExportStatus == ProxyExportStatus.EXPORT_DELETED && proxy.ServiceLogin == null)
                        {
                            // Evaluate login
                            ComosLogin login = proxy.EvaluateServiceLogin();
                            if(login != null)
                            {
                                try
                                {
                                    proxy.SetServiceLoginAndProject(login, login.Project);
                                }
                                catch (Exception exc)
                                {
                                    // A failure to assign the login is logged, and the check below
                                    // then returns the proxy to EXPORT_READY.
                                    CYVIVEXKernel.LogException(CUILogCodes.EXC_SET_SERVICE_LOGIN_AND_PROJECT, this, exc);
                                }
                            }
                            if(proxy.ServiceLogin == null)
                            {
                                // there is no login (and hence no write access like COMOS service delete
                                // instead: mark it as ready for export again
                                proxy.ExportStatus = ProxyExportStatus.EXPORT_READY;
                                proxyInformation.Status = ProxyExportStatus.EXPORT_READY;
                            }
                        }
                    }
                }
            }
        }
    }
}
