/*
 * Serializable result of a revision lookup: the object identifier, its revisions, and an untyped
 * error payload.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.CUI.RestAPI {
    [DataContract]
    public class DocumentRevisionResponse {
        [DataMember]
        public string ComosObject { get; set; }
        [DataMember]
        public RevisionResponse[] Revisions { get; set; }
        [DataMember]
        public object Error { get; set; }
    }
}
