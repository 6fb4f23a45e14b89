using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Replication;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.Utils;

namespace CYVIVEX.DALVAVO.Service
{
    /// <summary>
    /// Provides the functionality of replication a project to the production workspace
    /// </summary>
    [DataContract]
    public abstract class ReplicationJob : ProjectBasedJob
    {

        /// <summary>
        /// Creates a new <see cref="ReplicationJob"/>
        /// </summary>
        /// <param name="project"></param>
        public ReplicationJob(TurnaroundProject project) : base(project) { }

        /// <summary>
        /// Replicates items using the given <see cref="MATAPInstanceReplication"/>
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="replication"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        protected virtual List<ReplicationResult> Replicate<T>(MATAPInstanceReplication replication, CYVIVEXClassList<T> items) where T : RelationalObject
        {
            // Both arguments are checked up front so that nothing is replicated when either is
            // missing.
            if (replication == null)
            {
                throw new ArgumentNullException("MATAPInstanceReplication must not be null!");
            }

            if (items == null)
            {
                throw new ArgumentNullException("Items must not be null!");
            }

            var replicationResults = new List<ReplicationResult>();

            // Each item is replicated separately; a null result is dropped, so the returned list
            // can be shorter than the input.
            foreach (var item in items)
            {
                var result = replication.Replicate(item);

                if (result != null)
                {
                    replicationResults.Add(result);
                }
            }

            return replicationResults;
        }

        /// <summary>
        /// Extracts ubiqule objects from the given list of <see cref="ReplicationResult"/>s
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="replicationResult"></param>
        /// <returns></returns>
        protected List<T> ExtractUbiqules<T>(List<ReplicationResult> replicationResult) where T : RelationalObject
        {
            // Never returns null; a null input gives an empty list.
            var result = new List<T>();

            if (replicationResult != null)
            {
                foreach (var relationalResult in replicationResult)
                {
                    // Failed results are skipped, and so are roots that are not of type T.
                    if (relationalResult.Sucess())
                    {
                        if (relationalResult.Root is T ubiq)
                        {
                            result.Add(ubiq);
                        }

                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Saves the given replications
        /// </summary>
        /// <param name="replicationResult"></param>
        /// <returns></returns>
        protected bool Save(List<ReplicationResult> replicationResult)
        {
            // A null result list counts as a failed save.
            if (replicationResult != null)
            {
                // Items from all successful results are collected so they can be saved in one
                // call.
                var items = new CYVIVEXClassList<BaseClass>();
                foreach (var result in replicationResult)
                {
                    if (result.Sucess())
                    {
                        // all replicated instances should "be committed in one go"
                        items.AddRange(result.AllItems());
                    }

                }

                // Proxies are created only after the save, and only for items that actually saved,
                // even when the overall save reports failure.
                var successFullySaved = items.SaveAllItems(null);

                foreach (var replicationItem in items)
                {
                    // Items that did not save get no proxy.
                    if (replicationItem.IsSaved())
                    {
                        if(replicationItem is IDataImportItem dataImportItem)
                        {
                            // create the proxies if necessary
                            CreateProxyIfNecessary(dataImportItem);
                        }
                    }
                }

                // The proxy creation below does not change the returned result.
                return successFullySaved;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a proxy for the given <see cref="IDataImportItem"/> if neccessary
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        protected virtual Proxy CreateProxyIfNecessary(IDataImportItem item)
        {
            // Items with no KEY get no proxy, because the key is the external primary key of the
            // proxy.
            if (item != null && !string.IsNullOrEmpty(item.KEY))
            {
                var metaProxy = item.GetMetaProxy();
                if (metaProxy != null)
                {
                    // The key is stored under the name "ID" with the item KEY as its value.
                    var primaryKey = new ExternalPrimaryKey<string>("ID", item.KEY);
                    // An existing proxy with this key is reused rather than duplicated.
                    var proxy = metaProxy.Environment.GetProxyManager().FindOrPrepareProxy(metaProxy, new IExternalPrimaryKey[] { primaryKey });
                    if (proxy != null)
                    {
                        // The proxy target is set to the item even when the proxy already existed,
                        // and the proxy is saved right away.
                        proxy.Target = item as Content.ContentClass;
                        proxy.Save();

                        return proxy;
                    }
                }
            }

            // Returned when no key, meta proxy or proxy is available.
            return null;
        }
    }
}
