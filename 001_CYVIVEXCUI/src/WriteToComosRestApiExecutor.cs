/*
 * Writes proxies marked ReadyForExport to COMOS through the REST API in bulk. The base executor
 * scans for those proxies and asks for processors in two passes. CreateBulkProcessorInstances
 * sorts out proxies that have no COMOS UID yet and creates them.
 * CreateBulkProcessorInstancesForGroupedContent deletes, writes values and writes per-language
 * data. After the run, exported proxies are set to skip the next import so their own changes are
 * not read back at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CYVIVEX.CUI.Processors;
using CYVIVEX.CUI.RestAPI;
using CYVIVEX.Interface;
using CYVIVEX.Interface.Scanner;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
 public class WriteToComosRestApiExecutor : BaseBulkCUIExecutor, IExtendedInterfaceExecutor
 {
   public WriteToComosRestApiExecutor(InterfaceExecution execution) : base(execution)
   { }

   protected override IProxyScanner GetProxyScannerInstance(MetaProxy metaProxy)
   {
     // Only proxies whose export status is ReadyForExport are picked up.
     return new ProxyByExportStatusScanner(metaProxy, ProxyExportStatus.ReadyForExport);
   }

   /// <summary>
   /// Returns an empty list for a null meta proxy.
   /// </summary>
   protected override List<MetaProxyProperty> GetMetaProxyProperties(MetaProxy metaProxy)
   {
     var mplist = new List<MetaProxyProperty>();
     if (metaProxy != null)
     {
       mplist.AddRange(metaProxy.ExportMetaProxyProperties());
     }
     return mplist;
   }

   protected override BulkProcessor[] CreateBulkProcessorInstancesForGroupedContent(RestAPIHandler handler, string databaseID, string project, string overlay, List<ComosProxy> proxies, InterfaceInformation interfaceInformation, MultiLangInterfaceInformation multiLangInterfaceInformation)
   {
     var outProcessors = new List<BulkProcessor>();

     List<ComosProxy> deletedProxies = new List<ComosProxy>();
     List<ComosProxy> objectProxies = new List<ComosProxy>();
     List<ComosProxy> referenceDocProxies = new List<ComosProxy>();

     foreach (var proxy in proxies)
     {
       // A proxy flagged ExportDeleted goes to deletion whether or not it may write, and the check
       // below keeps it out of the write lists.
       if (proxy.ExportDeleted) { deletedProxies.Add(proxy); }
       if (proxy.WriteToExternalEnabled())
       {
         // A proxy the create processor created in this run (SuccessSavedToComos) gets its values
         // written as well.
         if (ProxyExportStatus.ReadyForExport.Equals(proxy.ExportStatus) || ProxyExportStatus.SuccessSavedToComos.Equals(proxy.ExportStatus))
         {
           if (deletedProxies != null && !deletedProxies.Contains(proxy))
           {
             if (proxy is ComosReferenceDocumentProxy)
               referenceDocProxies.Add(proxy);
             else
               objectProxies.Add(proxy);
           }
         }
       }
     }

     // Processors run in list order: deletion, reference document writes, object writes, then one
     // language processor per project language.
     if (deletedProxies != null && deletedProxies.Count > 0)
     {
       outProcessors.Add(new DeleteProcessor(handler, databaseID, project, overlay, deletedProxies, interfaceInformation));
     }
     if (referenceDocProxies != null && referenceDocProxies.Count > 0)
     {
       outProcessors.Add(new ReferenceDocumentWriteProcessor(handler, databaseID, project, overlay, referenceDocProxies, interfaceInformation));
     }
     if (objectProxies != null && objectProxies.Count > 0)
     {
       outProcessors.Add(new BulkWriteProcessor(handler, databaseID, project, overlay, objectProxies, interfaceInformation));

       // Language writes need a project and valid multi-language information; each language gets
       // its own processor with its LCID and order ID.
       if (ServiceLogin.Project != null && multiLangInterfaceInformation != null && multiLangInterfaceInformation.IsValid())
       {
         foreach (var lang in ServiceLogin.Project.GetLanguageInfo())
         {
           outProcessors.Add(new BulkLanguageDataWriteProcessor(handler, databaseID, project, overlay, objectProxies, multiLangInterfaceInformation, lang.LCID, lang.Language.OrderID));
         }
       }
     }
     return outProcessors.ToArray();
   }
   protected override BulkProcessor[] CreateBulkProcessorInstances(RestAPIHandler handler, string databaseID, string project, string overlay, List<ComosProxy> proxies)
   {
     var outProcessors = new List<BulkProcessor>();

     List<ComosProxy> createProcessProxies = new List<ComosProxy>();
     List<ComosProxy> documentWriteProcessorProxies = new List<ComosProxy>();
     List<ComosProxy> createReferenceDocumentProxies = new List<ComosProxy>();
     List<ComosProxy> forceSetExportToSuccessful = new List<ComosProxy>();

     foreach (var proxy in proxies)
     {
       var status = proxy.ExportStatus;
       // Only ReadyForExport proxies whose UID import value is read but empty, meaning not yet in
       // COMOS, are handled here.
       if (status.Equals(ProxyExportStatus.ReadyForExport))
       {
         string UID;
         DateTime? timeStamp;
         bool res = proxy.TryGetImportValue<string>(ComosNames.UID, out UID, out timeStamp);
         if (res && string.IsNullOrEmpty(UID))
         {
           // Reference documents are tested before plain documents, so a proxy of the reference
           // type takes that path.
           var crefDoc = proxy as ComosReferenceDocumentProxy;
           if (crefDoc != null)
           {
             if (crefDoc.WriteToExternalEnabled())
             {
               createReferenceDocumentProxies.Add(crefDoc);
             }
             else
             {
               // Documents that may not write externally are marked Successful without sending
               // anything.
               forceSetExportToSuccessful.Add(crefDoc);
             }
           }
           else
           {
             var cDocProxy = proxy as ComosDocumentProxy;
             if (cDocProxy != null)
             {
               if (cDocProxy.WriteToExternalEnabled())
               {
                 documentWriteProcessorProxies.Add(cDocProxy);
               }
               else
               {
                 forceSetExportToSuccessful.Add(cDocProxy);
               }
             }
             else
               createProcessProxies.Add(proxy);
           }
         }
       }
     }

     // Order: reference document creation, object creation, document writes, then the forced
     // status change.
     if (createReferenceDocumentProxies != null && createReferenceDocumentProxies.Count > 0)
     {
       outProcessors.Add(new CreateReferenceDocumentProcessor(handler, databaseID, project, overlay, createReferenceDocumentProxies));
     }

     if (createProcessProxies != null && createProcessProxies.Count > 0)
     {
       outProcessors.Add(new CreateProcessor(handler, databaseID, project, overlay, createProcessProxies));
     }
     if (documentWriteProcessorProxies.Any())
     {
       outProcessors.Add(new DocumentWriteProcessor(handler, databaseID, project, overlay, documentWriteProcessorProxies, this.Environment));
     }
     if(forceSetExportToSuccessful.Any())
     {
       outProcessors.Add(new SetExportStatusProcessor(handler, databaseID, project, overlay, forceSetExportToSuccessful, ProxyExportStatus.Successful));
     }

     return outProcessors.ToArray();
   }

   protected override InterfaceUpdateModes InterfaceUpdateMode
   {
     get
     {
       return InterfaceUpdateModes.ExportToExternalSystem;
     }
   }

   protected override bool ProxyHasCorrectStatus(Proxy proxy)
   {
     // Adds the ReadyForExport condition to the base checks.
     return base.ProxyHasCorrectStatus(proxy) && proxy.ExportStatus == ProxyExportStatus.ReadyForExport;
   }
   protected override void PostProcessExecutionResult(IList<ProxyUpdateInformationBase> result)
   {
     base.PostProcessExecutionResult(result);
     CYVIVEXClassList<Proxy> proxies = new CYVIVEXClassList<Proxy>();
     foreach(var update in result)
     {
       // Exported proxies are set to SkipToNextExecution; AddUnique keeps a proxy from being
       // listed twice when it appears in several results.
       if(update.ProxyInstance != null && update.ProxyInstance.ExportStatus == ProxyExportStatus.Exported)
       {
         update.ProxyInstance.ImportStatus = ProxyImportStatus.SkipToNextExecution;
         proxies.AddUnique(update.ProxyInstance);
       }
     }
     if(proxies.Count > 0)
     {
       // Stores the changed statuses in one call, made only when a proxy was changed.
       this.Environment.GetProxyManager().UpdateProxyToCyvivex(proxies);
     }
   }
 }
}
