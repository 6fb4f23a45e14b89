// Stand-in for the host platform: documents (CYVIVEX.Document).
using CYVIVEX.Content;
using CYVIVEX.Kernel;

namespace CYVIVEX.Document
{
    public class DocumentClass : ContentClass
    {
        protected virtual void InternalPrepareForSave(IObjectUpdateInformation updateInformation) { }
    }
}
