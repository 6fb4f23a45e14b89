/*
 * Indexed x-value with optional text and SI number; EmitDefaultValue omits null text and a 0.0 SI
 * value from the output.
 */
using System;
using System.Runtime.Serialization;

namespace CYVIVEX.CUI.RestAPI {
    [DataContract]
    public class XValueResponse {
        [DataMember] public int Index { get; set; }
        [DataMember(EmitDefaultValue = false)] public string XValue { get; set; }
        [DataMember(EmitDefaultValue = false)] public double SIXValue { get; set; }
    }
}
