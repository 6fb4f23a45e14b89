/*
 * A MaTaPURLDocument identified by GuidUtility.S_CURVE_DOC_UID. Its save hook links the document
 * to the S-curve functionality of its project.
 */
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{

    [ClassUID("4db27402-208a-4b7d-8ad1-99d5fd65cefb")]
    public class SCurveDoc : MaTaPURLDocument
    {
        #region SystemMetaClass

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.S_CURVE_DOC_UID);
            }
            return null;
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.S_CURVE_DOC_UID);
            }
            return false;
        }

        #endregion

        public override void ManageProjectRelatedLinks()
        {
            base.ManageProjectRelatedLinks();
            // The turnaround project takes precedence. With neither link set, LK_FUNCTIONALITY is
            // left as it was.
            if (TurnaroundProject != null)
            {
                LK_FUNCTIONALITY = TurnaroundProject.GetFunctionality(FunctionalityType.S_Curve);
            }
            else if (EngineeringProject != null)
            {
                LK_FUNCTIONALITY = EngineeringProject.GetFunctionality(FunctionalityType.S_Curve);
            }
        }

    }
}
