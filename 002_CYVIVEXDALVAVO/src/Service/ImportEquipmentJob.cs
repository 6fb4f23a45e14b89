/*
 * Import job that runs the equipment, system and subsystem orchestrators in that order over the
 * same JSON; ImportJob logs a failing orchestrator and continues with the next.
 */
using System.Runtime.Serialization;
using CYVIVEX.DALVAVO.Interface.JSON;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public class ImportEquipmentJob : ImportJob
    {
        public ImportEquipmentJob(TurnaroundProject project) : base(project)
        { }

        protected override DalvavoOrchestrator[] GetImportOrchestrator()
        {
            return new DalvavoOrchestrator[] { new EquipmentImportOrchestrator(), new SystemImportOrchestrator(), new SubSystemImportOrchestrator() };
        }

        public override string JobName => "01 Import Equipment";
    }
}
