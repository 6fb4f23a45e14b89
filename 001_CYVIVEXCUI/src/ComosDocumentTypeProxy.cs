/*
 * Looks up the document type proxy meta class in the environment's data factory by a fixed GUID,
 * returning null without an environment.
 */
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
    public class ComosDocumentTypeProxy : ComosProxy
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_DOCUMENT_TYPE_PROXY);
            }
            return null;
        }
    }
}
