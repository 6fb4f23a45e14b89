/*
 * Resolves the native document proxy meta class from the environment's data factory, returning
 * null when no environment is given.
 */
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
    public class ComosNativeDocumentProxy : ComosDocumentProxy
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_NATIVE_DOCUMENT_PROXY);
            }
            return null;
        }
    }
}
