/*
 * Export record returned by the REST API, adding the originating request, the exported device
 * results and creator metadata to ExportInfo.
 */
using System.Runtime.Serialization;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI.RestAPI {
    [DataContract]
    public class ExportResponse : ExportInfo {
        [DataMember] public ExportRequest Request { get; set; }
        [DataMember] public DeviceResponse[] Result { get; set; }
        [DataMember] public string CreatedBy { get; set; }
        [DataMember] public string CreatedDateTime { get; set; }
    }
}
