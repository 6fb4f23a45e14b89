/*
 * Registers COMOS objects from XML files placed in a configured registration folder. Each run
 * reads every top-level *.xml file, hands each child element of ComosExport/Data to a
 * RegistrationProcessor, and records newly created, unsaved proxies as imported. Each file is then
 * renamed with a fresh GUID to .processed or .error, so later runs no longer pick it up.
 * Post-processing and the follow-up scheduling run even when there is no folder to read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;

using CYVIVEX.CUI.Processors;
using CYVIVEX.Interface;
using CYVIVEX.Interface.Scanner;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
 public class RegisterComosObjectsExecutor : BaseCUIExecutor
 {
   #region constructors
   public RegisterComosObjectsExecutor(InterfaceExecution execution)
     : base(execution)
   {
   }
   #endregion constructors

   #region private members
   /// <summary>
   /// Cached lazily by ImportFolder under dirInfoLock.
   /// </summary>
   private DirectoryInfo m_directoryInfo = null;
   private object dirInfoLock = new object();
   #endregion private members

   #region inherited members

   /// <summary>
   /// This method will always return null
   /// </summary>
   /// <param name="metaProxy"></param>
   /// <returns></returns>
   protected override IProxyScanner GetProxyScannerInstance(MetaProxy metaProxy)
   {
     // Proxies come from the XML files, not from a scanner.
     return null;
   }

   /// <summary>
   /// DirectoryInfo of the configured import folder
   /// </summary>
   public DirectoryInfo ImportFolder
   {
     get
     {
       lock (dirInfoLock)
       {
         // While no folder is configured the cache stays null, so each later access tries the
         // login again.
         if (m_directoryInfo == null && ServiceLogin != null)
         {
           string targetFolder = ServiceLogin.RegistrationFolder;
           if (!string.IsNullOrEmpty(targetFolder))
           {
             m_directoryInfo = new DirectoryInfo(targetFolder);
           }

         }
       }
       return m_directoryInfo;
     }
   }

   public override System.Collections.Generic.IList<ProxyUpdateInformationBase> Execute()
   {
     List<ProxyUpdateInformationBase> result = new List<ProxyUpdateInformationBase>();
     var directoryInfo = ImportFolder;

     if (directoryInfo != null && directoryInfo.Exists)
     {

       CYVIVEXKernel.LogCustomizing(MethodBase.GetCurrentMethod(), -1, "Entering Execute", this, null);

       var files = Directory.EnumerateFiles(ImportFolder.FullName, "*.xml", SearchOption.TopDirectoryOnly);
       // One XmlDocument is reused for all files; a load that fails leaves it empty, so that file
       // registers nothing and is renamed as an error.
       var xmlDoc = new XmlDocument();

       var admin = this.Execution.MetaClass as InterfaceAdministration;
       if (admin != null)
       {
         // One processor serves all files and elements of the run; without an
         // InterfaceAdministration no file is touched.
         RegistrationProcessor processor = new RegistrationProcessor(this.Environment, admin, TargetMetaProxies.OfType<ComosMetaProxy>());

         foreach (var file in files)
         {
           try
           {
             xmlDoc.Load(file);
           }
           catch (Exception lEx)
           {
             CYVIVEXKernel.LogException(CUILogCodes.EXC_FILE_FAILED_ON_LOADING, this, lEx);
           }
           var dataNodes = xmlDoc.SelectNodes("ComosExport/Data");

           // Stays null while the file has no element.
           bool? allSucceeded = null;
           string comosUid = null;
           string nestedName = null;
           string cDeviceUid = null;
           // Element names must contain a ten-character run of uppercase letters or digits to
           // count as nested names.
           Regex nestedNameRegex = new Regex(@"\b[A-Z0-9]{10}\b");

           foreach (XmlNode dataNode in dataNodes)
           {
             if (!dataNode.HasChildNodes)
             {
               continue;
             }
             foreach (XmlNode node in dataNode)
             {
               bool currentSuccess = true;
               // An element needs a comosUid attribute and a matching name; either one missing
               // marks it as failed.
               if (node.Attributes["comosUid"] != null)
               {
                 comosUid = ComosNames.StandardizeComosUID(node.Attributes["comosUid"].Value);
               }
               else
               {
                 currentSuccess = false;
               }
               if(node.Name != null && nestedNameRegex.IsMatch(node.Name))
               {
                 nestedName = node.Name;
               }
               else
               {
                 currentSuccess = false;
               }
               if (node.Attributes["comosCDUid"] != null)
               {
                 cDeviceUid = node.Attributes["comosCDUid"].Value;
               }
               else
               {
                 // Cleared when absent so an earlier element's device UID is not passed on.
                 cDeviceUid = null;
               }
               if (node.Attributes["metaGuid"] != null)
               {
                 string metaGuid = node.Attributes["metaGuid"].Value;
               }

               if (nestedName != null)
               {
                 if (currentSuccess)
                 {
                   ComosProxy proxy;
                   if (processor.Execute(comosUid, nestedName, cDeviceUid, out proxy))
                   {
                     // Only proxies not yet saved are reported, so the result lists new
                     // registrations.
                     if(!proxy.IsSaved())
                     {
                       result.Add(new ProxyUpdateInformation(proxy)
                       {
                         Successfull = true,
                         Status = ProxyImportStatus.Imported
                       });
                     }
                   }
                   else
                   {
                     currentSuccess = false;
                   }
                 }
                 else
                 {
                   CYVIVEXKernel.LogWarning(null, CUILogCodes.WRN_PROXY_REGISTRATION, this, "Xml file contains invalid data");
                   currentSuccess = false;
                 }
               }
               // A single failed element marks the whole file as an error.
               allSucceeded = (allSucceeded ?? true) && currentSuccess;
             }
           }
           try
           {
             string guid = Guid.NewGuid().ToString();
             // A file with no elements keeps allSucceeded null and is therefore renamed as an
             // error.
             if (allSucceeded == true)
             {
               var newExt = "." + guid + ".xml.processed";
               // Example: "a.xml" becomes "a.<guid>.xml.processed"; the GUID keeps repeated names
               // from colliding.
               File.Move(file, Path.ChangeExtension(file, newExt));
             }
             else
             {
               var newExt = "." + guid + ".xml.error";
               CYVIVEXKernel.LogWarning(null, CUILogCodes.WRN_PROXY_REGISTRATION, this, "Xml file is not valid!");
               File.Move(file, Path.ChangeExtension(file, newExt));
             }
           }
           catch (Exception lEx)
           {
             // If the rename fails, the file keeps its .xml name and is read again on the next
             // run.
             CYVIVEXKernel.LogException(CUILogCodes.EXC_FILE_FAILED_ON_CHANGING, this, lEx);
             continue;
           }
         }
       }
     }
     PostProcessExecutionResult(result);
     ScheduleFollowupExecution(InterfaceUpdateModes.RegisterObjectsInExternalSystem);
     return result;
   }
   #endregion

  }
}
