/*
 * Proxy for a revision owned by a document proxy; the owning document is the import owner, and the
 * service login falls back to that document's login.
 */
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Attributes;
using CYVIVEX.Interface;

namespace CYVIVEX.CUI
{
    public class ComosRevisionProxy : ComosProxy, IDownloadableDocument
    {
        #region SystemClass

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_REVISION_PROXY);
            }
            else
            {
                return null;
            }
        }

        #endregion SystemClass

        /// <summary>
        /// The getter reads the import owner link, while the setter only stores the document's
        /// ComosUID through SetComosOwner, which clears that link, so the getter does not return
        /// the assigned document right after setting.
        /// </summary>
        public ComosDocumentProxy Document
        {
            get { return GetLinkedObject(ComosNames.Owner + "_IMP_REF") as ComosDocumentProxy; }
            set 
            {
                if (value != null)
                {
                    SetComosOwner(ImportDirection.Import, value.ComosUID,null);
                }
                else
                {
                    SetComosOwner(ImportDirection.Import, null, null);
                }
            }
        }

        /// <summary>
        /// Uses its own login first, then the document's. This method overrides the base one,
        /// so calls through a ComosProxy reference also use the document
        /// fallback.
        /// </summary>
        public override ComosLogin GetServiceLogin()
        {
            var login = GetComosLogin();
            if (login == null)
            {
                if (Document != null)
                {
                    // Uses the document's GetComosLogin, so the fallback goes one level only.
                    login = Document.GetComosLogin();
                }
            }
            return login;
        }
    }
}
