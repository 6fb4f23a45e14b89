/*
 * Turns DalvaVo JSON, given as a file path or as a string, into imports. DalvavoOrchestrator
 * resolves an InterfaceAdministration from the environment. Each subclass supplies
 * GetJsonDynamicRoot, which decides which item class wraps every JSON object, and GetImporter
 * pairs that root with the target meta proxies. The orchestrator adds itself to the import
 * attributes under "_orch" and turns off import right after reading from external. Document and
 * preparation document imports use their own interface administration and a DocumentJsonImporter.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Security.Policy;
using CYVIVEX.Interface;
using CYVIVEX.Json;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask.FileImport;
using CYVIVEX.ServiceTask.TaskExecution;

using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface.JSON
{
   /// <summary>
   /// Base for all DalvaVo JSON imports; subclasses only choose the item type and, where needed, the
   /// interface administration and importer.
   /// </summary>
   public abstract class DalvavoOrchestrator : ImportOrchestrator
   {
      /// <summary>
      /// Key under which AddAttributes stores this orchestrator, so consumers of the attributes can
      /// fetch it by this name.
      /// </summary>
      public static String ORCHESTRATOR = "_orch";

      protected TurnaroundProject Project { get; private set; }

      /// <summary>
      /// Chooses the item class for every object in the JSON. GetImporter calls it on each call, so
      /// each importer gets a new root.
      /// </summary>
      protected abstract DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json);
      /// <inheritdoc/>
      protected override void AddAttributes(ref Dictionary<string, object> attributes, string json)
      {
         base.AddAttributes(ref attributes, json);
         // Dictionary.Add throws ArgumentException if base.AddAttributes already put an entry
         // under this key.
         attributes.Add(ORCHESTRATOR, this);
      }

      protected override bool AutoExecuteImportAfterReadFromExternal()
      {
         // Returns false for every DalvaVo orchestrator, since no subclass here overrides it.
         return false;
      }

      public override void ProcessFile(IExecutionRequest executionRequest, CYVIVEXEnvironment environment, string fullPath)
      {
         // All checks must pass. A null request, empty path, null environment, failed admin lookup
         // or missing file ends the call silently, with nothing imported.
         if (executionRequest != null && !(String.IsNullOrEmpty(fullPath)) &&
             environment != null &&
             this.TryGetInterfaceAdmin(environment, out InterfaceAdministration ifAdmin))
         {
            //Check the file for existance
            FileInfo fi = new FileInfo(fullPath);
            // FileInfo.Exists is also false for a path that names a directory.
            if (fi.Exists)
            {
               this.ImportJsonFile(environment, ifAdmin, fi);
            }
         }
      }

      public override void ProcessJson(IExecutionRequest executionRequest, CYVIVEXEnvironment environment, string json)
      {
         // Unlike ProcessFile, which returns silently, any failed check here throws. The execution
         // request is not checked.
         if (environment != null && !(String.IsNullOrEmpty(json)) &&
             this.TryGetInterfaceAdmin(environment, out InterfaceAdministration ifAdmin))
         {
            this.ImportJson(environment, ifAdmin, json);
         }
         else
         {
            // The import job counts an orchestrator that returns as a success.
            throw new InvalidOperationException("No JSON, environment or interface administration to import with");
         }
      }


      /// <summary>
      /// Creates the importer for the given <paramref name="json"/>.
      /// </summary>
      public virtual JsonImporter GetImporter(CYVIVEXEnvironment environment, string json, IEnumerable<MetaProxy> targetMetaProxies)
      {
         // This is the base importer. The document orchestrators replace it with
         // DocumentJsonImporter.
         return new JsonImporter(environment, GetJsonDynamicRoot(json), targetMetaProxies);
      }


      /// <summary>
      /// Determines the used and initialized <see cref="InterfaceAdministration"/> based on <paramref name="environment"/> and sets <paramref name="ifAdmin"/>.
      /// Implementation based on DalvaVo requirements; not possible to read from External Application and therefor there is no default <see cref="InterfaceAdministration"/> defined.
      /// </summary>
      /// <param name="environment">Required to get "IA_DALVAVO".</param>
      /// <param name="ifAdmin">Found interface administration; <code>null</code> if an error occurred or if not inherited class does not overwrite this message.</param>
      /// <returns><code>true</code> if <paramref name="ifAdmin"/> is set; <code>false</code> otherwise.</returns>
      protected virtual bool TryGetInterfaceAdmin(CYVIVEXEnvironment environment, out InterfaceAdministration ifAdmin)
      {
         // ifAdmin is null on every failed path. The as cast yields null when the meta class found
         // is not an InterfaceAdministration, and the method then returns false. environment is
         // dereferenced without a check, which is why both callers test it first.
         ifAdmin = null;

         //Get the 'IA_DALVAVO' interface administration from the given environment
         MetaClass mc = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.INTERFACE_ADMIN_DALVAVO_JSON_IMPORT);
         ifAdmin = mc as InterfaceAdministration;

         return (ifAdmin != null);
      }

   }


   /// <summary>
   /// Reuses the document interface administration and DocumentJsonImporter. Only the item type
   /// changes, which is what makes LK_WORKORDER resolve to "Workorder".
   /// </summary>
   public class PreparationDocumentImportOrchestrator : DocumentImportOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(PreparationDocumentJsonDynamicItem));
      }

   }

   /// <summary>
   /// Document imports use their own interface administration and importer instead of the base
   /// ones.
   /// </summary>
   public class DocumentImportOrchestrator : DalvavoOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(DocumentJsonDynamicItem));
      }

      /// <inheritdoc/>
      protected override bool TryGetInterfaceAdmin(CYVIVEXEnvironment environment, out InterfaceAdministration ifAdmin)
      {
         //Get the document interface administration from the given environment
         ifAdmin = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.INTERFACE_ADMIN_DALVAVO_DOCUMENT_JSON_IMPORT) as InterfaceAdministration;

         return (ifAdmin != null);
      }

      /// <inheritdoc/>
      public override JsonImporter GetImporter(CYVIVEXEnvironment environment, string json, IEnumerable<MetaProxy> targetMetaProxies)
      {
         return new DocumentJsonImporter(environment, GetJsonDynamicRoot(json), targetMetaProxies);
      }

   }

   /// <summary>
   /// This and the orchestrators below only choose the item type. They keep the base interface
   /// administration and JsonImporter.
   /// </summary>
   public class EquipmentGroupImportOrchestrator : DalvavoOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(EquipmentGroupJsonDynamicItem));
      }

   }

   public class EquipmentTypeImportOrchestrator : DalvavoOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(EquipmentTypeJsonDynamicItem));
      }

   }

   public class UserImportOrchestrator : DalvavoOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(UserJsonDynamicItem));
      }

   }

   public class SubSystemImportOrchestrator : DalvavoOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(SubSystemJsonDynamicItem));
      }

   }

   public class SystemImportOrchestrator : DalvavoOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(SystemJsonDynamicItem));
      }

   }

   public class MaterialImportOrchestrator : DalvavoOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(MaterialJsonDynamicItem));
      }

   }

   public class CompanyImportOrchestrator : DalvavoOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(CompanyJsonDynamicItem));
      }

   }

   public class EquipmentImportOrchestrator : DalvavoOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(EquipmentJsonDynamicItem));
      }

   }

   public class OperationImportOrchestrator : DalvavoOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(OperationJsonDynamicItem));
      }

   }

   public class WorkorderImportOrchestrator : DalvavoOrchestrator
   {
      protected override DalvavoJsonDynamicRoot GetJsonDynamicRoot(string json)
      {
         return new DalvavoJsonDynamicRoot(json, typeof(WorkorderJsonDynamicItem));
      }

   }


}
