using System;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;
using CYVIVEX.Json;
using CYVIVEX.DALVAVO.Interface.JSON;

namespace CYVIVEX.DALVAVO.Interface
{
    /// <summary>
    /// Uses the importer of a DalvavoOrchestrator when one is found in Attributes under its key.
    /// </summary>
    public class ReadJsonExecutor : Json.ReadJsonExecutor
    {
        public ReadJsonExecutor(DalvavoImportExecution execution):base(execution.Environment)
        {
        }

        protected override JsonImporter GetJsonImporter(string json)
        {
            if (Attributes.TryGetValue(DalvavoOrchestrator.ORCHESTRATOR, out object rawOrchestrator) && rawOrchestrator is DalvavoOrchestrator orchestrator)
            {
                return orchestrator.GetImporter(Environment, json, TargetMetaProxies);
            }

            // Falls back to the default importer when no orchestrator is set or the value has
            // another type.
            return base.GetJsonImporter(json);
        }
    }
}
