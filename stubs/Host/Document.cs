// Stand-in for the host platform: documents (CYVIVEX.Document).
using CYVIVEX.Content;
using CYVIVEX.Kernel;

namespace CYVIVEX.Document
{
    /// <summary>A document: a file kept on this machine (FullPath), optionally only locally.</summary>
    public class DocumentClass : ContentClass
    {
        public virtual string FullPath
        {
            get { return TryGetPropertyValue("FULLPATH", out string v) ? v : null; }
            set { TrySetPropertyValue("FULLPATH", value); }
        }

        public virtual string LocalFullPath
        {
            get { return TryGetPropertyValue("LOCALPATH", out string v) ? v : FullPath; }
            set { TrySetPropertyValue("LOCALPATH", value); }
        }

        public bool IsLocalDoc
        {
            get { return TryGetPropertyValue("ISLOCALDOC", out bool v) && v; }
            set { TrySetPropertyValue("ISLOCALDOC", value); }
        }

        public string DocumentFullPath() { return LocalFullPath; }

        protected virtual void InternalPrepareForSave(IObjectUpdateInformation updateInformation) { }
    }
}
