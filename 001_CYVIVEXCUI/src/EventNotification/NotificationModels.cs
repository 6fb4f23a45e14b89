using System.Runtime.Serialization;
using CYVIVEX.CUI;

namespace Notification.Models
{
    /// <summary>
    /// A notification COMOS sends when objects change: the database it comes from and one body
    /// per changed object.
    /// </summary>
    [DataContract]
    public class NotificationRequest
    {
        [DataMember]
        public string DbKey { get; set; }

        [DataMember]
        public NotificationBody[] Body { get; set; }
    }

    /// <summary>
    /// One changed object: where it lives in COMOS and what happened to it (the events). The
    /// scan service adds what it found for it here: the proxy, the interface administration, the
    /// meta proxy and whether it is to be registered or deleted.
    /// </summary>
    [DataContract]
    public class NotificationBody
    {
        [DataMember]
        public string ProjectUid { get; set; }

        [DataMember]
        public string WorkingOverlayId { get; set; }

        [DataMember]
        public string SystemUid { get; set; }

        [DataMember]
        public int? SystemType { get; set; }

        [DataMember]
        public Event[] Events { get; set; }

        public string ComosTemplateUID { get; set; }

        public string ComosCDeviceUID { get; set; }

        public string ComosDocTypeUID { get; set; }

        public bool DoRegister { get; set; }

        public bool DoDelete { get; set; }

        public ComosProxy CyvivexProxy { get; set; }

        public InterfaceAdminWrapper InterfaceAdministration { get; set; }

        public ComosMetaProxy MetaProxy { get; set; }
    }

    /// <summary>
    /// What happened: the event type (a NotificationEventType) and, for a changed value, the
    /// nested name of the attribute.
    /// </summary>
    [DataContract]
    public class Event
    {
        [DataMember]
        public int? EventType { get; set; }

        [DataMember]
        public string NestedName { get; set; }
    }
}
