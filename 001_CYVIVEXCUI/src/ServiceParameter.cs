/*
 * Orchestration parameter that carries the interface administration IDs for registration and for
 * REST API access, serialized as data contract members.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using CYVIVEX.ServiceTask.Orchestration;
using CYVIVEX.Service;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI
{
    [DataContract]
    public class ServiceParameter : OrchestrationParameter
    {
        private Guid? m_restAPIInterfaceAdmin;

        [DataMember]
        public Guid? RegistrationInterfaceAdmin { get; set; }

        [DataMember]
        public Guid? RestAPIInterfaceAdmin 
        {
            get
            {
                return m_restAPIInterfaceAdmin ?? InterfaceAdmin;
            }
            set
            {
                m_restAPIInterfaceAdmin = value;
            }
        }

        /// <summary>
        /// The proxy count prints as 0 when Proxies is null.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ServiceParameter{{RegistrationIfAdmin={0}, RestAPIIfAdmin={1}, Proxies={2}}}", RegistrationInterfaceAdmin, RestAPIInterfaceAdmin, Proxies?.Length ?? 0);
        }
    }
}
