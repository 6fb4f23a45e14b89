/*
 * Bulk-update, export and device response shapes exchanged as data contracts.
 * BulkUpdateReturnResponse pairs the returned objects with per-object errors, and
 * BulkUpdateResponse holds one object's UID, optional name fields and specification updates.
 * ExportRequest describes an export by database, project and filters, and ExportInfo carries the
 * resulting export id. DeviceResponse and CDeviceResponse describe devices with their links to
 * documents, other devices and locations.
 */
using System.Runtime.Serialization;


namespace CYVIVEX.CUI.RestAPI
{
    [DataContract]
    public class BulkDeviceResponse : ComosObjectResponseExt
    {

        /// <summary>
        /// Typed ComosObjectResponse under the name Owner, distinct from the inherited lowercase
        /// owner member.
        /// </summary>
        [DataMember]
        public ComosObjectResponse Owner { get; set; }

        [DataMember]
        public SpecificationResponse[] Specifications { get; set; }

        [DataMember]
        public CDeviceResponse CDevice { get; set; }
    }
    [DataContract]
    public class BulkUpdateReturnResponse
    {
        [DataMember]
        public BulkDeviceResponse[] Objects { get; set; }
        /// <summary>
        /// Errors are reported per UID with NestedName and Propertyname, alongside the Objects
        /// array.
        /// </summary>
        [DataMember]
        public BulkUpdateErrorResponse[] Errors { get; set; }
    }

    [DataContract]
    public class BulkUpdateResponse
    {
        [DataMember]
        public string UID { get; set; }
        /// <summary>
        /// Null Description, Name and Label are omitted from the output, so only the UID and
        /// Specifications are always written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Description { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Label { get; set; }

        [DataMember]
        public BulkUpdateSpecResponse[] Specifications { get; set; }
    }

    [DataContract]
    public class ExportRequest
    {
        [DataMember]
        public string DbId { get; set; }
        [DataMember]
        public string ProjId { get; set; }
        [DataMember]
        public string OverlayId { get; set; }
        [DataMember]
        public string[] RootIds { get; set; }
        /// <summary>
        /// Kept as a string; its format is not checked here.
        /// </summary>
        [DataMember]
        public string ChangedSince { get; set; }
        [DataMember]
        public string Fields { get; set; }
        [DataMember]
        public string HClass { get; set; }
        [DataMember]
        public string[] FClasses { get; set; }
        [DataMember]
        public string[] NestedNames { get; set; }
        [DataMember]
        public int RecursionDepth { get; set; }
        [DataMember]
        public string LCID { get; set; }
        [DataMember]
        public int[] SystemTypes { get; set; }
    }

    /// <summary>
    /// Allows an ExportResponse instance where ExportInfo is declared.
    /// </summary>
    [KnownType(typeof(ExportResponse))]
    [DataContract]
    public class ExportInfo
    {
        [DataMember]
        public string ExportId { get; set; }
    }
    
    
    [DataContract]
    public class DeviceResponse : ComosObjectResponseExt
    {
        [DataMember]
        public string DetailClass { get; set; }

        [DataMember]
        public CDeviceResponse CDevice { get; set; }

        [DataMember]
        public ComosObjectResponse[] BackPointerDocObjs { get; set; }

        [DataMember]
        public ComosObjectResponse[] Documents { get; set; }

        [DataMember]
        public ComosObjectResponse[] Devices { get; set; }

        [DataMember]
        public ComosObjectResponse Location { get; set; }

        [DataMember]
        public ComosObjectResponse Unit { get; set; }

        [DataMember]
        public ComosObjectResponse Implementation { get; set; }


        [DataMember]
        public ComosObjectResponse[] BackPointerDevicesWithImplementation { get; set; }

        [DataMember]
        public bool SystemTemporary { get; set; }

        [DataMember]
        public bool XobjExists { get; set; }

        [DataMember]
        public string Class { get; set; }
        /// <summary>
        /// Owner here is an OwnerInfo, while BulkDeviceResponse's Owner is a full
        /// ComosObjectResponse; both sit beside the inherited owner.
        /// </summary>
        [DataMember]
        public OwnerInfo Owner { get; set; }
    }

    [DataContract]
    public class CDeviceResponse : ComosObjectResponse
    {
        /// <summary>
        /// Class and XobjExists repeat DeviceResponse's members so a CDevice reference carries them
        /// without the full device shape.
        /// </summary>
        [DataMember]
        public string Class { get; set; }

        [DataMember]
        public bool XobjExists { get; set; }
    }
}
