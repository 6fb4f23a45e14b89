/*
 * Before the inherited target proxies are loaded, asks the interface administration to run
 * EX_FULLREAD. It then continues with ImportExecutor's own loading.
 */
using CYVIVEX.Interface;
using CYVIVEX.Interface.Scanner;

namespace CYVIVEX.CUI
{
    public class ReadAndImportExecutor : ImportExecutor
    {
        public ReadAndImportExecutor(InterfaceExecution execution) : base(execution) { }

        protected override void LoadTargetProxies()
        {
            if (Execution.MetaClass is InterfaceAdministration admin)
            {
                admin.Execute(InterfaceUpdateModes.EX_FULLREAD, null);
            }
            base.LoadTargetProxies();
        }
    }
}
