/*
 * Runs a single background worker that repeatedly queries for event notifications still marked
 * NotProcessed, processes them and records how each one ended. OnStarting queues Scan as the task.
 * PerformTask runs it, hands the batch to ProcessItems or ProcessNoItemsFound, and queues the same
 * delegate again unless the worker is stopping. ProcessItems merges notifications into groups per
 * database key and body identity. PreProcessRequest enriches each group's body with proxy, login
 * and interface administration, then the matching processors run and their result is folded into
 * every notification of the group. Proxies of successful processors are read at once or covered by
 * a scheduled update, and lifetime limits or idle time stop the worker.
 */
using Notification.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYVIVEX.CUI.Local;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.EventNotification
{
    /// <summary>
    /// Implements a task that scans regularly for unprocessed notifications.
    /// </summary>
    public class ScanService : TaskWorker<Func<CYVIVEXClassList<EventNotification>>>
    {
        /// <summary>
        /// Guards creation and removal of the single instance in Instance and Terminate.
        /// </summary>
        private static object m_lockObj = new object();
        /// <summary>
        /// Holds the one worker; Terminate resets it to null so that the next Instance call builds
        /// a new one.
        /// </summary>
        private static ScanService m_instance = null;

        #region Members
        /// <summary>
        /// The sleep duration (in milliseconds) between two scans.
        /// </summary>
        public const int SLEEP = 10000;
        /// <summary>
        /// Idle minutes before service terminates, if no items are found.
        /// </summary>
        public const double MAX_IDLE_MINUTES = 5.0;
        /// <summary>
        /// The minimum interval (in minutes) used when scheduling an update.
        /// </summary>
        private const int MIN_UPDATEINTERVAL_MINUTES = 30;
        /// <summary>
        /// The default delay (in seconds) before a notification is processed.
        /// </summary>
        public const int SCAN_DELAY_SECONDS = 0;
        /// <summary>
        /// The maximum number of items being scanned at once.
        /// </summary>
        public const int MAX_SCAN_SIZE = 2500;
        /// <summary>
        /// The maximum number of proxies, whose execution will be scheduled.
        /// </summary>
        public const int MAX_PROCESSED_PROXIES = 25000;
        /// <summary>
        /// The maximum number of notifications, whose execution will be scheduled.
        /// </summary>
        public const int MAX_PROCESSED_NOTIFICATIONS = 20000;



        /// <summary>
        /// These limits start at the constants and change only through the Set methods, which
        /// ignore out-of-range values.
        /// </summary>
        private int m_maxScanSize = MAX_SCAN_SIZE;
        private int m_delayInSeconds = SCAN_DELAY_SECONDS;
        private int m_maxProxies = MAX_PROCESSED_PROXIES;
        /// <summary>
        /// Running total of proxies handed to JIT reads or update scheduling since this instance
        /// was created; it is never reset.
        /// </summary>
        private int m_processedProxies = 0;
        private int m_maxNotifications = MAX_PROCESSED_NOTIFICATIONS;
        /// <summary>
        /// Running total of notifications in batches passed to ProcessItems since creation,
        /// compared against m_maxNotifications.
        /// </summary>
        private int m_processedNotifications = 0;
        private double m_idleMinutes = MAX_IDLE_MINUTES;
        /// <summary>
        /// Starts at construction time, so a worker that never finds anything becomes eligible to
        /// stop once the idle period has passed after creation.
        /// </summary>
        private DateTime m_lastTimeItemsFound = DateTime.Now;
        /// <summary>
        /// Static, so every instance shares the logins cached per database, project and overlay;
        /// all access goes through cacheLock, and OnStopping replaces the dictionary with an empty
        /// one.
        /// </summary>
        protected static Dictionary<string, ComosLogin> m_loginCache = new Dictionary<string, ComosLogin>();
        protected static object cacheLock = new object();

        /// <summary>
        /// Gets the environment.
        /// </summary>
        protected CYVIVEXEnvironment Environment
        {
            // Set only in the constructor; every query, proxy lookup and the environment
            // comparison in Terminate use it.
            get;
            private set;
        }
        #endregion

        #region Construction
        /// <summary>
        /// Private, so workers are created only through Instance, which keeps a single one at a
        /// time.
        /// </summary>
        private ScanService(CYVIVEXEnvironment environment)
        {
            // A null environment fails here rather than later during a scan.
            Environment = environment ?? throw new ArgumentNullException(nameof(environment));
            // Configures the base worker with SleepAfterAudit and a pause of SLEEP, 10000
            // milliseconds, between scans.
            SleepAfterAudit = true;
            SleepDurationMillis = SLEEP;
        }

        /// <summary>
        /// Sets the delay for the notifications to be processed - it ensures, that the last update of a notification 
        /// is at leat older than the delay.
        /// </summary>
        /// <param name="seconds">The delay in seconds.</param>
        public void SetDelay(int seconds)
        {
            // Negative values are ignored; zero lets a notification be taken as soon as its
            // creation time is not later than now.
            if (seconds >= 0)
            {
                m_delayInSeconds = seconds;
            }
        }



        /// <summary>
        /// Sets the scan size of the service.
        /// </summary>
        /// <param name="scanSize">Size of the scan.</param>
        public void SetScanSize(int scanSize)
        {
            // Zero or negative sizes are ignored, so a scan can always return at least one item.
            if (scanSize > 0)
            {
                m_maxScanSize = scanSize;
            }
        }

        /// <summary>
        /// Sets the maximum proxies to be processed.
        /// </summary>
        /// <param name="proxies">The proxies.</param>
        public void SetMaxProcessedProxies(int proxies)
        {
            // Zero is accepted and disables the proxy limit, because ProcessedProxiesExceeded
            // checks only a positive maximum; negative values are ignored.
            if (proxies >= 0)
            {
                m_maxProxies = proxies;
            }
        }

        /// <summary>
        /// Sets the maximum notifications to be processed.
        /// </summary>
        /// <param name="notifications">The notifications.</param>
        public void SetMaxProcessedNotifications(int notifications)
        {
            // Zero is accepted and disables the notification limit, because
            // ProcessedNotificationsExceeded checks only a positive maximum; negative values are
            // ignored.
            if (notifications >= 0)
            {
                m_maxNotifications = notifications;
            }
        }

        /// <summary>
        /// Sets the idle minutes, before the service terminates if no new items are found.
        /// </summary>
        /// <param name="value">The value in minutes.</param>
        public void SetIdleMinutes(double value)
        {
            // Only positive values are accepted. With 0.5, for example, the worker may stop after
            // 30 seconds without items, provided the orchestrator queue is not busy.
            if (value > 0)
            {
                m_idleMinutes = value;
            }
        }

        /// <summary>
        /// Returns the only instance of this resource.
        /// </summary>
        /// <param name="environment">The environment.</param>
        /// <returns></returns>
        public static ScanService Instance(CYVIVEXEnvironment environment)
        {
            // Locking means two concurrent first calls cannot build two workers.
            lock (m_lockObj)
            {
                // The environment is used only on first creation; later calls return the existing
                // worker even when they pass a different environment.
                if (m_instance == null)
                {
                    m_instance = new ScanService(environment);
                }
            }
            return m_instance;
        }

        /// <summary>
        /// Terminates the <see cref="ScanService"/>
        /// </summary>
        public static void Terminate(CYVIVEXEnvironment environment = null)
        {
            lock (m_lockObj)
            {
                if (m_instance != null)
                {
                    // A null environment terminates whatever worker exists; otherwise only a
                    // worker built for an equal environment is finished and dropped.
                    if (environment == null || m_instance.Environment.Equals(environment))
                    {
                        // Finishes the worker, then clears the field so the next Instance call
                        // creates a fresh one.
                        m_instance.Finish();
                        m_instance = null;
                    }
                }
            }
        }
        #endregion



        #region TaskWorker overrides
        /// <summary>
        /// See <see cref="TaskWorker{T}.PerformTask"/>.
        /// </summary>
        /// <param name="audit">See <see cref="TaskWorker{T}.PerformTask"/>.</param>
        protected override void PerformTask(Func<CYVIVEXClassList<EventNotification>> audit)
        {
            // Runs the delegate queued in OnStarting, which is Scan, to obtain this round's batch.
            CYVIVEXClassList<EventNotification> items = audit?.Invoke();
            if (items.Count == 0)
            {
                ProcessNoItemsFound();
            }
            else
            {
                ProcessItems(items);
            }
            // Re-queueing the same delegate keeps the scan loop going; once the worker is
            // stopping, no further round is queued.
            if (!IsStopping)
            {
                AddTask(audit);
            }
        }

        /// <summary>
        /// See <see cref="TaskWorker{T}.OnStarting"/>.
        /// </summary>
        public override void OnStarting()
        {
            // Queues the first scan; PerformTask queues every later one itself.
            AddTask(Scan);
        }

        /// <summary>
        /// See <see cref="TaskWorker{T}.OnStopping"/>.
        /// </summary>
        public override void OnStopping()
        {
            // Replacing the shared cache under its lock means logins, including cached misses, are
            // looked up again after the next start.
            lock (cacheLock)
            {
                m_loginCache = new Dictionary<string, ComosLogin>();
            }
            CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_TERMINATED, "Terminated.", this);
        }
        #endregion

        #region Scanning
        /// <summary>
        /// Scans for notificatios.
        /// </summary>
        /// <returns>The found items.</returns>
        protected virtual CYVIVEXClassList<EventNotification> Scan()
        {
            CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_STARTED, "Scanning for items.", this);
            CYVIVEXClassList<EventNotification> items = new CYVIVEXClassList<EventNotification>();
            try
            {
                // The query is restricted to the NotProcessed status, so notifications that have
                // been saved with any other status are not found again.
                Query query = Query.CreateTemporaryInstance(Environment, EventNotification.SystemMetaClass(Environment));
                query.AddSearchCriterion(ComosNames.NOTIFICATON_EVENT_STATUS, (int)EventNotificationStatus.NotProcessed);
                foreach (EventNotification item in query.Evaluate().OfType<EventNotification>())
                {
                    // Only items at least m_delayInSeconds old are taken. For example, with a
                    // delay of 60, a notification created 45 seconds ago is skipped now and picked
                    // up by a later scan.
                    if ((DateTime.Now.Subtract(item.CreationTimeStamp).TotalSeconds) >= m_delayInSeconds)
                    {
                        items.Add(item);
                        // Stops reading query results once the batch holds m_maxScanSize items;
                        // the rest stay NotProcessed for the next round.
                        if (items.Count >= m_maxScanSize)
                        {
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failing query is logged and the items gathered so far are still returned, so
                // an error yields a smaller or empty batch instead of an exception in PerformTask.
                CYVIVEXKernel.LogException(CUILogCodes.EXC_SCAN_NOTIFICATIONS, this, ex);
            }
            CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_PROCESSING, string.Format("Scanned {0} items.", items.Count), this);
            return items;
        }
        #endregion

        #region Processing
        /// <summary>
        /// processes the case in which no items were found.
        /// </summary>
        private void ProcessNoItemsFound()
        {
            CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_PROCESS_NO_ITEMS_FOUND, "No items found.", this);
            // Idle time counts from the last batch that contained items, or from construction if
            // none has.
            TimeSpan idle = DateTime.Now.Subtract(m_lastTimeItemsFound);
            // Stops only when the idle limit is exceeded and the local orchestrator queue is not
            // busy. With the default 5 minutes and 10-second pauses, about thirty empty scans pass
            // before this can trigger.
            if (idle.TotalMinutes > m_idleMinutes && !LocalOrchestratorQueue.Instance(Environment).IsBusy)
            {
                CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_PROCESS_NO_ITEMS_FOUND_TERMINATE, "Terminating the scanner.", this);
                Stop(false);
            }
        }

        /// <summary>
        /// A group of notifications, which had been inserted by the same requests and concerns the same elements.
        /// This is to avoid multiple processing of the same objects, if more than one notification is found, which
        /// references the same objects. 
        /// </summary>
        private class GroupedEventNotifications
        {
            /// <summary>
            /// Gets or sets the request.
            /// </summary>
            /// <value>The request.</value>
            public NotificationBody Body { get; set; }
            /// <summary>
            /// Gets or sets the notifications.
            /// </summary>
            /// <value>The notifications.</value>
            public List<EventNotification> Notifications { get; set; }
            /// <summary>
            /// Gets or sets the database key.
            /// </summary>
            /// <value>The database key.</value>
            public string DbKey { get; set; }
        }

        /// <summary>
        /// Groups the notifications.
        /// </summary>
        /// <param name="notifications">The notifications.</param>
        /// <returns></returns>
        private List<GroupedEventNotifications> GroupingNotifications(CYVIVEXClassList<EventNotification> notifications)
        {
            // Groups form in order of first appearance: each body of each notification joins the
            // first group with the same database key and the same project, system and working
            // overlay, or starts a new group.
            List<GroupedEventNotifications> groupedEventNotifications = new List<GroupedEventNotifications>();
            bool found = false;
            foreach (EventNotification notification in notifications)
            {
                if (notification.NotificationRequest?.Body != null)
                {
                    foreach (NotificationBody body in notification.NotificationRequest.Body)
                    {

                        foreach (GroupedEventNotifications groupedNotification in groupedEventNotifications)
                        {
                            // Reset for each candidate group; after the loop it is true only if
                            // the loop broke on a match.
                            found = false;
                            if (groupedNotification.DbKey.Equals(notification.DBKey))
                            {
                                if (groupedNotification.Body.ProjectUid == body.ProjectUid
                                    && groupedNotification.Body.SystemUid == body.SystemUid
                                    && groupedNotification.Body.WorkingOverlayId == body.WorkingOverlayId)
                                {
                                    // The new body's events are appended in a fresh array that
                                    // replaces the Events of the group's body, which is the body
                                    // object of the notification that created the group. Example:
                                    // a group holding [e1] merged with a body holding [e2, e3]
                                    // ends with [e1, e2, e3].
                                    List<Notification.Models.Event> ev = new List<Notification.Models.Event>(groupedNotification.Body.Events);
                                    ev.AddRange(body.Events);
                                    groupedNotification.Body.Events = ev.ToArray();
                                    // Recording the notification here means it receives this
                                    // group's result when statuses are updated.
                                    groupedNotification.Notifications.Add(notification);
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (!found)
                        {
                            // A body that matched no group becomes a group of its own, holding
                            // this body and this notification.
                            AddNewGroupedItem(notification, body, ref groupedEventNotifications);
                        }

                    }
                }
            }
            return groupedEventNotifications;
        }

        /// <summary>
        /// Adds a new grouped item in the cases, if the new notification cant be combined with any precessed notification
        /// </summary>
        /// <param name="notification">The notification.</param>
        /// <param name="body">The body.</param>
        /// <param name="groupedEvents">The grouped events.</param>
        private static void AddNewGroupedItem(EventNotification notification, NotificationBody body, ref List<GroupedEventNotifications> groupedEvents)
        {
            if (groupedEvents != null)
            {
                groupedEvents.Add(new GroupedEventNotifications()
                {
                    Body = body,
                    DbKey = notification.DBKey,
                    Notifications = new List<EventNotification> { notification }
                });
            }
        }

        /// <summary>
        /// Processes the items.
        /// </summary>
        /// <param name="notifications">The notifications.</param>
        private void ProcessItems(CYVIVEXClassList<EventNotification> notifications)
        {
            // Null or empty input does nothing, not even updating the last-found time.
            if (notifications != null && notifications.Count > 0)
            {
                int processedNotifications = 0;
                int successProcessedNotifications = 0;
                // Grouping first means a system touched by several notifications in one batch is
                // processed once.
                List<GroupedEventNotifications> groupedEventNotifications = GroupingNotifications(notifications);
                String logString = String.Format("Notification-Scan: Processing {0} notifications, resulting in {1} groupedEventNotifications", notifications.Count, groupedEventNotifications.Count);
                CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_PROCESS_ITEMS_FOUND, logString, this);
                CYVIVEXKernel.LogInformation(MethodBase.GetCurrentMethod(), CUILogCodes.INFO_SCAN_START, logString, this);
                CYVIVEXClassList<EventNotification> notificationsToUpdate = new CYVIVEXClassList<EventNotification>();
                // Resets the idle clock used by ProcessNoItemsFound as soon as a non-empty batch
                // arrives, before any processing step can fail.
                m_lastTimeItemsFound = DateTime.Now;
                // Collects, per interface administration, the distinct proxies of successful
                // processors, so that each administration gets one JIT read or one scheduling
                // check after all groups are done.
                Dictionary<InterfaceAdminWrapper, CYVIVEXClassList<Proxy>> proxiesByAdmin = new Dictionary<InterfaceAdminWrapper, CYVIVEXClassList<Proxy>>();
                foreach (GroupedEventNotifications groupedNotification in groupedEventNotifications)
                {
                    // Each group is processed as its own single-body request that carries the
                    // group's database key.
                    NotificationRequest request = new NotificationRequest() { DbKey = groupedNotification.DbKey };
                    request.Body = new NotificationBody[] { groupedNotification.Body };
                    // Groups without a database key are skipped entirely; their notifications keep
                    // their status and are not collected for saving.
                    if (request != null && !string.IsNullOrEmpty(groupedNotification.DbKey))
                    {
                        // Stays NoProcessorFound when preprocessing fails, so the notifications
                        // still get a final status.
                        EventNotificationStatus result = EventNotificationStatus.NoProcessorFound;
                        if (PreProcessRequest(request))
                        {

                            List<NotificationProcessor> processors = CreateProcessors(request);
                            // DoProcess runs every processor and condenses their outcomes into one
                            // status for the group.
                            result = DoProcess(processors);
                            CYVIVEXKernel.LogVerbose(MethodBase.GetCurrentMethod(), CUILogCodes.VER_SCANSERVICE_PROCESSOR_STATE, string.Format("({0}) processors result={1}", processors.Count, Enum.GetName(typeof(EventNotificationStatus), result)), this);
                            foreach (NotificationProcessor processor in processors)
                            {
                                CYVIVEXKernel.LogVerbose(MethodBase.GetCurrentMethod(), CUILogCodes.VER_SCANSERVICE_PROCESSOR_RESULT, string.Format("{0} result={1}", processor.GetType().Name, processor.Success), this);
                                if (processor.Success)
                                {
                                    CYVIVEXClassList<Proxy> proxies = null;
                                    // Creates an administration's proxy list on first use;
                                    // AddUnique below keeps a proxy reached by several groups from
                                    // being counted twice.
                                    if (!proxiesByAdmin.TryGetValue(processor.Body.InterfaceAdministration, out proxies))
                                    {
                                        proxies = new CYVIVEXClassList<Proxy>();
                                        proxiesByAdmin.Add(processor.Body.InterfaceAdministration, proxies);
                                    }
                                    if (processor.Body.CyvivexProxy != null)
                                    {
                                        proxies.AddUnique(processor.Body.CyvivexProxy);
                                    }
                                }
                            }
                        }
                        foreach (EventNotification notification in groupedNotification.Notifications)
                        {
                            // Folds this group's result into the notification's current status, so
                            // a notification that sits in several groups ends with the combined
                            // outcome.
                            EventNotificationStatus currStatus = CumulateStatus(notification.Status, result);
                            notification.Status = currStatus;
                            // Only notifications with unsaved changes are collected, and AddUnique
                            // keeps a single entry for a notification that appears in several
                            // groups.
                            if (!notification.IsSaved())
                            {
                                notificationsToUpdate.AddUnique(notification);
                            }
                            processedNotifications++;
                            if (currStatus == EventNotificationStatus.SuccessfullyProcessed)
                            {
                                successProcessedNotifications++;
                            }
                        }
                    }
                }

                foreach (KeyValuePair<InterfaceAdminWrapper, CYVIVEXClassList<Proxy>> entry in proxiesByAdmin)
                {

                    // Each administration decides whether edited proxies are read right away or
                    // left to a scheduled update.
                    if (entry.Key.ReadEditedProxyJIT())
                    {
                        JITRead(entry.Key, entry.Value);
                    }
                    else
                    {
                        ScheduleUpdateTask(entry.Key);
                    }
                }
                // Saves every changed status in one call after all groups are processed, so the
                // next scan's NotProcessed query no longer returns these notifications.
                notificationsToUpdate.SaveAllItems();
                // Both totals accumulate over the scanner's lifetime. For example, with the
                // default limit of 20000 and full batches of 2500, the eighth batch reaches the
                // limit and stops the scanner. The proxy limit counts the proxies read or
                // scheduled.
                if (ProcessedNotificationsExceeded(notifications.Count) || ProcessedProxiesExceeded(proxiesByAdmin.Values.Sum(p => p.Count)))
                {
                    // The stop is requested only after the batch has been saved and its proxies
                    // read or scheduled.
                    Stop(false);
                }
                CYVIVEXKernel.LogInformation(MethodBase.GetCurrentMethod(), CUILogCodes.INFO_SCAN_FINISH, string.Format("Notification-Scan finished: Successfully processed {0} of {1} notifications.", successProcessedNotifications, processedNotifications), this);
            }
        }

        /// <summary>
        /// Determines whether the maximum number of processed notifications has been exceeded (and returns true, if this is the case) 
        /// </summary>
        /// <param name="notifications">The notifications.</param>
        /// <returns></returns>
        private bool ProcessedNotificationsExceeded(int notifications)
        {
            bool stop = false;
            // A maximum of zero disables the check, so the total is neither accumulated nor
            // compared.
            if (m_maxNotifications > 0)
            {
                try
                {
                    // Adds the whole batch size, whether or not processing succeeded. Example:
                    // with a limit of 5000 and batches of 2500, the first batch stays below and
                    // the second meets the limit.
                    m_processedNotifications += notifications;
                    stop = m_processedNotifications >= m_maxNotifications;
                }
                catch (Exception)
                {
                    // Any exception here is treated as reaching the limit.
                    stop = true;
                }
            }
            return stop;
        }

        /// <summary>
        /// Determines whether the maximum number of proxies has been scheduled for update (and returns true, if this is the case) 
        /// </summary>
        /// <param name="proxies">The number of scheduled proxies.</param>
        /// <returns></returns>
        private bool ProcessedProxiesExceeded(int proxies)
        {
            bool stop = false;
            // A maximum of zero disables the check, so the total is neither accumulated nor
            // compared.
            if (m_maxProxies > 0)
            {
                try
                {
                    // Adds the distinct proxies of this batch, summed over all administrations.
                    // Example: 200 proxies for one administration and 100 for another add 300.
                    m_processedProxies += proxies;
                    stop = m_processedProxies >= m_maxProxies;
                }
                catch (Exception)
                {
                    stop = true;
                }
            }
            return stop;
        }

        /// <summary>
        /// Cumulates the status. This is to capture all results of a process wich may consist of several processors.
        /// </summary>
        /// <param name="baseStatus">The current Status.</param>
        /// <param name="status">The new status.</param>
        /// <returns></returns>
        public static EventNotificationStatus CumulateStatus(EventNotificationStatus baseStatus, EventNotificationStatus status)
        {
            // The notification's stored status decides how the new result is combined; Unknwon and
            // NotProcessed take the new result unchanged, which is the case for freshly scanned
            // notifications.
            switch (baseStatus)
            {
                case EventNotificationStatus.Unknwon:
                case EventNotificationStatus.NotProcessed:
                    return status;
                // A success combined with a missing or failed processor is downgraded. Example:
                // SuccessfullyProcessed then NoProcessorFound gives PartlyProcessed;
                // SuccessfullyProcessed then ProcessedWithError reaches the default branch and
                // gives ProcessedWithError.
                case EventNotificationStatus.SuccessfullyProcessed:
                    switch (status)
                    {
                        case EventNotificationStatus.Unknwon:
                        case EventNotificationStatus.NotProcessed:
                        case EventNotificationStatus.SuccessfullyProcessed:
                            return EventNotificationStatus.SuccessfullyProcessed;
                        case EventNotificationStatus.PartlyProcessed:
                        case EventNotificationStatus.NoProcessorFound:
                            return EventNotificationStatus.PartlyProcessed;
                        default:
                            return EventNotificationStatus.ProcessedWithError;
                    }
                // A partial result stays partial unless an error arrives.
                case EventNotificationStatus.PartlyProcessed:
                    if (status == EventNotificationStatus.ProcessedWithError)
                    {
                        return EventNotificationStatus.ProcessedWithError;
                    }
                    else
                    {
                        return EventNotificationStatus.PartlyProcessed;
                    }
                // An error is final; no later result lifts it.
                case EventNotificationStatus.ProcessedWithError:
                    return EventNotificationStatus.ProcessedWithError;
                // NoProcessorFound followed by a full or partial success becomes PartlyProcessed,
                // followed by an error becomes ProcessedWithError, and otherwise stays as it is.
                case EventNotificationStatus.NoProcessorFound:
                    switch (status)
                    {
                        case EventNotificationStatus.ProcessedWithError:
                            return EventNotificationStatus.ProcessedWithError;
                        case EventNotificationStatus.SuccessfullyProcessed:
                        case EventNotificationStatus.PartlyProcessed:
                            return EventNotificationStatus.PartlyProcessed;
                        default:
                            return EventNotificationStatus.NoProcessorFound;
                    }

                // Any status not listed above maps to Unknwon.
                default:
                    return EventNotificationStatus.Unknwon;
            }
        }

        /// <summary>
        /// Tries to find any schedule.
        /// </summary>
        /// <param name="ifAdmin">The if admin.</param>
        private void ScheduleUpdateTask(InterfaceAdminWrapper ifAdmin)
        {
            CYVIVEXKernel.LogVerbose(MethodBase.GetCurrentMethod(), CUILogCodes.VER_SCANSERVICE_SCHEDULE_UPDATE, "Trying to schedule update task: IfAdmin=" + ifAdmin?.InterfaceAdministration?.Name, this);
            // Scheduling is considered only when the administration has a positive update
            // interval.
            if (ifAdmin != null && ifAdmin.InterfaceAdministration.UpdateInvterval > 0)
            {
                CYVIVEXClassList<InterfaceExecution> executions = ifAdmin.InterfaceAdministration.ScheduledExecutions(InterfaceUpdateModes.Normal);
                // An existing Normal schedule is left untouched, so repeated batches do not pile
                // up executions.
                if (executions == null || executions.Count <= 0)
                {
                    // The run time is at least MIN_UPDATEINTERVAL_MINUTES ahead. Example: an
                    // interval of 10 gives now plus 30 minutes, and an interval of 45 gives now
                    // plus 45 minutes.
                    DateTime updateTime = DateTime.Now.AddMinutes(Math.Max(MIN_UPDATEINTERVAL_MINUTES, ifAdmin.InterfaceAdministration.UpdateInvterval));
                    InterfaceExecution interfaceExecution;
                    ifAdmin.InterfaceAdministration.Schedule(InterfaceUpdateModes.Normal, updateTime, out interfaceExecution);
                }
            }
        }

        /// <summary>
        /// Does the processing.
        /// </summary>
        /// <param name="processors">The processors.</param>
        /// <returns></returns>
        private EventNotificationStatus DoProcess(List<NotificationProcessor> processors)
        {
            EventNotificationStatus ret = EventNotificationStatus.Unknwon;
            if (processors != null && processors.Count > 0)
            {
                bool success = true;
                // success starts true and stays true only if every processor succeeds; error
                // starts true and stays true only if every processor fails.
                bool error = true;
                foreach (NotificationProcessor processor in processors)
                {
                    // Process is called before the flags are combined, so every processor runs
                    // even after an earlier one has failed.
                    bool result = processor.Process();
                    error = error && (!result);
                    success = success && result;
                }
                // Example: results true, false, true leave both flags false and give
                // PartlyProcessed; results that are all false give ProcessedWithError.
                if (success)
                {
                    ret = EventNotificationStatus.SuccessfullyProcessed;
                }
                else if (error)
                {
                    ret = EventNotificationStatus.ProcessedWithError;
                }
                else
                {
                    ret = EventNotificationStatus.PartlyProcessed;
                }
            }
            else
            {
                // A null or empty processor list, as when no body has an interface administration,
                // reports NoProcessorFound.
                ret = EventNotificationStatus.NoProcessorFound;
            }
            return ret;
        }

        /// <summary>
        /// Loads the proxy from comos ignoring cache.
        /// </summary>
        /// <param name="ifAdmin">The interface adminitration.</param>
        /// <param name="proxies">The proxies.</param>
        private void JITRead(InterfaceAdminWrapper ifAdmin, CYVIVEXClassList<Proxy> proxies)
        {
            CYVIVEXKernel.LogVerbose(MethodBase.GetCurrentMethod(), CUILogCodes.VER_SCANSERVICE_LAUNCH_JITREAD, "Trying to launch JITRead: IfAdmin=" + ifAdmin?.InterfaceAdministration?.Name + ", proxies=" + proxies?.Count, this);
            // Nothing is queued for a missing administration or an empty proxy list.
            if (ifAdmin != null && ifAdmin.InterfaceAdministration != null && proxies != null && proxies.Count > 0)
            {
                Client client = new Client(Environment);
                // All proxies of one administration go into a single batch read request.
                client.QueueJITBatchRead(ifAdmin.InterfaceAdministration, proxies);
            }
        }

        /// <summary>
        /// Pres the process request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>success</returns>
        private bool PreProcessRequest(NotificationRequest request)
        {
            bool result = false;
            // result becomes true once any body gets an interface administration, and later bodies
            // do not reset it; ProcessItems passes one body, so the result reflects that body.
            if (request != null && request.Body != null)
            {
                try
                {
                    foreach (NotificationBody body in request.Body)
                    {
                        // The delete and register flags are first taken from the body content;
                        // registration may be forced below.
                        body.DoDelete = NotificationProcessor.IsToDelete(body);
                        body.DoRegister = NotificationProcessor.IsNewInstance(body);
                        // Looks up an existing local proxy for the notified system; it is null
                        // when none exists yet.
                        body.CyvivexProxy = FindProxy(ComosNames.GetProjectUID(body.ProjectUid), ComosNames.GetOverlaytUID(body.WorkingOverlayId), ComosNames.GetComosUID(body.SystemUid, body.SystemType.Value));
                        // The login is resolved per database key, project and overlay through the
                        // cache in GetComosLogin.
                        ComosLogin login = GetComosLogin(request.DbKey, ComosNames.GetProjectUID(body.ProjectUid), ComosNames.GetOverlaytUID(body.WorkingOverlayId));
                        if (login != null)
                        {
                            string cDevUID = null;
                            string templateUID = null;
                            string docTypeUID = null;
                            // When a proxy exists, its stored CDevice and its meta class external
                            // key serve as the CDevice and template.
                            if (body.CyvivexProxy != null)
                            {
                                cDevUID = body.CyvivexProxy.GetComosCDevice(ComosProxy.ImportDirection.Import);
                                templateUID = ((MetaProxy)body.CyvivexProxy.MetaClass).ExternalKey;
                            }
                            // When neither is known, the system is treated as new: DoRegister is
                            // forced to true and the UIDs are read through the REST API; the
                            // return value is ignored because the out values are checked next.
                            if (string.IsNullOrEmpty(cDevUID) && string.IsNullOrEmpty(templateUID))
                            {
                                body.DoRegister = true;
                                TryGetCDeviceAndTemplateUID(login, body, out templateUID, out cDevUID, out docTypeUID);
                            }
                            // Any one of the three UIDs is enough to search for an interface
                            // administration; all three are converted with GetCDeviceUID first.
                            if (!string.IsNullOrEmpty(cDevUID) || !string.IsNullOrEmpty(templateUID) || !string.IsNullOrEmpty(docTypeUID))
                            {
                                body.ComosTemplateUID = ComosNames.GetCDeviceUID(templateUID);
                                body.ComosCDeviceUID = ComosNames.GetCDeviceUID(cDevUID);
                                body.ComosDocTypeUID = ComosNames.GetCDeviceUID(docTypeUID);
                                InterfaceAdminWrapper ifw = GetInterfaceAdministration(login, body.ComosTemplateUID, body.ComosCDeviceUID, body.ComosDocTypeUID, out ComosMetaProxy metaProxy);
                                if (ifw != null && ifw.InterfaceAdministration != null)
                                {
                                    CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_IF_ADMIN_FOUND, string.Format("InterfaceAdministration found. InterfaceAdministration= {0}. {1} Template:{2}. CDevice:{3}. DocumentType:{4}", ifw.InterfaceAdministration.UID, ComposeBodyLog(body, login), body.ComosTemplateUID, body.ComosCDeviceUID, body.ComosDocTypeUID), this);
                                    // Storing the administration and meta proxy on the body is
                                    // what lets CreateProcessors build a processor for it.
                                    body.InterfaceAdministration = ifw;
                                    body.MetaProxy = metaProxy;
                                    result = true;
                                }
                                else
                                {
                                    CYVIVEXKernel.LogWarning(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_IF_ADMIN_NOT_FOUND, this, "InterfaceAdministration not found. " + ComposeBodyLog(body, login) + ". cDevUID=" + cDevUID + ", templateUID=" + templateUID + ", docTypeUID=" + docTypeUID + ".");
                                }
                            }
                            else
                            {
                                CYVIVEXKernel.LogWarning(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_TEMPLATE_NOTE_FOUND, this, "Template not found. " + ComposeBodyLog(body, login));
                            }
                        }
                        else
                        {
                            CYVIVEXKernel.LogWarning(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_LOGIN_NOT_FOUND, this, "Login not found.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged and makes the whole request report failure, even if
                    // an earlier body had succeeded.
                    CYVIVEXKernel.LogException(CUILogCodes.EXC_PREPROCESS, this, ex);
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Composes the content of a log string for a singe body.
        /// </summary>
        /// <param name="body">The body.</param>
        /// <param name="login">The login.</param>
        /// <returns>The composed string</returns>
        private string ComposeBodyLog(NotificationBody body, ComosLogin login)
        {
            // Builds the login ID, proxy ID and system UID, with a dash for a missing login or
            // proxy; a null body gives an empty string.
            if (body != null)
            {
                string loginString = login != null ? login.ID : "-";
                string proxyString = body.CyvivexProxy != null ? body.CyvivexProxy.ID : "-";
                return "Login:" + loginString + ". Proxy:" + proxyString + ": Body:" + body.SystemUid + ".";
            }
            return "";
        }

        /// <summary>
        /// Tries to obtain cDevice and template through RESTAPI.
        /// </summary>
        /// <param name="login">The login.</param>
        /// <param name="body">The body.</param>
        private bool TryGetCDeviceAndTemplateUID(ComosLogin login, NotificationBody body, out string templateUID, out string cDeviceUID, out string docTypeUID)
        {
            CYVIVEXKernel.LogDebugOutput(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_FETCH_TEMPLATE_FROM_COMOS, string.Format("TryGetCDeviceAndTemplateUID for {0}, comosLogin:{1} ", body.SystemUid, login.UID), this);
            templateUID = null;
            cDeviceUID = null;
            docTypeUID = null;
            if (body != null && login != null)
            {
                // Connects with the login's URL, user name and service password.
                RestAPIHandler handler = RestAPIHandler.GetInstance(login.Url, login.UserName, login.GetServicePassword(), login.PreAuthenticate);
                if (handler != null)
                {
                    BulkDeviceResponse[] read = null;
                    // Requests only this system's UID and the two template specification names.
                    string[] uids = new string[] { ComosNames.GetComosUID(body.SystemUid, body.SystemType.Value) };
                    string[] specs = new string[] { ComosNames.NewTemplateIDNestedName, ComosNames.ObsoleteTemplateIDNestedName };
                    // Documents are read with the document call and every other system type with
                    // the device call.
                    switch (body.SystemType.Value)
                    {
                        case ComosNames.SYSTYPE_DOC:
                            read = handler.BulkReadDocuments(login.DbID, login.ProjectID, login.WorkingOverlayID, uids, specs);
                            break;
                        default:
                            read = handler.BulkReadDevices(login.DbID, login.ProjectID, login.WorkingOverlayID, uids, specs);
                            break;
                    }
                    if ((read != null) && (read.Length > 0))
                    {
                        foreach (BulkDeviceResponse dev in read)
                        {
                            // A document response carries the CDevice as CObject plus a document
                            // type; a device response carries the CDevice directly.
                            if (dev is BulkDocumentResponse doc)
                            {
                                if (doc.CObject != null && !string.IsNullOrEmpty(doc.CObject.UID))
                                {
                                    cDeviceUID = ComosNames.StandardizeComosUID(doc.CObject.UID);
                                }
                                if (doc.DocumentType != null && !string.IsNullOrEmpty(doc.DocumentType.UID))
                                {
                                    docTypeUID = ComosNames.StandardizeComosUID(doc.DocumentType.UID);
                                }
                            }
                            else
                            {
                                if (dev.CDevice != null && !string.IsNullOrEmpty(dev.CDevice.UID))
                                {
                                    cDeviceUID = ComosNames.StandardizeComosUID(dev.CDevice.UID);
                                }
                            }

                            if (dev.Specifications != null && dev.Specifications.Length > 0)
                            {
                                foreach (SpecificationResponse spec in dev.Specifications)
                                {
                                    if (spec.LinkObject != null)
                                    {
                                        // The new template specification wins: it ends the
                                        // specification loop at once, while the obsolete one is
                                        // taken only if no template is set yet. Example: with the
                                        // obsolete name listed first, its UID is set and then
                                        // overwritten by the new one.
                                        if (spec.NestedName.Equals(ComosNames.NewTemplateIDNestedName))
                                        {
                                            templateUID = ComosNames.StandardizeComosUID(spec.LinkObject.UID);
                                            break;
                                        }
                                        if (spec.NestedName.Equals(ComosNames.ObsoleteTemplateIDNestedName) && templateUID == null)
                                        {
                                            templateUID = ComosNames.StandardizeComosUID(spec.LinkObject.UID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        CYVIVEXKernel.LogWarning(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_FETCH_TEMPLATE_FROM_COMOS, this, "No RestAPI Data available for:" + body.SystemUid);
                    }
                }
            }
            // Success means a CDevice was found; a template alone still yields false.
            return !string.IsNullOrEmpty(cDeviceUID);
        }

        /// <summary>
        /// Finds the COMOS proxy.
        /// </summary>
        /// <param name="projectUID">The project uid.</param>
        /// <param name="overlayID">The overlay uid.</param>
        /// <param name="comosUid">The comos uid.</param>
        /// <returns></returns>
        private ComosProxy FindProxy(string projectUID, string overlayID, string comosUid)
        {
            var proxyMetaClass = ComosProxy.SystemMetaClass(Environment);
            if (proxyMetaClass != null)
            {
                // The lookup key is built from the standardized COMOS UID alone.
                ExternalPrimaryKey<string> extKey = new ExternalPrimaryKey<string>(ComosNames.UID, ComosNames.StandardizeComosUID(comosUid));
                if (Environment.GetProxyManager().TryLoadProxyExt(proxyMetaClass, new IExternalPrimaryKey[] { extKey }, false, out Proxy proxy))
                {
                    // A loaded proxy of another type is treated as not found.
                    if (proxy is ComosProxy)
                    {
                        return (ComosProxy)proxy;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the processors.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        private List<NotificationProcessor> CreateProcessors(NotificationRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            List<NotificationProcessor> ret = new List<NotificationProcessor>();
            // Bodies without an interface administration get no processor.
            foreach (NotificationBody body in request.Body)
            {
                if (body.InterfaceAdministration != null)
                {
                    // Deletion takes precedence over registration, and registration over update.
                    if (body.DoDelete)
                    {
                        ret.Add(new DeleteProcessor(body.InterfaceAdministration, request, body));
                    }
                    else if (body.DoRegister)
                    {
                        ret.Add(new RegistrationProcessor(body.InterfaceAdministration, request, body));
                    }
                    else
                    {
                        ret.Add(new UpdateProcessor(body.InterfaceAdministration, request, body));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Gets the comos login.
        /// </summary>
        /// <param name="dbKey">The database key.</param>
        /// <param name="project">The project uid.</param>
        /// <param name="overlay">The overlay uid.</param>
        /// <returns></returns>
        private ComosLogin GetComosLogin(string dbKey, string project, string overlay)
        {
            // Null parts are replaced by distinct placeholders so that the key stays stable.
            // Example: database key A, a null project and overlay O give A~nl1~O.
            string cacheKey = (dbKey ?? "nl0") + "~" + (project ?? "nl1") + "~" + (overlay ?? "nl2");
            ComosLogin login = null;
            lock (cacheLock) // do not access same objects
            {
                // The first login that reports itself responsible is cached; when none does, null
                // is cached too, so the search is not repeated until OnStopping clears the cache.
                if (!m_loginCache.TryGetValue(cacheKey, out login))
                {
                    foreach (ComosLogin item in ComosLogin.Logins(Environment))
                    {
                        if (item.IsResponsible(dbKey, project, overlay))
                        {
                            login = item;
                            break;
                        }
                    }
                    m_loginCache.Add(cacheKey, login);
                }
            }
            return login;
        }

        /// <summary>
        /// Gets the interface administration objects.
        /// </summary>
        /// <param name="login">The login.</param>
        /// <param name="cDeviceUID">The c device uid.</param>
        /// <returns></returns>
        private InterfaceAdminWrapper GetInterfaceAdministration(ComosLogin login, string templateUID, string cDeviceUID, string docTypeUID, out ComosMetaProxy metaProxy)
        {
            ComosMetaProxy theProxy = null;
            InterfaceAdminWrapper retIfAdmin = null;
            int matches = 0;
            string multipleMatches = null;
            // Checks every interface administration: a match that is a change-event processor ends
            // the search at once, and other matches are counted.
            foreach (InterfaceAdminWrapper wrapper in InterfaceAdminWrapper.InterfaceAdministrationObjects(Environment))
            {
                if (wrapper.IsResponsible(login, templateUID, cDeviceUID, docTypeUID, out ComosMetaProxy currentProxy))
                {
                    matches++;
                    // Such a match is returned right away, even if ordinary matches were counted
                    // before it.
                    if (wrapper.Extension != null && wrapper.Extension.IsChangeEventProcessor)
                    {
                        //If found by config - exact match, so return
                        metaProxy = currentProxy;
                        return wrapper;
                    }
                    else
                    {
                        // Keeps the first ordinary match and builds a semicolon-separated list of
                        // all matching IDs for the warning below.
                        if (retIfAdmin == null)
                        {
                            retIfAdmin = wrapper;
                            theProxy = currentProxy;
                        }
                        if (multipleMatches == null)
                        {
                            multipleMatches = wrapper.InterfaceAdministration.ID;
                        }
                        else
                        {
                            multipleMatches = multipleMatches + ";" + wrapper.InterfaceAdministration.ID;
                        }
                    }
                }
            }
            // Only a single ordinary match is accepted. Example: two matches A and B log A;B and
            // return null, so the body gets no processor.
            if (matches == 1)
            {
                //unique match - first hit was a match
                metaProxy = theProxy;
                return retIfAdmin;
            }
            else
            {
                //no match or more than one match - no exact match
                string loginString = login != null ? login.ID : "-";
                if (matches == 0)
                {
                    CYVIVEXKernel.LogWarning(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_ZERO_IF_ADMIN_FOUND, this, "No InterfaceAdministration found (login=" + loginString + ", templateUID=" + templateUID + ", cDeviceUID =" + cDeviceUID + ").");
                }
                else
                {
                    CYVIVEXKernel.LogWarning(MethodBase.GetCurrentMethod(), CUILogCodes.DBG_SCANNER_MULTIPLE_IF_ADMIN_FOUND, this, "Multiple InterfaceAdministration found:" + multipleMatches + ". (login=" + loginString + ", templateUID=" + templateUID + ", cDeviceUID =" + cDeviceUID + ").");
                }
                metaProxy = null;
                return null;
            }
        }
        #endregion
    }
}
