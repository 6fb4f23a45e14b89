/*
 * Polls the remote service for changes. It triggers an export of changes since a computed time
 * stamp, reads that export with retries, and maps each returned device to an existing proxy by
 * UID. A revision entry under a known document proxy instead gets a new revision proxy. Matched
 * proxies are marked READ_FROM_COMOS and reported as successful. The start time comes from the
 * chain of earlier executions linked through InfoTag, and the finally block always post-processes
 * and offers a follow-up EX_DELTAREAD.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;
using CYVIVEX.Interface.Scanner;

namespace CYVIVEX.CUI
{
    public class PollFromComosExecutor : BaseCUIExecutor
    {
        /// <summary>
        /// With a 5000 ms pause, up to 10 retries means at most 11 reads and about 50 seconds of
        /// waiting.
        /// </summary>
        private const int MAX_READ_TRIES = 10;

        private const int RETRY_SLEEP = 5000;

        /// <summary>
        /// Caps the time window at 1440 minutes (24 hours).
        /// </summary>
        private const int MAX_UPDATEINTERVAL_MINUTES = 1440;

        public PollFromComosExecutor(InterfaceExecution execution) : base(execution)
        {
            Execution = execution ?? throw new ArgumentNullException("InterfaceExecution must not be nulL!");
        }

        /// <summary>
        /// Devices come from the export response, so no scanner is needed.
        /// </summary>
        protected override IProxyScanner GetProxyScannerInstance(MetaProxy metaProxy)
        {
            return null;
        }

        public override IList<ProxyUpdateInformationBase> Execute()
        {
            IList<ProxyUpdateInformationBase> result = new List<ProxyUpdateInformationBase>();
            InterfaceAdministration admin = Execution.MetaClass as InterfaceAdministration;
            try
            {
                // Without an administration the result stays an empty list, and
                // ScheduleFollowupExecution then schedules nothing.
                if (admin != null)
                {
                    RestAPIHandler handler = RestAPIHandler.GetInstance(ServiceLogin.ServiceUrl, ServiceLogin.ServiceUser, ServiceLogin.GetServicePassword(), ServiceLogin.PreAuthenticate);
                    ExportInfo info = handler.TriggerExport(DatabaseID, Project, Overlay, GetUpdateSinceTS());

                    if(info != null)
                    {
                        // ReadExportAsync contains no await, so it runs to completion on this
                        // thread, sleeps included; GetResult rethrows any exception as is.
                        Task<List<Proxy>> task = ReadExportAsync(handler, info.ExportId);
                        foreach (Proxy proxy in task.GetAwaiter().GetResult())
                        {
                            proxy.ImportStatus = ProxyImportStatus.READ_FROM_COMOS;
                            result.Add(new ProxyUpdateInformation(proxy) { Successfull = true, Status = ProxyImportStatus.READ_FROM_COMOS });
                        }
                    }
                    else
                    {
                        // A null export yields a null result, which PostProcessExecutionResult
                        // ignores.
                        result = null;
                    }
                }
            }
            finally
            {
                // base implementation schedules follow up interface executions
                PostProcessExecutionResult(result);
                // Runs even when the read throws, so a failing poll can still queue the next delta
                // read.
                ScheduleFollowupExecution(InterfaceUpdateModes.EX_DELTAREAD);
            }

            return result;
        }

        /// <summary>
        /// Example: at 12:00, stdMax is 12:00 the previous day. If the last successful run finished
        /// at 09:00 today, 09:00 is used. If it finished two days ago, or there is none, stdMax is
        /// used. Times use local DateTime.Now.
        /// </summary>
        private DateTime GetUpdateSinceTS()
        {
            DateTime stdMax = DateTime.Now.Subtract(new TimeSpan(0, MAX_UPDATEINTERVAL_MINUTES, 0));
            InterfaceExecution priorExecution = Execution.InfoTag as InterfaceExecution;
            if (priorExecution != null)
            {
                DateTime priorFinishedTS = GetPriorExecutionFinishTimeStamp(priorExecution);
                if (stdMax < priorFinishedTS)
                {
                    return priorFinishedTS; // we can start where the last update finished successfully --> delta read
                }
            }
            return stdMax;
        }

        /// <summary>
        /// Follows InfoTag back through earlier executions until one is SUCCESSFUL.
        /// DateTime.MinValue means none was found, and it always loses to stdMax.
        /// </summary>
        private DateTime GetPriorExecutionFinishTimeStamp(InterfaceExecution priorExecution)
        {
            InterfaceExecution ie = priorExecution;
            while (ie != null && !ie.Status.Equals(InterfaceExecutionStatus.SUCCESSFUL))
            {
                ie = ie.InfoTag as InterfaceExecution; // InfoTag holds the pirorReadExecution
            }
            return ie != null ? ie.ExecutionFinishedTS : DateTime.MinValue;
        }


        private async Task<List<Proxy>> ReadExportAsync(RestAPIHandler handler, string export)
        {
            List<Proxy> result = new List<Proxy>();
            int retries = 0;
            ExportResponse response = null;
            // One read before the loop, then up to MAX_READ_TRIES more while the response is null.
            response = handler.ReadExport(export);
            while (response == null && retries < MAX_READ_TRIES)
            {
                System.Threading.Thread.Sleep(RETRY_SLEEP);
                response = handler.ReadExport(export);
                retries++;
            }

            if (response != null)
            {
                // A device not found among the target meta proxies is tried as a revision only
                // when it has an owner UID and a class; otherwise it is dropped.
                foreach (DeviceResponse device in response.Result)
                {
                    if (TryFindProxy(ComosNames.StandardizeComosUID(device.UID), out Proxy proxy))
                    {
                        result.Add(proxy);
                    }
                    else if (device.Owner != null && device.Owner.UID != null && device.Class != null)
                    {
                        ProcessRevision(device, ref result);
                    }
                }
            }
            return result;
        }

        private void ProcessRevision(DeviceResponse item, ref List< Proxy> result)
        {
            String ownerUidLastChar = item.Owner.UID.Substring(item.Owner.UID.Length - 1);
            // A new proxy is created only for class "R" whose owner UID does not end in "R" and
            // whose owner is found as a ComosDocumentProxy.
            if (item.UID != null && item.Class.Equals("R") && !ownerUidLastChar.Equals("R") && TryFindProxy(item.Owner.UID, out Proxy parentProxy) && parentProxy is ComosDocumentProxy)
            {
                MetaProxy revisionMeta = ((ComosDocumentProxy)parentProxy).GetRevisionMetaProxy();
                if (revisionMeta != null)
                {
                    // The device UID was not found earlier, so a new revision proxy is created,
                    // given the standardized UID, and saved right away.
                    ComosRevisionProxy newProxy = (ComosRevisionProxy)revisionMeta.CreateNewInstance();
                    newProxy.ComosUID = ComosNames.StandardizeComosUID(item.UID);
                    newProxy.Save();
                    result.Add(newProxy);
                }
            }
        }

        /// <summary>
        /// Tries each ComosMetaProxy among the targets in order and stops at the first one that
        /// loads a proxy with this UID; other meta proxy types are skipped.
        /// </summary>
        private bool TryFindProxy(string ComosObjectUid, out Proxy proxy)
        {
            proxy = null;
            IExternalPrimaryKey[] primaryKeys = new IExternalPrimaryKey[]
            {
                new ExternalPrimaryKey<string>(ComosNames.UID, ComosNames.StandardizeComosUID(ComosObjectUid))
            };

            foreach(ComosMetaProxy mProxy in TargetMetaProxies.OfType<ComosMetaProxy>())
            {
                if(Environment.GetProxyManager().TryLoadProxyExt(mProxy,primaryKeys, false, out proxy))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
