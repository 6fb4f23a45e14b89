/*
 * Runs the same orchestrators as ImportOperationJob; only the job name differs, so its executions
 * can be told apart by name.
 */
using System.Runtime.Serialization;
using CYVIVEX.DALVAVO.Interface.JSON;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class ImportSchedulingJob : ImportOperationJob
    {
        public ImportSchedulingJob(TurnaroundProject project) : base(project)
        { }

        public override string JobName => "01 Import Scheduling";
    }
}
