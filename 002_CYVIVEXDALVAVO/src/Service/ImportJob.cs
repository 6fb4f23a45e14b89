/*
 * Base for the import jobs: the JSON given to SetImportJson is a data member serialized with the
 * job, and Execute passes it to each orchestrator a subclass returns once ProjectBasedJob's
 * Created check passes. SetImportJson has to be called before Execute, or Import finds no JSON and
 * reports failure.
 */
using System;
using System.Runtime.Serialization;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.Interface.JSON;
using CYVIVEX.ServiceTask.TaskExecution;
using CYVIVEX.DALVAVO.Service;

namespace CYVIVEX.DALVAVO.Service
{
    [DataContract]
    public abstract class ImportJob : ProjectBasedJob
    {
        protected abstract DalvavoOrchestrator[] GetImportOrchestrator();

        public ImportJob(TurnaroundProject project) : base(project)
        {
        }

        [DataMember]
        protected string ImportJson { get; private set; }

        public void SetImportJson(string json)
        {
            if (json == null)
                throw new System.ArgumentNullException("Json must not be null");

            ImportJson = json;
        }

        public override bool Execute()
        {
            return base.Execute() && Import();
        }

        protected bool Import()
        {
            bool success = false;
            // Throws rather than returning false, so a project that cannot be loaded from the
            // factory surfaces as an exception.
            if (this.Project == null)
                throw new Exception("Project not set!");

            // Empty JSON counts as nothing imported and yields false.
            if (!String.IsNullOrEmpty(ImportJson))
            {
                var orchestrators = GetImportOrchestrator();
                if (orchestrators != null)
                {
                    foreach (var importOrchestrator in orchestrators)
                    {
                        try
                        {
                            importOrchestrator.ProcessJson(null, Project.Environment, ImportJson);
                            // True once any orchestrator finishes without throwing; e.g. with
                            // three orchestrators where only the second throws, the result is
                            // still true.
                            success = true;
                        }
                        catch (Exception e)
                        {
                            CYVIVEXKernel.LogException(LogCodes.EXC_IMPORT_JOB, this, e);
                        }
                    }
                }
            }

            return success;
        }
    }
}
