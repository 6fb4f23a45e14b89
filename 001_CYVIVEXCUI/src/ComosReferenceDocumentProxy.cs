/*
 * Specializes a document proxy for reference documents. It reports no C-device. It falls back to
 * fixed UIDs for the C-object on export and for the document type when the meta proxy supplies
 * none. It allows writing to the external side only under extra conditions.
 */
using CYVIVEX.Kernel;
using CYVIVEX.Service;
using CYVIVEX.Interface;
using CYVIVEX.Interface.Scanner;

namespace CYVIVEX.CUI
{
    public class ComosReferenceDocumentProxy : ComosDocumentProxy
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_REFERENCE_DOCUMENT_PROXY);
            }
            return null;
        }


        /// <summary>
        /// Fallback document-type UID, used when the meta class is not a ComosMetaProxy or its
        /// DocumentType is empty.
        /// </summary>
        public const string REFERENCE_DOCUMENT_TYPE_UID = "U:30:A1R7J6BBC7";
        public const string REFERENCE_DOCUMENT_COBJECT = "U:13:A37AGQDALM";

        public override string GetComosCDevice(ComosProxy.ImportDirection type)
        {
            return null;
        }


        /// <summary>
        /// Reads the CDevice interface value for the given direction. For Export an empty value is
        /// replaced by REFERENCE_DOCUMENT_COBJECT. For Import the value is returned as read and may
        /// be null or empty.
        /// </summary>
        public virtual string GetComosCObject(ComosProxy.ImportDirection type)
        {
            string cObject = GetIntefaceValue<string>(type, ComosNames.CDevice);
            if (string.IsNullOrEmpty(cObject) && type == ComosProxy.ImportDirection.Export)
            {
                cObject = REFERENCE_DOCUMENT_COBJECT;
            }
            return cObject;
        }

        public string ReferenceDocumentType()
        {
            ComosMetaProxy mProxy = MetaClass as ComosMetaProxy;
            if (mProxy != null)
            {
                if (!string.IsNullOrEmpty(mProxy.DocumentType))
                {
                    return mProxy.DocumentType;
                }
            }
            return REFERENCE_DOCUMENT_TYPE_UID;
        }

        /// <summary>
        /// Writing is enabled only when three things hold together: the base check passes, the
        /// export-side original document exists with a non-empty ComosUID, and an export name is
        /// available.
        /// </summary>
        public override bool WriteToExternalEnabled()
        {
            bool enabled = base.WriteToExternalEnabled();
            if (enabled)
            {
                ComosDocumentProxy org = this.GetOrgDocument(ComosProxy.ImportDirection.Export);
                enabled = org != null && !string.IsNullOrEmpty(org.ComosUID);
                enabled &= !string.IsNullOrEmpty(GetComosName(ComosProxy.ImportDirection.Export));
            }
            return enabled;
        }
    }

    
}
