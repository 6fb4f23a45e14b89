/*
 * Minimal service job for checking job execution: each Execute call with an environment set adds
 * one to the process-wide static counter Executed and reports success, while scheduling adds
 * nothing to the dispatching execution.
 */
using System;
using System.Runtime.Serialization;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Interface;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class InternalTestServiceJob : ServiceJob
    {
        public const string INTERNAL_TEST_SERVICE_NAME = "Internal Test Service Job";

        public static int Executed { get; private set; }

        public InternalTestServiceJob(CYVIVEXEnvironment environment)
            : base(environment)
        { }

        public override bool Execute()
        {
            // Throws when no environment is set, so the counter only counts runs that have one.
            if (Environment == null)
                throw new ArgumentNullException(nameof(Environment));

            ++Executed;
            return true;
        }        

        protected override void OnScheduling(DalvavoDispatchingExecution dispatchingExecution)
        {
            // Not needed
        }

        public override string JobName => INTERNAL_TEST_SERVICE_NAME;
    }
}
