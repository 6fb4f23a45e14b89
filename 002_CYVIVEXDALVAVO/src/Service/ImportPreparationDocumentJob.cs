/*
 * Import job that hands the project's import JSON to the preparation document orchestrator alone;
 * the "01 " prefix of its name puts its executions among those ApplyImportedDataJob compares
 * against.
 */
using System.Runtime.Serialization;
using CYVIVEX.DALVAVO.Interface.JSON;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class ImportPreparationDocumentJob : ImportJob
    {
        public ImportPreparationDocumentJob(TurnaroundProject project) : base(project)
        { }

        protected override DalvavoOrchestrator[] GetImportOrchestrator()
        {
            return new DalvavoOrchestrator[] { new PreparationDocumentImportOrchestrator() };
        }

        public override string JobName => "01 Import Preparation Document";
        
    }
}
