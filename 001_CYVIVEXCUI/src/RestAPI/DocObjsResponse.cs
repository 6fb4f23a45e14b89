/*
 * Extended object response that carries an array of DocObj entries.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.CUI.RestAPI
{
    [DataContract]
    public class DocObjsResponse : ComosObjectResponseExt
    {
        [DataMember]
        public DocObj[] DocObjs { get; set; }
    }
}
