/*
 * Document proxy that carries a file ending, and its meta class lookup returns null when no
 * environment is given.
 */
using System;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
    public class ComosExternalDocumentProxy : ComosDocumentProxy, IDownloadableDocument
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_EXTERNAL_DOCUMENT_PROXY);
            }
            return null;
        }

        public String FileEnding
        {
            get
            {
                // The value is read from the import value "ComosFileEnding"; its time stamp is
                // discarded and null is returned when no value is found.
                if (TryGetImportValue("ComosFileEnding", out string val, out DateTime? valTimeStamp))
                {
                    return val;
                }
                return null;
            }
            set
            {
                TrySetImportValue("ComosFileEnding", value);
            }
        }
    }
}
