/*
 * Runs a delta read by first running a PollFromComosExecutor on the same execution and target meta
 * proxies. Every successfully polled proxy is added to Proxies, and then the inherited read runs
 * on them.
 */
using System.Collections.Generic;
using CYVIVEX.Interface;
using CYVIVEX.Interface.Scanner;

namespace CYVIVEX.CUI
{
    public class DeltaReadExecutor : ReadFromComosRestApiExecutor
    {
        public DeltaReadExecutor(InterfaceExecution execution) : base(execution) { }

        /// <summary>
        /// Without a scanner, LoadTargetProxiesReverse adds nothing.
        /// </summary>
        protected override IProxyScanner GetProxyScannerInstance(MetaProxy metaProxy)
        {
            return null;
        }

        public override IList<ProxyUpdateInformationBase> Execute()
        {
            EvaluateDeltaProxies();
            return base.Execute();
        }

        protected void EvaluateDeltaProxies()
        {
            PollFromComosExecutor pollExecutor = new PollFromComosExecutor(Execution);
            pollExecutor.TargetMetaProxies = TargetMetaProxies;
            // The poll executor schedules the next EX_DELTAREAD itself, subject to its own
            // DoScheduleFollowupExecution.
            IList<ProxyUpdateInformationBase> info = pollExecutor.Execute();
            foreach (ProxyUpdateInformationBase pInfo in info)
            {
                if (pInfo.Successfull)
                {
                    Proxies.Add(pInfo.ProxyInstance);
                }
            }
        }

        protected override InterfaceUpdateModes InterfaceUpdateMode
        {
            get
            {
                return InterfaceUpdateModes.EX_DELTAREAD;
            }
        }

        /// <summary>
        /// This executor never schedules follow-ups; the chaining is left to the poll step.
        /// </summary>
        protected override bool DoScheduleFollowupExecution(InterfaceUpdateModes mode)
        {
            return false;
        }
    }
}
