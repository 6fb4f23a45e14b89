/*
 * Interface executor that pushes the queued proxies of one turnaround project into the system.
 * GetProxyScannerInstance reads the project from Attributes under TURNAROUND_PROJECT, the key
 * ApplyImportedDataJob fills, and scans for that project's queued proxies. Execute updates Proxies
 * through the proxy manager and passes the results to UpdateTargetReferences, which does nothing
 * here and is left for subclasses to fill.
 */
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.Interface.Scanner;

namespace CYVIVEX.DALVAVO.Service
{
    public class ImportExecutor : InterfaceExecutionBase, IExtendedInterfaceExecutor
    {
        public static string TURNAROUND_PROJECT = "_prj";

        public ImportExecutor(CYVIVEXEnvironment environment) : base(environment)
        {
        }

        public Dictionary<string, object> Attributes { get; set; }

        public override IList<ProxyUpdateInformationBase> Execute()
        {
            // Cast throws InvalidCastException if any update result is not a
            // ProxyUpdateInformationBase.
            var result = CreateProxyManagerInstance().UpdateProxyToCyvivex(Proxies).Cast<ProxyUpdateInformationBase>().ToList();

            UpdateTargetReferences(result);

            return result;
        }

        protected override IProxyScanner GetProxyScannerInstance(MetaProxy metaProxy)
        {
            if (Attributes != null)
            {
                if (Attributes.TryGetValue(TURNAROUND_PROJECT, out var projectAttributeValue))
                {
                    if (projectAttributeValue is TurnaroundProject project)
                    {
                        if (project.GetProxy() is ProjectTurnaroundProxy projectTurnaroundProxy)
                        {
                            return new ProxyByImportStatusScanner(metaProxy, ProxyImportStatus.Queued, projectTurnaroundProxy);
                        }
                    }
                }
            }

            // Returned when Attributes is null, lacks the key, holds something other than a
            // TurnaroundProject, or the project's proxy is not a ProjectTurnaroundProxy.
            return null;
        }

        /// <summary>
        /// Updates the in ApplyData created ProxyID for object on the remote system
        /// </summary>
        /// <param name="updateResult"></param>
        protected virtual void UpdateTargetReferences(IList<ProxyUpdateInformationBase> updateResult)
        {

        }
    }
}
