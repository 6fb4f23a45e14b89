/*
 * Proxy for operations. Its system meta class is found by PX_OPERATION_UID, and an incoming name
 * becomes the OPERATIONID import value. Before saving, and after the base preparation,
 * UpdateProjectRelatedValue runs for the work order, company code and activity code fields.
 */
using System;
using System.Linq;

using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
   public class OperationProxy : DalvavoBaseProxy
   {
      public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
      {
         // A null environment yields null instead of throwing.
         return environment?.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_OPERATION_UID);
      }

      public static bool IsSystemMetaClass(MetaClass mc)
      {
         return mc?.UID.Equals(GuidUtility.PX_OPERATION_UID) ?? false;
      }


   
      protected override void ProcessName(string name)
      {
         this.TrySetImportValue("OPERATIONID", name);
      }

      protected override void OnPrepareProxyForSave(ObjectUpdatedEventArgs e)
      {
         base.OnPrepareProxyForSave(e);

         //Ref back to Project from subordinate objects.
         UpdateProjectRelatedValue("WORKORDER", "LK_WORKORDER");
         UpdateProjectRelatedValue("COMPANYCODE", "LK_COMPANY");
         UpdateProjectRelatedValue("ACTIVITYCODE", "LK_ACTIVITYCODE");
      }
   }
}
