/*
 * Serializable filter entry wrapping one UID for bulk read requests.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.CUI.RestAPI { 
    [DataContract]
    public class FilterValue {
        [DataMember] public string UID { get; set; }
    }
}
