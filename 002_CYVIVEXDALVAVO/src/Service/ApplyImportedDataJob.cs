/*
 * Project job that applies imported data by running the JSON import administration and then the
 * document JSON import administration, each given the project through its attributes. Execute does
 * this only after ProjectBasedJob's check that the project is Created. IsSchedulingAllowed permits
 * scheduling only when an import execution, one whose name contains "01 ", is newer than the
 * newest execution of this job. GetProxiesThatAreQuedForImport gathers the project's queued
 * proxies of six object kinds.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYVIVEX.Interface;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.Service
{
    /// <summary>
    /// Applies imported data for a project by running two interface administrations: the general
    /// JSON import and the document JSON import.
    /// </summary>
    [DataContract]
    public class ApplyImportedDataJob : ProjectBasedJob
    {
        public ApplyImportedDataJob(TurnaroundProject project) : base(project)
        { }

        public override bool Execute()
        {
            // Short-circuits, so the imports never run while the project is not yet Created.
            return base.Execute() && ApplyImportedData();
        }

        protected bool ApplyImportedData()
        {
            // Becomes true if at least one administration was found and run; what Execute does
            // inside the administration is not checked.
            bool result = false;
            if (Project != null)
            {
                // The data comes first, so the documents find the work orders they link.
                MetaClass jsonImportAdmin = Project.Environment.CYVIVEXDataFactory().MetaClass(GuidUtility.INTERFACE_ADMIN_DALVAVO_JSON_IMPORT);
                if (jsonImportAdmin != null)
                {
                    // A meta class that is not an InterfaceAdministration is skipped without
                    // failing the job.
                    if (jsonImportAdmin is InterfaceAdministration interfaceAdmin)
                    {
                        // The project goes under the same key that ImportExecutor reads its
                        // project from when building its scanner.
                        var attributes = new Dictionary<string, object>()
                        {
                            { ImportExecutor.TURNAROUND_PROJECT, Project },
                        };
                        interfaceAdmin.Execute(InterfaceUpdateModes.Remote, attributes);
                        result = true;
                    }
                }
                // Runs even when the first administration was missing, so documents can still be
                // imported on their own.
                MetaClass documentImportAdmin = Project.Environment.CYVIVEXDataFactory().MetaClass(GuidUtility.INTERFACE_ADMIN_DALVAVO_DOCUMENT_JSON_IMPORT);
                if (documentImportAdmin != null)
                {
                    if (documentImportAdmin is InterfaceAdministration interfaceAdmin)
                    {
                        var attributes = new Dictionary<string, object>()
                        {
                            { ImportExecutor.TURNAROUND_PROJECT, Project },
                        };
                        interfaceAdmin.Execute(InterfaceUpdateModes.Remote, attributes);
                        result = true;
                    }
                }
            }

            return result;
        }

        public override bool IsSchedulingAllowed()
        {
            if (base.IsSchedulingAllowed())
            {
                // check if there is a job executing for such project running in any "JobExecutor" instance
                DalvavoDispatchingExecution newest = null;
                // Keeps in newest the execution with the latest CreationTimeStamp among those
                // whose name contains this job's name.
                foreach (DalvavoDispatchingExecution exe in ScanForDispatchedJobs(JobName))
                {
                    if (exe.Status != InterfaceExecutionStatus.Ok || exe.Status != InterfaceExecutionStatus.Failed)
                    {
                        if (newest == null)
                            newest = exe;
                        else
                            if (newest.CreationTimeStamp < exe.CreationTimeStamp)
                            newest = exe;
                    }
                }

                // All import jobs are named with the "01 " prefix, so this scan collects their
                // executions.
                foreach (DalvavoDispatchingExecution exe in ScanForDispatchedJobs("01 "))
                {
                    // An import that is Ok, Failed or Executing allows scheduling if this job has
                    // never run, or if the import was created after the newest run of this job;
                    // e.g. a previous run at T1 and an import at T2 > T1 gives true.
                    if (exe.Status == InterfaceExecutionStatus.Ok || exe.Status == InterfaceExecutionStatus.Failed || exe.Status == InterfaceExecutionStatus.Executing)
                    {
                        if (newest == null)
                            return true;
                        else
                            if (exe.CreationTimeStamp > newest.CreationTimeStamp)
                            return true;
                    }
                }
            }

            // Reached when the project status forbids scheduling or no import is newer than the
            // last run.
            return false;
        }

        public virtual List<Proxy> GetProxiesThatAreQuedForImport()
        {
            List<Proxy> result = new List<Proxy>();
            // A direct cast, so a proxy of another type throws InvalidCastException instead of
            // giving null.
            ProjectTurnaroundProxy projectProxy = (ProjectTurnaroundProxy)Project.GetProxy();
            if (projectProxy != null)
            {
                List<MetaProxy> metaProxies = new List<MetaProxy>
                {
                    (MetaProxy)OperationProxy.SystemMetaClass(Environment),
                    (MetaProxy)WorkorderProxy.SystemMetaClass(Environment),
                    (MetaProxy)EquipmentProxy.SystemMetaClass(Environment),
                    (MetaProxy)CompanyProxy.SystemMetaClass(Environment),
                    (MetaProxy)MaterialProxy.SystemMetaClass(Environment),
                    (MetaProxy)UserProxy.SystemMetaClass(Environment),
                };

                // One scanner per meta class, each limited to queued proxies of this project; the
                // results are concatenated in list order.
                foreach (var mProxy in metaProxies)
                {
                    var scanner = new Interface.Scanner.ProxyByImportStatusScanner(mProxy, ProxyImportStatus.Queued, projectProxy);
                    if (scanner != null)
                        result.AddRange(scanner.Scan());
                }
            }

            return result;
        }        

        /// <summary>
        /// The "02" prefix keeps this name out of the "01 " scan above.
        /// </summary>
        public override string JobName => "02 Apply Imported Data";
    }
}
