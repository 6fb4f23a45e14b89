/*
 * Serializable data contract describing one work order: its identity, status values and linked
 * system, planning, activity code and punch point details, with every property marked as a
 * DataMember.
 */
using System;
using System.Runtime.Serialization;

namespace CYVIVEX.DALVAVO.DTO
{
    [DataContract]
    public class WorkorderDetails
    {
        [DataMember]
        public Guid ID { get; set; }

        /// <summary>
        /// Nullable, so a missing status stays distinct from zero, unlike MilestoneStatus.
        /// </summary>
        [DataMember]
        public int? Status { get; set; }
        
        [DataMember]
        public int MilestoneStatus { get; set; }

        [DataMember]
        public SystemNameDetails System { get; set; }

        [DataMember]
        public SystemNameDetails Subsystem { get; set; }

        [DataMember]
        public string Notification { get; set; }

        [DataMember]
        public string[] Planner { get; set; }

        [DataMember]
        public ActivityCodeDetails[] ActivityCodes { get; set; }

        [DataMember]
        public PunchPointDetails PunchPointInfo { get; set; }
    }
}
