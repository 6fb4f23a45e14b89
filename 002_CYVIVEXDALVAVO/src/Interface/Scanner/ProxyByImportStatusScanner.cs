using System;
using System.Linq;

using CYVIVEX.Data;
using CYVIVEX.Injection;
using CYVIVEX.Interface;

using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface.Scanner
{
   /// <summary>
   /// DalvaVo specialized version of the corresponding base class. This
   /// implementatin expects that only objects (i.e. proxies) that ar related
   /// to a <see cref="TurnaroundProject"/> shall be scanned.
   /// </summary>
   /// <remarks>
   /// <para>
   /// The information about the proxies's project is taken from the 
   /// <see cref="ProxyImportStatus.IMPORT_ATTRIBUTE">proxy import status</see>.
   /// </para>
   /// </remarks>
   public class ProxyByImportStatusScanner : CYVIVEX.Interface.Scanner.ProxyByImportStatusScanner
   {
      /// <summary>
      /// The project all scannend objects shall be linked to.
      /// </summary>
      protected ProjectTurnaroundProxy Project { get; private set; }

      #region Constructor(s)
      /**********************/
      public ProxyByImportStatusScanner(MetaProxy scannedType, ProxyImportStatus status, 
                                        ProjectTurnaroundProxy prj)
         : base(scannedType, status)
      {
         // The scanner cannot work without a project, because every query is restricted to it.
         this.Project = prj ?? throw new ArgumentNullException($"{nameof(Project)} must not be null");
      }
      #endregion Constructor(s)

      /// <summary>
      /// Extends the base query with a project criterion, so objects of other projects are never
      /// scanned.
      /// </summary>
      protected override bool InitQueryInstance()
      {
         bool success = base.InitQueryInstance();

         if (success && this.QueryInstance != null)
         {
            //Add the project reference for the scan query
            this.QueryInstance.AddSearchCriterion("PRJ_TURNAROUND_IMP_REF", -1, Project.UID);
         }

         // A base success without a query instance still counts as failure, because the project
         // criterion could not be added.
         return success && (this.QueryInstance != null);
      }
                                                                                           
   }
}
