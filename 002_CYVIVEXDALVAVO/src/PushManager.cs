/*
 * Queues project members on a delay and posts each one to a push web service once its scheduled
 * time has passed. Add registers a member, or, if its UID is already queued, delays it and moves
 * it within a time-ordered list. A UID-keyed dictionary holds the same items, and one lock guards
 * both collections. When the worker starts it queues PopItemsToPush as its task; each run takes
 * the due items off the front of the list, pushes them one by one and requeues itself until the
 * worker is stopping. Each push builds a hierarchy update for the member's UID, builds the URL
 * from the web service base setting and the project's wallpaper slot, and posts it with a
 * temporary token.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using CYVIVEX.Kernel;
using CYVIVEX.Service;
using CYVIVEX.Service.DTO.V223;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Singleton class that aggregates requests to push an item to a user, based on a delay.
    /// </summary>
    public class PushManager : TaskWorker<Func<List<PushItem>>>
    {
        public const string PUSH_URL_ENDING = "/PUSH/CYVIVEXPush.svc";


        #region singleton management
        private static PushManager instance;

        /// <summary>
        /// Created on first access; later calls return the same instance.
        /// </summary>
        public static PushManager Instance { get { return instance ?? (instance = new PushManager()); } }
        #endregion

        private Object m_lock = new Object();
        /// <summary>
        /// m_items and m_sortedItems hold the same PushItem objects. The dictionary finds an item
        /// by its member's UID, and the list is ordered by DesignatedPushTS so PopItemsToPush only
        /// has to look at its front. Every change must update both, which GetQueueCount checks.
        /// </summary>
        private Dictionary<Guid, PushItem> m_items;
        private List<PushItem> m_sortedItems;

        /// <summary>
        /// Standard constructor
        /// </summary>
        public PushManager()
        {
            this.SleepAfterAudit = true;
            this.SleepDurationMillis = 1000;
            m_items = new Dictionary<Guid, PushItem>();
            m_sortedItems = new List<PushItem>();
        }

        public Dictionary<Guid, PushItem> Items
        {
            get
            {
                lock (m_lock)
                {
                    // Returns a copy taken under the lock, so callers can enumerate it while Add
                    // and PopItemsToPush change the queue; the PushItem objects themselves are
                    // shared.
                    return new Dictionary<Guid, PushItem>(m_items);
                }
            }
            internal set
            {
                lock (m_lock)
                {
                    // Replaces only the dictionary; if it no longer matches m_sortedItems in
                    // count, GetQueueCount throws.
                    m_items = value;
                }
            }
        }

        public List<PushItem> SortedItems
        {
            get
            {
                lock (m_lock)
                {
                    return new List<PushItem>(m_sortedItems);
                }
            }
            internal set
            {
                lock (m_lock)
                {
                    m_sortedItems = value;
                }
            }
        }

        /// <summary>
        /// Return the number of items queued
        /// </summary>
        /// <returns>
        /// If the result is greater than zero the queue has contents and is not empty
        /// </returns>
        public int GetQueueCount()
        {
            lock (m_lock)
            {
                // Add and PopItemsToPush change both collections together under m_lock, so
                // differing counts mean one was replaced or edited on its own.
                if (m_sortedItems.Count != m_items.Count)
                {
                    throw new InvalidOperationException("internal state is inconsistent");
                }

                return m_sortedItems.Count;
            }
        }

        /// <summary>
        /// Add an item to the push queue
        /// </summary>
        /// <param name="obj"></param>
        public void Add(IProjectMember obj)
        {
            // Members with a null project, or with push switched off, are dropped without a log
            // entry.
            if (obj?.TurnaroundProject != null && obj.TurnaroundProject.PushIsActive())
            {
                lock (m_lock)
                {
                    if (m_items.ContainsKey(obj.UID))
                    {
                        var item = m_items[obj.UID];
                        // A member that is added again while still queued is not queued twice; its
                        // push time is delayed, and the item is moved so the list stays ordered.
                        item.Delay();
                        m_sortedItems.Remove(item);

                        int index;
                        // Inserts before the first item due at or after the new time. With items
                        // due at 10, 20 and 30 and the delayed item now at 25, the loop stops at
                        // index 2, so the item lands between 20 and 30. If no item is later, index
                        // equals Count and the item goes last.
                        for (index = 0; index < m_sortedItems.Count; index++)
                        {
                            if (m_sortedItems[index].DesignatedPushTS >= item.DesignatedPushTS)
                            {
                                break;
                            }
                        }

                        m_sortedItems.Insert(index, item);
                    }
                    else
                    {
                        var item = new PushItem(obj);
                        m_items.Add(obj.UID, item);
                        // New items are appended at the end without a search.
                        m_sortedItems.Add(item);
                    }
                }
            }
        }

        internal List<PushItem> PopItemsToPush()
        {
            List<PushItem> itemsToPush = new List<PushItem>();

            lock (m_lock)
            {
                var i = 0;
                // i never advances. Removing a due item shifts the next one into index i, and the
                // first item not yet due ends the scan, leaving the rest for a later run.
                while (i < m_sortedItems.Count)
                {
                    PushItem item = m_sortedItems[i];
                    // Compares against local time, and the test is strict, so an item due exactly
                    // now waits for the next run.
                    if (DateTime.Now > item.DesignatedPushTS)
                    {
                        itemsToPush.Add(item);
                        m_sortedItems.RemoveAt(i);
                        m_items.Remove(item.Item.UID);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return itemsToPush;
        }

        #region overrides of the TaskWorker method

        /// <summary>
        /// Start the task that collects due items
        /// </summary>
        public override void OnStarting()
        {
            // Queues the pop delegate once; PerformTask requeues it after each run, so this single
            // delegate keeps circulating.
            this.AddTask(PopItemsToPush);
        }

        /// <summary>
        /// Push the due items, then queue the task again unless stopping
        /// </summary>
        protected override void PerformTask(Func<List<PushItem>> audit)
        {
            // The delegate has already removed the due items from both collections, so an item
            // whose push fails is not queued again.
            List<PushItem> itemsToPush = audit?.Invoke();
            itemsToPush.ForEach(PushItem);

            if (!this.IsStopping)
            {
                // Once the worker is stopping, nothing is requeued and the cycle ends.
                this.AddTask(audit);
            }
        }

        #endregion

        protected virtual void PushItem(PushItem item)
        {
            // The project is checked again because it may have become null, or push may have been
            // switched off, since the item was queued.
            if (item?.Item?.TurnaroundProject != null && item.Item.TurnaroundProject.PushIsActive())
            {
                var data = new UpdateContentHierarchy()
                {
                    ChildrenDepth = 0,
                    ParentDepth = 0,
                    StartingPoint = new HierarchyStartingPoint(item.Item.UID)
                };

                // Null when the base setting or the slot is missing; ExecuteAddPushDataRequest
                // then returns false without posting.
                var url = this.GetPushUrl(item);
                this.ExecuteAddPushDataRequest(data, true, url);
            }
            else
            {
                CYVIVEX.Kernel.CYVIVEXKernel.LogWarning(MethodBase.GetCurrentMethod(), LogCodes.WRN_LK_PROJECT_TURNAROUND_IS_NULL, this, $"Could not push item {item?.Item?.UID} because the project is null");
            }
        }

        private bool ExecuteAddPushDataRequest(PushDTO pushData, bool sequential, string pushUrl)
        {
            bool postResult = false;
            if (pushData != null && pushUrl != null)
            {
                // A new token is requested for every push; a null or empty token means nothing is
                // posted and false is returned.
                var credential = new PublicAuthenticationManager().GetTemporaryToken();
                if (!string.IsNullOrEmpty(credential))
                {
                    // The token is the only parameter of the AddPushData method, and the header
                    // dictionary stays empty.
                    var parameters = new[] { credential };
                    var headers = new Dictionary<string, string>();
                    var serviceParameters = new CyvivexWebRequest.ServiceMethodParameter()
                    {
                        Name = "AddPushData",
                        Parameters = parameters,
                        Headers = headers
                    };
                    var request = new CyvivexWebRequest(pushUrl);

                    var updateDefinition = new PushUpdateDefinition();
                    updateDefinition.Data = pushData;
                    if (sequential)
                    {
                        updateDefinition.criteria = new PushCriterion[] { new SequentialCriterion() };
                    }
                    else
                    {
                        updateDefinition.criteria = new PushCriterion[] { };
                    }
                    // Posts the body as JSON. The response is not read, and only a failed post is
                    // logged, with its message.
                    postResult = request.Post(serviceParameters, updateDefinition, out var postResponse, out var logMessage, "application/json");
                    if (!postResult)
                    { CYVIVEX.Kernel.CYVIVEXKernel.LogDebugOutput(System.Reflection.MethodBase.GetCurrentMethod(), -999, logMessage, null); }
                }
            }
            return postResult;
        }

        public string GetPushUrl(PushItem pushItem)
        {
            StringBuilder wsUrlBuilder = new StringBuilder();
            // Reads the base setting from the member's environment on every call; a missing, empty
            // or whitespace value yields null.
            if (pushItem.Item.Environment.TryRefreshSystemSetting(SystemSettings.WEB_SERVICE_BASE, out var wsUrl) &&
            !string.IsNullOrWhiteSpace(wsUrl))
            {
                wsUrlBuilder.Append(wsUrl);
                // A base of "base" and slot NAME gives "base/NAME/PUSH/CYVIVEXPush.svc".
                if (!wsUrl.EndsWith("/"))
                {
                    wsUrlBuilder.Append("/");
                }

                // Enum.GetName turns the slot into its member name, which becomes a path segment;
                // with WallpaperSlot.None there is no segment, so null is returned.
                if (pushItem.Item.TurnaroundProject.WallpaperSlot != WallpaperSlot.None)
                {
                    wsUrlBuilder.AppendFormat("{0}{1}", Enum.GetName(typeof(WallpaperSlot), pushItem.Item.TurnaroundProject.WallpaperSlot), PUSH_URL_ENDING);
                    return wsUrlBuilder.ToString();
                }
                else
                {
                    CYVIVEX.Kernel.CYVIVEXKernel.LogWarning(MethodBase.GetCurrentMethod(), LogCodes.WRN_WALLPAPER_SLOT_IS_NOT_DEFINED, this, $"Could not push item {pushItem.Item.UID} because the WallpaperSlot is not defined");
                }
            }
            else
            {
                CYVIVEX.Kernel.CYVIVEXKernel.LogWarning(MethodBase.GetCurrentMethod(), LogCodes.WRN_WEB_SERIVE_BASE_URL_SYSTEM_SETTING_IS_NULL, this, $"Could not push item {pushItem.Item.UID} because the Web Service Base Url is null");
            }
            return null;
        }
    }
}
