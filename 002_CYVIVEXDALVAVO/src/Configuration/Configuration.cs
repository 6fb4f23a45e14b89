/*
 * Serializable settings, marked with DataContract attributes, that hold pad characters, lengths
 * and show flags for operation and sub-operation values. ProjectConfiguration wraps one
 * OperationConfiguration.
 */
using System.Runtime.Serialization;

namespace CYVIVEX.DALVAVO.Configuration
{
    [DataContract]
    public class OperationConfiguration
    {
        [DataMember]
        public char OperationPadCharacter { get; set; }

        [DataMember]
        public int OperationLength { get; set; }

        [DataMember]
        public char SubOperationPadCharacter { get; set; }

        [DataMember]
        public int SubOperationLength { get; set; }

        [DataMember]
        public bool ShowSubOperation { get; set; }

        [DataMember]
        public bool ShowScopeChangeNumber { get; set; }

        [DataMember]
        public bool ShowOperationDescription { get; set; }
    }

    [DataContract]
    public class ProjectConfiguration
    {
        [DataMember]
        public OperationConfiguration OperationConfiguration { get; set; }
    }
}
