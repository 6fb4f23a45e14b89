// Stand-in for the host platform: file import orchestration (CYVIVEX.ServiceTask.FileImport).
using System.Collections.Generic;
using System.IO;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask.TaskExecution;

namespace CYVIVEX.ServiceTask.FileImport
{
    public abstract class ImportOrchestrator
    {
        protected virtual bool AutoExecuteImportAfterReadFromExternal() { return true; }
        protected virtual void AddAttributes(ref Dictionary<string, object> attributes, string json) { }
        public virtual void ProcessFile(IExecutionRequest executionRequest, CYVIVEXEnvironment environment, string fullPath) { }
        public virtual void ProcessJson(IExecutionRequest executionRequest, CYVIVEXEnvironment environment, string json) { }
        protected void ImportJsonFile(CYVIVEXEnvironment environment, InterfaceAdministration ifAdmin, FileInfo file) { ImportJson(environment, ifAdmin, File.ReadAllText(file.FullName)); }
        protected void ImportJson(CYVIVEXEnvironment environment, InterfaceAdministration ifAdmin, string json) { }
    }
}
