// Stand-in for the host platform: CYVIVEX.Interface.Scanner types the plug-ins use, with plain in-memory behaviour.
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;

namespace CYVIVEX.Interface.Scanner
{
    public class ProxyByExportStatusScanner : CYVIVEX.Interface.IProxyScanner { }
    public class ProxyByImportStatusScanner : IProxyScanner
    {
        public ProxyByImportStatusScanner(MetaProxy scannedType, ProxyImportStatus status) { ScannedType = scannedType; Status = status; }
        public MetaProxy ScannedType { get; }
        public ProxyImportStatus Status { get; }
        public Query QueryInstance { get; protected set; }
        protected virtual bool InitQueryInstance() { return true; }
    }
}
