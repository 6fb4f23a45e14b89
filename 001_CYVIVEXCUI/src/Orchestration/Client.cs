using System;
using System.Collections.Generic;
using CYVIVEX.Content;
using CYVIVEX.Data;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.Service;

namespace CYVIVEX.CUI.Orchestration
{
    /// <summary>
    /// A client for triggering orchestrators while using the BasicEnterpriseService.
    /// </summary>
    /// <seealso cref="Local.Client" />
    public class Client : Local.Client
    {
        /// <summary>
        /// Keys matched as exact, case-sensitive prefixes of connection-string segments.
        /// </summary>
        private const string DATA_SOURCE = "Data Source=";
        private const string INITIAL_CATALOGUE = "Initial Catalog=";
        private const string USER_ID = "User ID=";
        private const string PASSWORD = "Password=";
        private const string INTEGRATED_SECURITY = "Integrated Security=";
        private const string SSPI = "SSPI";

        private const string METHOD_APPLY = "Apply";

        private BasicEnterpriseServiceClient m_client;

        /// <summary>
        /// Initializes a new instance of the <see cref="Client"/> class.
        /// </summary>
        /// <param name="environment">The environment.</param>
        /// <param name="url">The BasicEnterpriseService URL.</param>
        /// <param name="port">The BasicEnterpriseService port.</param>
        public Client(CYVIVEXEnvironment environment, string url, int port) : base(environment)
        {
            // A null or empty URL from AssembleUrl cannot occur, as it always contains ':'; the
            // inner client's constructor throws only for an empty one.
            m_client = new BasicEnterpriseServiceClient(AssembleUrl(url, port));
        }

        /// <summary>
        /// Assembles URL based on the specified parameters.
        /// </summary>
        /// <param name="url">The url.</param>
        /// <param name="port">The port.</param>
        /// <returns></returns>
        public static string AssembleUrl(string url, int port)
        {
            return string.Format("{0}:{1}", url, port);
        }

        /// <summary>
        /// Extracts the database information from environment or nothing if this information is missing.
        /// </summary>
        /// <param name="source">Database source.</param>
        /// <param name="catalogue">Database catalogue.</param>
        /// <param name="login">Database login (if necessary).</param>
        /// <param name="pwd">Database pwd (if necessary).</param>
        /// <param name="sspi">Database sspi (if necessary).</param>
        /// <returns>
        ///   <c>true</c> if information could be extracted successfully otherwise <c>false</c>.
        /// </returns>
        private bool ExtractDatabaseInfoFromEnvironment(out string source, out string catalogue, out string login, out string pwd, out bool sspi)
        {
            string currentDbConnectString;
            source = catalogue = login = pwd = null;
            sspi = false;

            currentDbConnectString = this.Environment.CYVIVEXDataFactory().DataProvider.ConnectString;
            if (!string.IsNullOrEmpty(currentDbConnectString))
            {
                // Plain split on ';': quoted values containing ';' and spaces around '=' are not
                // handled.
                foreach (string item in currentDbConnectString.Split(';'))
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        if (item.StartsWith(DATA_SOURCE))
                        {
                            source = GetValue(item, DATA_SOURCE);
                        }
                        if (item.StartsWith(INITIAL_CATALOGUE))
                        {
                            catalogue = GetValue(item, INITIAL_CATALOGUE);
                        }
                        if (item.StartsWith(USER_ID))
                        {
                            login = GetValue(item, USER_ID);
                        }
                        if (item.StartsWith(PASSWORD))
                        {
                            pwd = GetValue(item, PASSWORD);
                        }
                        if (item.StartsWith(INTEGRATED_SECURITY))
                        {
                            string sValue = GetValue(item, INTEGRATED_SECURITY);
                            // Only the exact value "SSPI" enables integrated security; "true" or
                            // "sspi" leave it false.
                            sspi = !string.IsNullOrEmpty(sValue) && sValue.Equals(SSPI);
                        }
                    }
                }
                // Source and catalogue are required; user and password may stay null when SSPI is
                // used.
                return !string.IsNullOrEmpty(source) &&
                       !string.IsNullOrEmpty(catalogue);                
            }
            return false;
        }

        /// <summary>
        /// Gets the value based on the specified item and prefix.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="prefix">The prefix.</param>
        /// <returns></returns>
        private string GetValue(string item, string prefix)
        {
            // Returns the rest of the segment after the key, with no trimming.
            return item.Substring(prefix.Length);
        }

        /// <summary>
        /// Enqueues the task - asynchronous execution.
        /// </summary>
        /// <param name="orchestrator">The orchestrator.</param>
        /// <param name="param">The parameter.</param>
        /// <returns></returns>
        protected override bool EnqueueTask(Orchestration.Orchestrator orchestrator, ServiceParameter param)
        {
            if (orchestrator != null)
            {
                // The task is sent to the remote service instead of the local queue; it fails if
                // serialization or connection-string parsing fails.
                if (CYVIVEX.Service.JsonDeserializer.TrySerialize(param, out string methodParametersAsJson))
                {
                    if (ExtractDatabaseInfoFromEnvironment(out string source, out string catalogue, out string login, out string pwd, out bool sspi))
                    {
                        // The service is told to call Apply on the orchestrator type by full name,
                        // so the remote side must be able to resolve that type.
                        return m_client.EnqueueTaskExecution(catalogue, sspi, login, pwd, source, METHOD_APPLY, orchestrator.GetType().FullName, methodParametersAsJson);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Helper that directly executes a <see cref="JITRead(List{ContentClass}, InterfaceAdministration)" /> job.
        /// </summary>
        /// <param name="ubiqules">The ubiqules.</param>
        /// <param name="ifAdmin">The interface admin.</param>
        public static void JITRead(List<ContentClass> ubiqules, InterfaceAdministration ifAdmin)
        {
            if (ifAdmin != null && ubiqules != null && ubiqules.Count > 0)
            {
                // Only admins with a Comos login have service URL and port, so others queue
                // nothing.
                if (ifAdmin.ServiceLogin is ComosLogin comosLogin)
                {                
                    Client client = new Client(ifAdmin.Environment, comosLogin.EnterpriseServiceUrl, comosLogin.EnterpriseServicePort);
                    client.QueueJITBatchRead(ifAdmin, ubiqules);
                }
            }
        }

        /// <summary>
        /// Helper that directly executes a <see cref="JITWrite(List{ContentClass}, InterfaceAdministration)" /> job.
        /// </summary>
        /// <param name="ubiqules">The ubiqules.</param>
        /// <param name="ifAdmin">The interface admin.</param>
        public static void JITWrite(List<ContentClass> ubiqules, InterfaceAdministration ifAdmin)
        {
            if (ifAdmin != null && ubiqules != null && ubiqules.Count > 0)
            {
                if (ifAdmin.ServiceLogin is ComosLogin comosLogin)
                {                
                    Client client = new Client(ifAdmin.Environment, comosLogin.EnterpriseServiceUrl, comosLogin.EnterpriseServicePort);
                    client.QueueJITBatchWrite(ifAdmin, ubiqules);
                }
            }
        }
    }
}
