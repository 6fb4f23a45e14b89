using System;
using System.Collections.Generic;
using CYVIVEX.Interface;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.Service;
using CYVIVEX.Kernel;


namespace CYVIVEX.DALVAVO.Service
{
    /// <summary>
    /// Handles and Executes actions dispatched to Dalvavo
    /// </summary>
    public class DalvavoDispatchingExecutor : IInterfaceExecutor
    {
        /// <summary>
        /// Current execution on dispatcher object
        /// </summary>
        protected DalvavoDispatchingExecution DispatchingExecution { get; private set; }

        /// <summary>
        /// Constructor which initializes DispatchingExecution property with an instance of <see cref="DalvavoDispatchingExecution"/>. 
        /// DispatchingExecution must not be null
        /// </summary>
        /// <param name="dispatching">dispatch execution</param>
        public DalvavoDispatchingExecutor(DalvavoDispatchingExecution dispatching)
        {
            // Every later step reads DETAILS and Environment from this execution, so a null
            // execution is rejected here rather than on first use.
            DispatchingExecution = dispatching ?? throw new ArgumentNullException(nameof(dispatching));
        }

        /// <summary>
        /// Sets and/or Returns target cyvivex meta proxies
        /// </summary>
        public IEnumerable<MetaProxy> TargetMetaProxies { get; set; }

        /// <summary>
        /// Executes Dispatching
        /// </summary>
        /// <returns>list of informations about proxies that was updated</returns>
        public virtual IList<ProxyUpdateInformationBase> Execute()
        {
            bool success = false;
            // DETAILS holds the serialized job. If it cannot be deserialized, success stays false
            // and the warning below is logged.
            if (JsonDeserializer.TryDeSerialize<ServiceJob>(DispatchingExecution.DETAILS, out ServiceJob job))
            {
                try
                {
                    // The environment is not part of the serialized data, so it must be attached
                    // before Execute touches Project or the object.
                    job.SetEnvironment(DispatchingExecution.Environment);
                    success = job.Execute();
                }
                catch (Exception e)
                {
                    // An exception is logged and then treated like a false result, so the caller
                    // sees a single failure path.
                    CYVIVEXKernel.LogException(LogCodes.EXC_DISPATCHING_JOB_EXECUTION, this, e);
                }                
            }

            if (!success)
            {
                CYVIVEXKernel.LogWarning(System.Reflection.MethodInfo.GetCurrentMethod(), 
                                      LogCodes.WRN_JOB_EXECUTION_FAILED, 
                                      this, "Dispatching error. Could not execute job!");
                // Null signals failure to the caller. An empty list means success with no proxy
                // updates to report.
                return null;
            }

            return new List<ProxyUpdateInformationBase>();
        }
    }
}
