/*
 * Import job that runs the operation orchestrator and then the company orchestrator on the same
 * JSON; ImportSchedulingJob derives from it and reuses both orchestrators.
 */
using System.Runtime.Serialization;
using CYVIVEX.DALVAVO.Interface.JSON;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class ImportOperationJob : ImportJob
    {
        public ImportOperationJob(TurnaroundProject project) : base(project)
        { }

        protected override DalvavoOrchestrator[] GetImportOrchestrator()
        { 
            return new DalvavoOrchestrator[] { new OperationImportOrchestrator(), new CompanyImportOrchestrator() }; 
        }

        public override string JobName => "01 Import Operation";
    }
}
