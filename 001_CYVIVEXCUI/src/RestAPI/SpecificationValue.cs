/*
 * Serializable base for specification values: nested name, raw value, SI value, optional link
 * object, x-values and unit; here SIValue is a double, whereas the bulk-update SI entry uses a
 * string.
 */
using System.Runtime.Serialization;
using CYVIVEX.Kernel;


namespace CYVIVEX.CUI.RestAPI {
    [DataContract]
    public class SpecificationValue {
        [DataMember] public string NestedName { get; set; }
        [DataMember] public string Value { get; set; }
        [DataMember] public double SIValue { get; set; }
        [DataMember] public LinkObjectResponse LinkObject { get; set; }
        [DataMember] public XValueResponse[] XValues { get; set; }
        [DataMember] public string Unit { get; set; }

    }
}
