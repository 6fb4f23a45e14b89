/*
 * Document import proxy for preparation documents. It resolves its own meta class, and after the
 * base class splits KEY into a project, it links the work order with that project prefix.
 */
using System;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class PreparationDocumentProxy : DalvavoBaseDocumentProxy
    {
        public static new MetaProxy SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_PREPARATION_DOCUMENT_UID) as MetaProxy;
            return null;
        }
        public static new bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_PREPARATION_DOCUMENT_UID);
            return false;
        }

        protected override void OnPrepareProxyForSave(ObjectUpdatedEventArgs e)
        {
            base.OnPrepareProxyForSave(e);
            // Example: KEY "P1~doc" with WORKORDER "W1" gives LK_WORKORDER "P1~W1"; with no
            // project, the work order is copied unchanged.
            UpdateProjectRelatedValue("WORKORDER", "LK_WORKORDER");
        }
    }
}
