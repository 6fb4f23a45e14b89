/*
 * A MaTaPURLDocument whose child item and child area template names are fixed to QA_ITEM and
 * QA_AREA. Its save hook points LK_FUNCTIONALITY at the assigned project's quick access items
 * functionality, checking the turnaround project first.
 */
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{

    [ClassUID("c48f9119-d100-43bf-a6cb-4452477c5e9e")]
    public class QuickAccessItem : MaTaPURLDocument
    {

        public const string QA_CHILDITEM_TEMPLATE_NAME = "QA_ITEM";
        public const string QA_CHILDAREA_TEMPLATE_NAME = "QA_AREA";

        #region SystemMetaClass

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.QUICK_ACCESS_ITEM_UID);
            }
            return null;
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.QUICK_ACCESS_ITEM_UID);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Only the getter is overridden, so the inherited setter still stores a value that this
        /// getter never returns.
        /// </summary>
        public override string CHILDITEMTEMPLATE_NAME
        {
            get { return QA_CHILDITEM_TEMPLATE_NAME; }
        }
        public override string CHILDAREATEMPLATE_NAME
        {
            get { return QA_CHILDAREA_TEMPLATE_NAME; }
        }

        public override void ManageProjectRelatedLinks()
        {
            base.ManageProjectRelatedLinks();
            // When neither project link is set, LK_FUNCTIONALITY keeps its previous value.
            if (TurnaroundProject != null)
            {
                LK_FUNCTIONALITY = TurnaroundProject.GetFunctionality(FunctionalityType.QuickAccessItems);
            }
            else if (EngineeringProject != null)
            {
                LK_FUNCTIONALITY = EngineeringProject.GetFunctionality(FunctionalityType.QuickAccessItems);
            }
        }

    }
}
