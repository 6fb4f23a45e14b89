using System.Runtime.Serialization;

namespace CYVIVEX.CUI.Orchestration
{
    /// <summary>
    /// A container for service calls with plugin task scheduling.
    /// </summary>
    [DataContract]
    public class BasicEnterpriseServiceRequest
    {
        /// <summary>
        /// Gets or sets a value indicating whether [ssp].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ssp]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool SSPI { get; set; }
        /// <summary>
        /// Gets or sets the SQL user.
        /// </summary>
        /// <value>
        /// The SQL user.
        /// </value>
        [DataMember]
        public string SQLUser { get; set; }
        /// <summary>
        /// Gets or sets the SQL password.
        /// </summary>
        /// <value>
        /// The SQL password.
        /// </value>
        [DataMember]
        public string SQLPassword { get; set; }
        /// <summary>
        /// Gets or sets the SQL server.
        /// </summary>
        /// <value>
        /// The SQL server.
        /// </value>
        [DataMember]
        public string SQLServer { get; set; }
        /// <summary>
        /// Gets or sets the SQL initial catalog.
        /// </summary>
        /// <value>
        /// The SQL initial catalog.
        /// </value>
        [DataMember]
        public string SQLInitialCatalog { get; set; }
        /// <summary>
        /// Gets or sets the name of the method.
        /// </summary>
        /// <value>
        /// The name of the method.
        /// </value>
        [DataMember]
        public string MethodName { get; set; }
        /// <summary>
        /// Gets or sets the class fullname.
        /// </summary>
        /// <value>
        /// The class fullname.
        /// </value>
        [DataMember]
        public string ClassFullname { get; set; }
        /// <summary>
        /// Gets or sets the method parameters as json.
        /// </summary>
        /// <value>
        /// The method parameters as json.
        /// </value>
        [DataMember]
        public string MethodParametersAsJson { get; set; }
    }
}
