/*
 * Bulk-update specification entry extended with a serialized SI value string.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.CUI.RestAPI {
    [DataContract]
    public class BulkUpdateSISpecResponse : BulkUpdateSpecResponse {
        [DataMember] public string SIValue { get; set; }
    }
}
