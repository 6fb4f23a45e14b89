// Stand-in for the host platform: proxy scanners (CYVIVEX.Interface.Scanner) that find proxies by status with a query.
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Kernel;

namespace CYVIVEX.Interface.Scanner
{
    /// <summary>Finds the proxies of a meta proxy whose query criteria match.</summary>
    public abstract class ProxyScannerBase : IProxyScanner
    {
        protected ProxyScannerBase(MetaProxy scannedType) { ScannedType = scannedType; }

        public MetaProxy ScannedType { get; }
        public Query QueryInstance { get; protected set; }

        protected virtual bool InitQueryInstance()
        {
            QueryInstance = Query.CreateTemporaryInstance(ScannedType?.Environment, ScannedType);
            return QueryInstance != null;
        }

        /// <summary>The proxies the query finds, each checked by ValidateSingleRawResult.</summary>
        public virtual IEnumerable<Proxy> Scan()
        {
            return ScanRawCollection().Where(ValidateSingleRawResult).ToList();
        }

        protected virtual IEnumerable<Proxy> ScanRawCollection()
        {
            if (!InitQueryInstance()) return new List<Proxy>();
            return QueryInstance.Evaluate().OfType<Proxy>().ToList();
        }

        protected virtual bool ValidateSingleRawResult(Proxy proxy) { return proxy != null; }
    }

    public class ProxyByImportStatusScanner : ProxyScannerBase
    {
        public ProxyByImportStatusScanner(MetaProxy scannedType, ProxyImportStatus status) : base(scannedType) { Status = status; }

        public ProxyImportStatus Status { get; }

        protected override bool InitQueryInstance()
        {
            if (!base.InitQueryInstance()) return false;
            QueryInstance.AddSearchCriterion("IMPORTSTATUS", Status);
            return true;
        }
    }

    public class ProxyByExportStatusScanner : ProxyScannerBase
    {
        public ProxyByExportStatusScanner(MetaProxy scannedType, ProxyExportStatus status) : base(scannedType) { Status = status; }

        public ProxyExportStatus Status { get; }

        protected override bool InitQueryInstance()
        {
            if (!base.InitQueryInstance()) return false;
            QueryInstance.AddSearchCriterion("EXPORTSTATUS", Status);
            return true;
        }
    }
}
