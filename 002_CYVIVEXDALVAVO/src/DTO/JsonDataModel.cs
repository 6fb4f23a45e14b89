using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CYVIVEX.DALVAVO.DTO
{
    /// <summary>
    /// Filter lists sent to the mobile app.
    /// </summary>
    [DataContract]
    public class FilterDetails
    {
        /// <summary>
        /// List of plant items, which are visible in mobile app for any filtering.
        /// </summary>
        [DataMember]
        public PlantDetails[] Plants { get; set; }
        /// <summary>
        /// List of EquipmentType items for mobile app filtering.
        /// </summary>
        [DataMember]
        public StaticObjectDetails[] EquipmentTypes { get; set; }
        /// <summary>
        /// List of EquipmentGroup items for mobile app filtering.
        /// </summary>
        [DataMember]
        public StaticObjectDetails[] EquipmentGroups { get; set; }
        /// <summary>
        /// List of Zone items for mobile app filtering.
        /// </summary>
        [DataMember]
        public StaticObjectDetails[] Zones { get; set; }
    }
    /// <summary>
    /// A plant carries its main systems, and each main system carries its subsystems.
    /// </summary>
    [DataContract]
    public class PlantDetails : StaticObjectDetails
    {
        /// <summary>
        /// List of MainSystems which are visible for mobile app.
        /// </summary>
        [DataMember]
        public MainSystemDetails[] Systems { get; set; }
    }

    [DataContract]
    public class SubSystemDetails
    {
        /// <summary>
        /// ID of the SubSystem item.
        /// </summary>
        [DataMember]
        public Guid ID { get; set; }
        /// <summary>
        /// Default and alternative name of the item.
        /// </summary>
        [DataMember]
        public SystemNameDetails Names { get; set; }
    }

    /// <summary>
    /// Inherits ID and Names from SubSystemDetails.
    /// </summary>
    [DataContract]
    public class MainSystemDetails : SubSystemDetails
    {
        [DataMember]
        public SubSystemDetails[] SubSystems { get; set; }
    }

    [DataContract]
    public class StaticObjectDetails
    {
        /// <summary>
        /// ID of the StaticObject item.
        /// </summary>
        [DataMember]
        public Guid ID { get; set; }
        /// <summary>
        /// Name of the StaticObject item.
        /// </summary>
        [DataMember]
        public string Name { get; set; }
    }

    [DataContract]
    public class ActivityCodeDetails
    {
        [DataMember]
        public Guid ID { get; set; }

        /// <summary>
        /// List of Operation items which are on the same ActivityCode item.
        /// Please note, that filtering will be on mobile app side.
        /// </summary>
        [DataMember]
        public OperationDetails[] Operations { get; set; }

        /// <summary>
        /// Status color of ActivityCode item computed from child Operation items.
        /// </summary>
        [DataMember]
        public int? Status { get; set; }
        /// <summary>
        /// Planned start of the ActivityCode item.
        /// </summary>
        [DataMember]
        public DateTime? PlannedStart { get; set; }
        /// <summary>
        /// Planned end of the ActivityCode item.
        /// </summary>
        [DataMember]
        public DateTime? PlannedEnd { get; set; }
    }

    /// <summary>
    /// Finished and Total count Operation items, so Finished is expected to be at most Total.
    /// </summary>
    [DataContract]
    public class CommissioningDetails
    {
        [DataMember]
        public Guid ID { get; set; }
        /// <summary>
        /// Computed status based on child Operation items.
        /// </summary>
        [DataMember]
        public int Status { get; set; }
        /// <summary>
        /// Number of finished Operation items.
        /// </summary>
        [DataMember]
        public int Finished { get; set; }
        /// <summary>
        /// Total number of Operation items.
        /// </summary>
        [DataMember]
        public int Total { get; set; }
    }

    [DataContract]
    public class OperationDetails
    {
        [DataMember]
        public Guid ID { get; set; }

        /// <summary>
        /// WorkCenter for mobile filtering.
        /// </summary>
        [DataMember]
        public string WorkCenter { get; set; }

        /// <summary>
        /// Current operation status in Operation.OperationStatusColorInt format.
        /// </summary>
        [DataMember]
        public int? Status { get; set; }

        /// <summary>
        /// Current unrounded computed progress of item.
        /// </summary>
        [DataMember]
        public double? Progress { get; set; }

        /// <summary>
        /// Computed status color based on Status and Progress.
        /// </summary>
        [DataMember]
        public int? StatusColor { get; set; }

        /// <summary>
        /// Date of the last progress information.
        /// </summary>
        [DataMember]
        public DateTime? UTS { get; set; }

        /// <summary>
        /// ID of the Company item responsible for this item.
        /// Determined by WorkCenter and PP_RESPONSIBLE.
        /// </summary>
        [DataMember]
        public Guid? Contractor { get; set; }

        /// <summary>
        /// Scope change status in ScopeChangeStatus int format.
        /// </summary>
        [DataMember]
        public int? ScopeChangeStatus { get; set; }

        /// <summary>
        /// Scope change type in ScopeChangeTypes int format.
        /// </summary>
        [DataMember]
        public int? ScopeChangeType { get; set; }
    }
    /// <summary>
    /// Quantity is the overall count, and each item holds the count for one status.
    /// </summary>
    [DataContract]
    public class PunchPointDetails
    {
        [DataMember]
        public PunchPointItemDetails[] Items { get; set; }
        [DataMember]
        public int Quantity { get; set; }
    }
    [DataContract]
    public class PunchPointItemDetails
    {
        [DataMember]
        public string Status { get; set; }
        [DataMember]
        public int Quantity { get; set; }
    }

    /// <summary>
    /// Name is the default name and Name2 is the alternative name.
    /// </summary>
    [DataContract]
    public class SystemNameDetails
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Name2 { get; set; }
    }
}
