using System;
using CYVIVEX.Kernel;
using CYVIVEX.Service;

namespace CYVIVEX.CUI.Orchestration
{
    /// <summary>
    /// A client for the BasicEnterpriseService.
    /// </summary>
    internal class BasicEnterpriseServiceClient
    {
        private CyvivexWebRequest m_request;

        private const string ENQUEUE_PLUGIN_METHOD_EXECUTION = "api/basicenterpriseservice/enqueuetaskexecution";

        /// <summary>
        /// Initializes a new instance of the <see cref="BasicEnterpriseServiceClient"/> class.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <exception cref="System.ArgumentException">invalid url!</exception>
        public BasicEnterpriseServiceClient(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentException("invalid url!");
            }
            try
            {
                // A failed request setup is only logged, leaving m_request null; Post then throws
                // and the catch below turns that into false.
                m_request = new CyvivexWebRequest(url);
            }
            catch (Exception inner)
            {
                CYVIVEXKernel.LogException(CUILogCodes.EXC_ES_SERVICE_CLIENT_CTOR, null, inner);
            }
        }

        /// <summary>
        /// Enqueues a task execution.
        /// </summary>
        /// <param name="sqlInitialCatalog">The catalog.</param>
        /// <param name="sspi">if set to <c>true</c> then [SSPI].</param>
        /// <param name="sqlUser">The SQL user.</param>
        /// <param name="sqlPassword">The SQL password.</param>
        /// <param name="sqlServer">The SQL server.</param>
        /// <param name="methodFullname">The method fullname.</param>
        /// <param name="classFullname">The class fullname.</param>
        /// <param name="methodParametersAsJson">The method parameters as json.</param>
        /// <returns></returns>
        public bool EnqueueTaskExecution(string sqlInitialCatalog, bool sspi, string sqlUser, string sqlPassword, string sqlServer, string methodFullname, string classFullname, string methodParametersAsJson)
        {
            BasicEnterpriseServiceRequest enqueuePluginRequest = new BasicEnterpriseServiceRequest()
            {
                SQLInitialCatalog = sqlInitialCatalog,
                SSPI = sspi,
                SQLUser = sqlUser,
                SQLPassword = sqlPassword,
                SQLServer = sqlServer,
                MethodName = methodFullname,
                ClassFullname = classFullname,
                MethodParametersAsJson = methodParametersAsJson
            };
            try
            {
                var methodParameter = new CyvivexWebRequest.ServiceMethodParameter { Name = ENQUEUE_PLUGIN_METHOD_EXECUTION };
                // Response outputs are ignored; success means only that the post was accepted.
                if (this.m_request.Post(methodParameter, enqueuePluginRequest, out _, out _, "application/json"))
                {
                    return true;
                }
            }
            catch (Exception inner)
            {
                CYVIVEXKernel.LogException(CUILogCodes.EXC_ES_SERVICE_ENQUEUE, null, inner);
            }
            return false;
        }
    }
}
