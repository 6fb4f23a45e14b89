/*
 * Declares the proxy class for COMOS devices and resolves its meta class from the environment's
 * data factory.
 */
using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
  public class ComosDeviceProxy : ComosProxy
  {
    #region static methods

    /// <summary>
    /// Returns null when no environment is given.
    /// </summary>
    public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
    {
      if (environment != null)
      {
        return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_DEVICE_PROXY);
      }
      return null;
    }
    #endregion
  }
}
