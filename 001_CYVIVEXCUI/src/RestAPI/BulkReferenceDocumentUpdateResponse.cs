/*
 * Device response extended with IsDdmDocument, exportability and release-revision flags and the
 * document's file extension.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.CUI.RestAPI
{
    [DataContract]
    public class BulkReferenceDocumentUpdateResponse : DeviceResponse
    {
        [DataMember]
        public bool IsDdmDocument { get; set; }
        /// <summary>
        /// Serialized under this exact lowercase-first name.
        /// </summary>
        [DataMember]
        public bool isDocumentExportable { get; set; }
        [DataMember]
        public bool DocumenthasReleaseRevision { get; set; }
        [DataMember]
        public string DocumentExtension { get; set; }
    }
}
