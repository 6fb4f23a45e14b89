/*
 * Import job that feeds the project's import JSON only to the company import orchestrator, under
 * an "01 " name that ApplyImportedDataJob scans for.
 */
using System.Runtime.Serialization;
using CYVIVEX.DALVAVO.Interface.JSON;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class ImportContractorJob : ImportJob
    {
        public ImportContractorJob(TurnaroundProject project) : base(project)
        { }

        protected override DalvavoOrchestrator[] GetImportOrchestrator()
        {
            return new DalvavoOrchestrator[] { new CompanyImportOrchestrator() };
        }

        public override string JobName => "01 Import Contractor";
    }
}
