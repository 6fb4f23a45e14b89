/*
 * Serializable object response carrying two further object responses as its references.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.CUI.RestAPI
{
    [DataContract]
    public class DocObj : ComosObjectResponse
    {
        [DataMember]
        public ComosObjectResponse Reference { get; set; }
        [DataMember]
        public ComosObjectResponse Reference2 { get; set; }
    }
}
