/*
 * Serializable reference to a linked object, identified only by its UID.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.CUI.RestAPI {
    [DataContract]
    public class LinkObjectResponse {
        [DataMember] public string UID { get; set; }
    }
}
