/*
 * Declares an Icon subclass exported through MEF as an ISubstitute, with no behaviour of its own
 * beyond two static helpers keyed on GuidUtility.COMPANY_ICON_UID. One helper fetches the matching
 * meta class from an environment's data factory, and the other tests a meta class's UID against
 * that constant.
 */
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Display;
using CYVIVEX.Injection;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{

    [Export(typeof(ISubstitute))]
    [SubstitudedBy(typeof(Icon), Reason = "Unsere Company im DalvaVo braucht ein Icon")]
    [ClassUID("d7bf900b-f84e-44a6-9837-2bfd56362445")]
    public class CompanyIcon : Icon
    {
        #region SystemMetaClass
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            // A null environment yields null rather than throwing, so callers must check the
            // result.
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMPANY_ICON_UID);
            }
            return null;
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.COMPANY_ICON_UID);
            }
            return false;
        }
        #endregion
    }
}
