// Stand-in for the host platform: file import orchestration (CYVIVEX.ServiceTask.FileImport).
using System.Collections.Generic;
using System.IO;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask.TaskExecution;

namespace CYVIVEX.ServiceTask.FileImport
{
    /// <summary>Hands a JSON text or file to an interface administration's read (and, if asked, import).</summary>
    public abstract class ImportOrchestrator
    {
        protected virtual bool AutoExecuteImportAfterReadFromExternal() { return true; }

        protected virtual void AddAttributes(ref Dictionary<string, object> attributes, string json) { }

        public virtual void ProcessFile(IExecutionRequest executionRequest, CYVIVEXEnvironment environment, string fullPath) { }

        public virtual void ProcessJson(IExecutionRequest executionRequest, CYVIVEXEnvironment environment, string json) { }

        protected InterfaceExecution ImportJsonFile(CYVIVEXEnvironment environment, InterfaceAdministration ifAdmin, FileInfo file)
        {
            return ImportJson(environment, ifAdmin, File.ReadAllText(file.FullName));
        }

        protected InterfaceExecution ImportJson(CYVIVEXEnvironment environment, InterfaceAdministration ifAdmin, string json)
        {
            Dictionary<string, object> attributes = new Dictionary<string, object> { { InterfaceExecutionKeys.JSON, json } };
            AddAttributes(ref attributes, json);
            if (AutoExecuteImportAfterReadFromExternal()) attributes[InterfaceExecutionKeys.AUTO_IMPORT] = true;
            return ifAdmin.Execute(InterfaceUpdateModes.Import, attributes);
        }
    }
}
