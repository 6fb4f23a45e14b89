/*
 * Declares a DalvavoLogin subclass with static helpers that fetch the meta class with
 * GuidUtility.WEB_LOGIN_UID from an environment's data factory, or test a meta class's UID against
 * that constant.
 */
using CYVIVEX.DALVAVO.SystemDefinitions;
using System;
using CYVIVEX.Document;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Identified by the web login meta class UID; behaviour comes entirely from DalvavoLogin.
    /// </summary>
    [ClassUID("f8afdb6a-dd93-4f3b-a94c-91a893fed4cd")]
    public class WebLogin :DalvavoLogin
    {
        #region SystemMetaClass

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            // A null environment gives null.
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.WEB_LOGIN_UID);
            }
            return null;
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            // A null meta class gives false.
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.WEB_LOGIN_UID);
            }
            return false;
        }
        #endregion
    }
}
