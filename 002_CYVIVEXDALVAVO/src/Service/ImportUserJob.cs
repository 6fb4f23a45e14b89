/*
 * Import job that passes the project's import JSON only to the user import orchestrator, under an
 * "01 " name that ApplyImportedDataJob recognizes.
 */
using System.Runtime.Serialization;
using CYVIVEX.DALVAVO.Interface.JSON;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class ImportUserJob : ImportJob
    {
        public ImportUserJob(TurnaroundProject project) : base(project)
        { }

        protected override DalvavoOrchestrator[] GetImportOrchestrator()
        {
            return new DalvavoOrchestrator[] { new UserImportOrchestrator() };
        }

        public override string JobName => "01 Import User";
    }
}
