/*
 * Collects the revisions of a set of documents as proxies and reads them in bulk, either
 * language-independently or for one language. Both processors start the base with an empty proxy
 * list and keep their own copy of the given document list. Each time Execute runs, they fill the
 * proxy dictionary from the documents' revisions before the base read.
 */
using System.Collections.Generic;
using CYVIVEX.CUI.RestAPI;

namespace CYVIVEX.CUI.Processors
{
    public class DocumentRevisionLanguageProcessor : BulkLanguageDataReadProcessor
    {
        protected List<ComosDocumentProxy> m_documents;
        /// <summary>
        /// Guards the filling of Proxies so concurrent Execute calls on one instance do not add to
        /// the dictionary at the same time; the base read itself runs outside the lock.
        /// </summary>
        private object m_lock = new object();

        public DocumentRevisionLanguageProcessor(RestAPIHandler handler, string databaseID, string project, string overlay,
            List<ComosDocumentProxy> documents, InterfaceInformation interfaceInformation, int comosLanguageID, int cyvivexLanguageIndex) :
            base(handler, databaseID, project, overlay, new List<ComosProxy>(), interfaceInformation, comosLanguageID, cyvivexLanguageIndex)
        {
            // A null list is rejected, while an empty one is accepted.
            if (documents == null)
            {
                throw new System.ArgumentNullException("documents");
            }

            m_documents = new List<ComosDocumentProxy>();
            m_documents.AddRange(documents);
        }

        public override List<CYVIVEX.Interface.ProxyUpdateInformationBase> Execute()
        {
            lock (m_lock)
            {
                DocumentRevisionProcessor.FillProxyCollection(m_documents, Proxies);
            }

            return base.Execute();
        }
    }

    public class DocumentRevisionProcessor : BulkReadProcessor
    {
        protected List<ComosDocumentProxy> m_documents;
        private object m_lock = new object();

        public DocumentRevisionProcessor(RestAPIHandler handler, string databaseID, string project, string overlay,
            List<ComosDocumentProxy> documents, InterfaceInformation interfaceInformation) :
            base(handler, databaseID, project, overlay, new List<ComosProxy>(), interfaceInformation)
        {
            if (documents == null)
            {
                throw new System.ArgumentNullException("documents");
            }

            m_documents = new List<ComosDocumentProxy>();
            m_documents.AddRange(documents);
        }

        /// <summary>
        /// Keys each revision by its standardized COMOS UID, or by its ID when it has none.
        /// Revisions with no key are skipped and the first revision stored under a key stays, so
        /// repeated Execute calls add nothing twice.
        /// </summary>
        public static void FillProxyCollection(List<ComosDocumentProxy> documents, Dictionary<string, ComosProxy> proxies)
        {
            if (proxies != null && documents != null)
            {
                foreach (ComosDocumentProxy doc in documents)
                {
                    foreach (ComosRevisionProxy rev in doc.Revisions())
                    {
                        string uid = !string.IsNullOrEmpty(rev.ComosUID) ?
                            ComosNames.StandardizeComosUID(rev.ComosUID) : rev.ID;

                        if (!string.IsNullOrEmpty(uid) && !proxies.ContainsKey(uid))
                        {
                            proxies.Add(uid, rev);
                        }
                    }
                }
            }
        }

        public override List<CYVIVEX.Interface.ProxyUpdateInformationBase> Execute()
        {
            lock (m_lock)
            {
                FillProxyCollection(m_documents, Proxies);
            }

            return base.Execute();
        }
    }
}
