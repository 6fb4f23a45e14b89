/*
 * Before the inherited target proxies are loaded, asks the interface administration to run
 * EX_WRITE_TOT_COMOS_ALL. That step is skipped when the execution's MetaClass is not an
 * InterfaceAdministration.
 */
using CYVIVEX.Interface;
using CYVIVEX.Interface.Scanner;
namespace CYVIVEX.CUI
{
    /// <summary>
    /// Export executor which evalutates all Cyvivex proxies marked for export
    /// </summary>
    public class ExportAndWriteToComosRestApiExecutor : WriteToComosRestApiExecutor
    {
        public ExportAndWriteToComosRestApiExecutor(InterfaceExecution execution) : base(execution) { }

        protected override void LoadTargetProxies()
        {
            if (Execution.MetaClass is InterfaceAdministration)
            {
                ((InterfaceAdministration)Execution.MetaClass).Execute(InterfaceUpdateModes.EX_WRITE_TOT_COMOS_ALL, null);
            }
            base.LoadTargetProxies();
        }
    }
}
