/*
 * Scans EXPORT_READY proxies of one meta proxy in two queries: those bound to the given service
 * login, then those with no service login. An optional limit caps both queries together. Each raw
 * result is validated: deleted proxies are rejected, and proxies whose export hash is unchanged
 * are set aside in a filtered list instead of being returned. Scan clears that list, so
 * FilteredItems reflects only the latest scan. ExportExecutor reads it to reset unchanged proxies.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Interface;
using CYVIVEX.Interface.Scanner;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
    public class ExportStatusScanner : ProxyByExportStatusScanner
    {
        private CYVIVEXClassList<Proxy> m_filteredOutItems;
        private object lockObj = new object();
        private int? m_maxItems;
        private ComosLogin m_serviceLogin;

        public ExportStatusScanner(MetaProxy mProxy, ComosLogin serviceLogin, int? maxItems = null) : base(mProxy, ProxyExportStatus.EXPORT_READY)
        {
            m_serviceLogin = serviceLogin ?? throw new ArgumentNullException("serviceLogin");
            m_maxItems = maxItems;
        }

        public override IEnumerable<Proxy> Scan()
        {
            // m_filteredOutItems stays null until the first Scan, so FilteredItems needs a Scan
            // before it.
            lock (lockObj) m_filteredOutItems = new CYVIVEXClassList<Proxy>();
            return base.Scan();
        }

        protected override bool ValidateSingleRawResult(Proxy proxy)
        {
            if (proxy != null && proxy.ExportDeleted == false)
            {
                // Items whose hash equals the stored EXPORT_HASH are unchanged and filtered out.
                bool hashUnchanged = proxy.CalculateExportTargetHashCode().Equals(proxy.EXPORT_HASH);
                // AddUnique keeps a proxy that appears in both queries from being listed twice.
                if (hashUnchanged)
                {
                    lock (lockObj) m_filteredOutItems.AddUnique(proxy);
                }
                // Return all proxies with changed hash codes
                return !hashUnchanged;
            }
            return false;
        }

        /// <summary>
        /// Returns a copy, so changes by callers do not affect the scanner's list.
        /// </summary>
        public virtual List<Proxy> FilteredItems()
        {
            List<Proxy> filteredItems = new List<Proxy>();
            filteredItems.AddRange(m_filteredOutItems);
            return filteredItems;
        }


        /// <summary>
        /// Rebuilds the query on each call, so limit and login criteria from an earlier call do not
        /// carry over. A null login searches for proxies whose service login is null.
        /// </summary>
        private CYVIVEXClassList<Proxy> InternalScan(ServiceLogin login, int? limit = null)
        {
            InitQueryInstance();
            if (limit.HasValue)
            {
                QueryInstance.Limit = limit.Value;
            }
            if(login != null)
            {
                QueryInstance.AddSearchCriterion(ComosNames.ServiceLogin, -1, login.UID);
            }
            else
            {
                QueryInstance.AddSearchCriterion(ComosNames.ServiceLogin, -1, Guid.Empty, QuerySearchItemOperator.IsNULL);
            }
            return QueryInstance.Evaluate().ConvertToProxies();
                
        }

        /// <summary>
        /// Example: with a limit of 50, the login query returns 30, so the second query is limited
        /// to 20. If the first returns 50, the second query is skipped. Without a limit both
        /// queries are unlimited.
        /// </summary>
        protected override IEnumerable<Proxy> ScanRawCollection()
        {
            List<Proxy> result = new List<Proxy>();
            result.AddRange(InternalScan(m_serviceLogin, m_maxItems));

            if (m_maxItems.HasValue)
            {
                if (result.Count < m_maxItems.Value)
                {
                    // scan for proxies without service login as well !
                    result.AddRange(InternalScan(null, m_maxItems.Value - result.Count));
                }
            }
            else
            {
                result.AddRange(InternalScan(null));
            }
            return result;
        }
    }
}
