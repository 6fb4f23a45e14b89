/*
 * Import execution for this module. External data is read as JSON by the ReadJsonExecutor of this
 * namespace, and the import itself is done by the ImportExecutor of the Service namespace; each is
 * created anew on every call.
 */
using System;
using CYVIVEX.Injection;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;
using CYVIVEX.DALVAVO.Service;
using static CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility;

namespace CYVIVEX.DALVAVO.Interface
{
    public class DalvavoImportExecution : InterfaceExecution
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(INTERFACE_ADMIN_DALVAVO_IMPORT);
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(INTERFACE_ADMIN_DALVAVO_IMPORT);
            return false;
        }

        protected override IInterfaceExecutor GetExternalDataReader()
        {
            return new ReadJsonExecutor(this);
        }

        protected override IInterfaceExecutor GetImportExecutor()
        {
            // The Service prefix selects that namespace's ImportExecutor, which takes the
            // environment rather than this execution.
            return new Service.ImportExecutor(Environment);
        }
    }
}
