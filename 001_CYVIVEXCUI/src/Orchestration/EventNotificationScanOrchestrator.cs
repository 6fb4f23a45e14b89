/*
 * Applies optional JSON settings to the environment's scan service, starts the scan, and then
 * finishes both the scan service and the environment's local orchestrator queue.
 */
using CYVIVEX.CUI.EventNotification;
using CYVIVEX.CUI.Local;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask.TaskExecution;

namespace CYVIVEX.CUI.Orchestration
{
    /// <summary>
    /// Starts an EventNotification Scan that is running until Cyvivex is terminated or the Scan is interrupted.
    /// </summary>
    public class EventNotificationScanOrchestrator
    {
        /// <summary>
        /// A null request, empty JSON or failed deserialization skips all configuration, but the
        /// scan still starts.
        /// </summary>
        public static void Execute(IExecutionRequest executionRequest, CYVIVEXEnvironment cyvivexEnvironment)
        {
            ScanService scanService = ScanService.Instance(cyvivexEnvironment);

            if (executionRequest != null  && !string.IsNullOrEmpty(executionRequest.MethodParametersAsJson))
            {
                if (CYVIVEX.Service.JsonDeserializer.TryDeSerialize(executionRequest.MethodParametersAsJson, out ScanServiceParameter param))
                {
                    // Only settings present in the JSON are applied; null ones leave the scan
                    // service's current values unchanged.
                    if (param.ScanDelay.HasValue)
                    {
                        scanService.SetDelay(param.ScanDelay.Value);
                    }
                    if (param.ScanSize.HasValue)
                    {
                        scanService.SetScanSize(param.ScanSize.Value);
                    }
                    if (param.MaxProcessedProxies.HasValue)
                    {
                        scanService.SetMaxProcessedProxies(param.MaxProcessedProxies.Value);
                    }
                    if (param.MaxProcessedNotifications.HasValue)
                    {
                        scanService.SetMaxProcessedNotifications(param.MaxProcessedNotifications.Value);
                    }
                    if (param.IdleMinutes.HasValue)
                    {
                        scanService.SetIdleMinutes(param.IdleMinutes.Value);
                    }                    
                }
            }

            scanService.Start();

            /// Just in case
            scanService.Finish();

            // Finishes the shared queue without clearing its static reference, unlike
            // LocalOrchestratorQueue.Terminate, so later Instance calls return this same finished
            // object.
            LocalOrchestratorQueue.Instance(cyvivexEnvironment).Finish();
        }
    }
}
