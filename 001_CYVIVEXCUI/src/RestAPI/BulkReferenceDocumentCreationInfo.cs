/*
 * Creation payload that adds OrgDocument, CObject and DocumentType references, each a UID wrapper,
 * to the base creation fields.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.CUI.RestAPI
{
    [DataContract]
    public class BulkReferenceDocumentCreationInfo : CreationInfo
    {
        [DataMember]
        public ObjectUID OrgDocument { get; set; }
        [DataMember]
        public ObjectUID CObject { get; set; }
        [DataMember]
        public ObjectUID DocumentType { get; set; }
    }
}
