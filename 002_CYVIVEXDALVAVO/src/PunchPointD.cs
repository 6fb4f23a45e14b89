/*
 * A PunchPoint subclass exported through MEF as an ISubstitute, with no behaviour of its own. Its
 * two static helpers fetch the meta class for GuidUtility.DALVAVO_PUNCHPOINT_D_UID from an
 * environment's data factory and test whether a meta class has that UID.
 */
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Injection;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{

    [Export(typeof(ISubstitute))]
    [SubstitudedBy(typeof(PunchPoint), Reason = "PunchPoints vom Typ PunchPointD")]
    [ClassUID("62cd19c7-9f1d-4503-a78e-fbf5f2d7ff13")]
    public class PunchPointD : PunchPoint
    {

        #region SystemMetaClass

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            // A null environment gives null rather than throwing.
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_PUNCHPOINT_D_UID);
            }
            return null;
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            // A null meta class gives false.
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.DALVAVO_PUNCHPOINT_D_UID);
            }
            return false;
        }

        #endregion

    }
}
