using System.Collections.Generic;
using CYVIVEX.Interface;
using CYVIVEX.Json;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.Interface.JSON
{
    /// <summary>
    /// Imports document items. A document is identified by its composed KEY (project and file
    /// path), which DocumentJsonDynamicItem serves, not by an ID.
    /// </summary>
    public class DocumentJsonImporter : JsonImporter
    {
        public DocumentJsonImporter(CYVIVEXEnvironment environment, JsonDynamicRoot root, IEnumerable<MetaProxy> targetMetaProxies)
            : base(environment, root, targetMetaProxies)
        {
        }

        protected override string KeyPropertyName => "KEY";
    }
}
