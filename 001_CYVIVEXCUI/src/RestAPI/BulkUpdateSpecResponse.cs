/*
 * Serializable specification entry for bulk updates; KnownType lets the derived SI entry be
 * serialized wherever this base type is declared.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.CUI.RestAPI { 
    [DataContract]
    [KnownType(typeof(BulkUpdateSISpecResponse))]
    public class BulkUpdateSpecResponse {
        [DataMember] public string NestedName { get; set; }

        [DataMember] public string Value { get; set; }

        /// <summary>
        /// With EmitDefaultValue off, a null array is left out of the output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)] public XValueResponse[] XValues { get; set; }

        [DataMember(EmitDefaultValue = false)] public LinkObjectResponse LinkObject { get; set; }
    }
}
