/*
 * Exposes two linked device proxies through fixed link names; a getter returns null when the link
 * is missing or is not a ComosDeviceProxy.
 */
namespace CYVIVEX.CUI
{
    public class ComosDocObjProxy : ComosDocumentProxy
    {
        public ComosDeviceProxy Reference
        {
            get
            {
                return GetLinkedObject("LK_Reference_IMP_REF") as ComosDeviceProxy;
            }
            set
            {
                TrySetLinkedObject("LK_Reference_IMP_REF", value);
            }
        }

        public ComosDeviceProxy Reference2
        {
            get
            {
                return GetLinkedObject("LK_Reference2_IMP_REF") as ComosDeviceProxy;
            }
            set
            {
                TrySetLinkedObject("LK_Reference2_IMP_REF", value);
            }
        }
    }
}
