/*
 * Request and response shapes for a REST exchange of COMOS objects, serialized through
 * data-contract attributes. Responses grow from ComosObjectResponse through ComosObjectResponseExt
 * and BulkDeviceResponse to BulkDocumentResponse, which BulkReferenceDocumentResponse nests.
 * Owners and references travel as UID-only types. RevisionElement rebuilds its DateTime from a
 * string once deserialization ends.
 */
using System;
using System.Runtime.Serialization;

namespace CYVIVEX.CUI.RestAPI
{
    [DataContract]
    public class ObjectUID
    {
        [DataMember]
        public string UID { get; set; }
    }

    [DataContract]
    public class BulkDocumentResponse : BulkDeviceResponse
    {
        [DataMember]
        public bool IsDdmDocument { get; set; }

        [DataMember]
        public bool IsDocumentExportable { get; set; }

        [DataMember]
        public string DocumentExtension { get; set; }
        [DataMember]
        public bool DocumentHasReleaseRevision { get; set; }
        [DataMember]
        public DocumentTypeResponse DocumentType { get; set; }
        /// <summary>
        /// Separate from the inherited CDevice member; both are CDeviceResponse but serialize under
        /// different names.
        /// </summary>
        [DataMember]
        public CDeviceResponse CObject { get; set; }
    }

    [DataContract]
    public class BulkReferenceDocumentResponse : BulkDeviceResponse
    {
        /// <summary>
        /// Nests the full document response, so a reference document arrives together with its
        /// OrgDocument's flags, type and CObject.
        /// </summary>
        [DataMember]
        public BulkDocumentResponse OrgDocument { get; set; }
        [DataMember]
        public string Description2 { get; set; }
        [DataMember]
        public string Description3 { get; set; }
    }


    [DataContract]
    public class DocumentTypeResponse : ComosObjectResponse
    {

    }

    [DataContract]
    public class BulkUpdateErrorResponse
    {

        [DataMember]
        public string UID { get; set; }

        /// <summary>
        /// Explicit IsRequired=false matches the default: a missing Message stays null and a
        /// missing Code stays 0.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Message { get; set; }
        [DataMember]
        public string NestedName { get; set; }

        [DataMember]
        public string Propertyname { get; set; }

        [DataMember(IsRequired = false)]
        public int Code { get; set; }
    }

    [DataContract]
    public class CDeviceInfo
    {
        [DataMember]
        public string UID { get; set; }
    }
    /// <summary>
    /// Lets a CreationInfo-typed member or root carry a BulkReferenceDocumentCreationInfo instance.
    /// </summary>
    [KnownType(typeof(BulkReferenceDocumentCreationInfo))]
    [DataContract]
    public class CreationInfo
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Label { get; set; }

        /// <summary>
        /// A null CDevice is left out of the output instead of being written as null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public CDeviceInfo CDevice { get; set; }
        [DataMember]
        public OwnerInfo Owner { get; set; }
    }

    [DataContract]
    public class OwnerInfo
    {
        [DataMember]
        public string UID { get; set; }
    }
    public class DocumentWriteResponse
    {
        public string UID { get; set; }
        public string Proxy { get; set; }
        public string FileName { get; set; }
    }

    /// <summary>
    /// Only CreatedSerialized, under the name Created, is a data member; the DateTime Created
    /// itself is filled from it after deserialization.
    /// </summary>
    [DataContract]
    public class RevisionElement
    {
        /// <summary>
        /// Gets the timestamp of the revisions creation
        /// </summary>
        public DateTime Created { get; set; }

        /// <summary>
        /// Mirroring property, see <see cref="Created"/>
        /// </summary>
        [DataMember(Name = "Created")]
        private string CreatedSerialized { get; set; }
        /// <summary>
        /// Runs after deserialization.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (CreatedSerialized == null)
            {
                // A missing timestamp becomes default(DateTime), the minimum value.
                Created = new DateTime();
            }
            else
            {
                // Parsing uses the current culture; an unparsable string leaves Created untouched.
                if (DateTime.TryParse(CreatedSerialized, out DateTime date))
                {
                    // A string without an offset is read as local time and shifted by the
                    // machine's UTC offset; one with an offset or Z lands on that same UTC
                    // instant.
                    Created = date.ToUniversalTime();
                }
            }
        }

        [DataMember]
        public string Author { get; set; }
        [DataMember]
        public string OwnLabel { get; set; }
        [DataMember]
        public string OwnDescription { get; set; }
    }

    [DataContract]
    public class RevisionResponse : ComosObjectResponseExt
    {
        [DataMember]
        public RevisionElement[] Elements { get; set; }
    }
    [KnownType(typeof(RevisionResponse))]
    [KnownType(typeof(DeviceResponse))]
    [KnownType(typeof(BulkDeviceResponse))]
    [DataContract]
    public class ComosObjectResponseExt: ComosObjectResponse
    {
        [DataMember]
        public string Label { get; set; }
        [DataMember]
        public string FullName { get; set; }
    }
    /// <summary>
    /// Lists derived response shapes so members typed ComosObjectResponse can be deserialized as
    /// any of them.
    /// </summary>
    [KnownType(typeof(ComosObjectResponseExt))]
    [KnownType(typeof(RevisionResponse))]
    [KnownType(typeof(CDeviceResponse))]
    [KnownType(typeof(DeviceResponse))]
    [KnownType(typeof(DocumentTypeResponse))]
    [KnownType(typeof(BulkDeviceResponse))]
    [KnownType(typeof(DocObjsResponse))]
    [DataContract]
    public class ComosObjectResponse
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string FullLabel { get; set; }
        [DataMember]
        public string SystemType { get; set; }
        [DataMember]
        public string UID { get; set; }
        [DataMember]
        public string SystemUID { get; set; }
        /// <summary>
        /// Serialized as lowercase owner; data member names are case-sensitive, so it is distinct
        /// from the Owner members of derived types.
        /// </summary>
        [DataMember]
        public OwnerInfo owner { get; set; }
    }
}
