/*
 * Full specification record: the inherited value fields plus display metadata such as description,
 * display value, control type, range type, tab index, precision, length, count and physical unit
 * label, all serialized as data members.
 */
using System;
using System.Runtime.Serialization;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.RestAPI {
    [DataContract]
    public class SpecificationResponse : SpecificationValue {
        [DataMember] public string Description { get; set; }
        [DataMember] public string DisplayValue { get; set; }
        [DataMember] public string ControlType { get; set; }
        [DataMember] public int RangeType { get; set; }
        [DataMember] public string Type { get; set; }
        [DataMember] public int TabIndex { get; set; }
        [DataMember] public int Precision { get; set; }
        [DataMember] public int Length { get; set; }
        [DataMember] public int Count { get; set; }
        [DataMember] public string PhysUnitLabel { get; set; }
    }
}
