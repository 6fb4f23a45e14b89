/*
 * Wraps a COMOS document for the interface, linking it to its revisions, document objects,
 * document type and original documents, and reading its file content. The revision and
 * document-object meta proxies first come from overridable customizing hooks. Each falls back to a
 * fixed meta class when its hook returns null. Links are stored as values named with an _IMP_REF
 * or _EXP_REF suffix, chosen by import or export direction.
 */
using System;
using System.Linq;

using CYVIVEX.Document;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Attributes;

namespace CYVIVEX.CUI
{
 public class ComosDocumentProxy : ComosProxy
 {
   public static CYVIVEX.Kernel.MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
   {
     if (environment != null)
     {
       return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_DOCUMENT_PROXY);
     }
     return null;
   }

   /// <summary>
   /// Customizing hook that returns null by default, so GetRevisionMetaProxy uses the system
   /// revision meta class.
   /// </summary>
   [MethodCustomizing(true)]
   public virtual ComosMetaProxy GetComosRevisionMetaProxy()
   {
     return null;
   }

   [MethodCustomizing(true)]
   public virtual ComosMetaProxy GetComosDocObjMetaProxy()
   {
     return null;
   }
   public virtual MetaProxy GetRevisionMetaProxy()
   {
     // A customized meta proxy wins; the `as` cast below yields null if the fallback meta class is
     // not a MetaProxy.
     MetaProxy metaProxy = GetComosRevisionMetaProxy();
     if (metaProxy == null)
     {
       metaProxy = this.Environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_REVISION_PROXY) as MetaProxy;
     }
     return metaProxy;
   }

   public CYVIVEXClassList<ComosRevisionProxy> Revisions()
   {
     CYVIVEXClassList<ComosRevisionProxy> result = new CYVIVEXClassList<ComosRevisionProxy>();
     // With no revision meta proxy the method returns an empty list rather than null.
     var revisionMetaProxy = GetRevisionMetaProxy();
     if (revisionMetaProxy != null)
     {
       // Collects the objects whose owner import reference ("ComosOwner_IMP_REF") points at this
       // document, keeping only revision proxies.
       result.AddRange(this.ReferencedByObjects(revisionMetaProxy, ComosNames.Owner + "_IMP_REF").OfType<ComosRevisionProxy>());
     }
     return result;
   }

   public MetaProxy GetDocObjMetaProxy()
   {
     MetaProxy metaProxy = GetComosDocObjMetaProxy();
     if (metaProxy == null)
     {
       metaProxy = this.Environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_DOCOBJS_PROXY) as MetaProxy;
     }
     return metaProxy;
   }

   /// <summary>
   /// Content exists when the target is a DocumentClass with a non-empty local path, or else a
   /// non-empty FULLPATH value.
   /// </summary>
   public virtual bool HasContent()
   {
     if (this.Target is DocumentClass)
     {
       string path = ((DocumentClass)this.Target).LocalFullPath;

       if (string.IsNullOrEmpty(path))
       {
         this.Target.TryGetValue<string>("FULLPATH", out path);
       }

       if (!string.IsNullOrEmpty(path))
         return true;
     }

     return false;
   }

   /// <summary>
   /// Local documents stream from LocalFullPath, others from FullPath; fileName is the last path
   /// segment, and both outputs are null when the target is not a DocumentClass.
   /// </summary>
   public System.IO.Stream GetContentAsStream(out string fileName)
   {
     if (this.Target is DocumentClass)
     {
       var doc = this.Target as DocumentClass;
       if (doc.IsLocalDoc)
       {
         fileName = System.IO.Path.GetFileName(doc.LocalFullPath);
         return this.Environment.FileSystem.DownloadToStream(doc.LocalFullPath);
       }
       else
       {
         fileName = System.IO.Path.GetFileName(doc.FullPath);
         return this.Environment.FileSystem.DownloadToStream(doc.FullPath);
       }
     }
     fileName = null;
     return null;
   }

   public ComosDocumentTypeProxy DocumentType
   {
     get
     {
       return this.GetLinkedObject("ComosDocumentType_IMP_REF") as ComosDocumentTypeProxy;
     }
     set
     {
       // A null value stores a null UID, clearing the link.
       string uid = null;
       if (value != null) uid = value.ComosUID;
       this.TrySetImportValue<string>("ComosDocumentType", uid);
     }
   }

   /// <summary>
   /// Any direction other than Import or Export yields null.
   /// </summary>
   public ComosDocumentProxy GetOrgDocument(ComosProxy.ImportDirection type)
   {
     if (type.Equals(ComosProxy.ImportDirection.Import))
     {
       return this.GetLinkedObject("ComosOrgDocument_IMP_REF") as ComosDocumentProxy;
     }
     else if (type.Equals(ComosProxy.ImportDirection.Export))
     {
       return this.GetLinkedObject("ComosOrgDocument_EXP_REF") as ComosDocumentProxy;
     }
     return null;
   }

   public void SetOrgDocument(ComosProxy.ImportDirection type, ComosDocumentProxy orgDocument, DateTime? timeStamp)
   {
     if (type.Equals(ComosProxy.ImportDirection.Import))
     {
       this.SetLinkedObject("ComosOrgDocument_IMP_REF", orgDocument);
     }
     if (type.Equals(ComosProxy.ImportDirection.Export))
     {
       this.SetLinkedObject("ComosOrgDocument_EXP_REF", orgDocument);
     }
   }

   /// <summary>
   /// Reads false when the SYNC_DOCOBJS property cannot be read.
   /// </summary>
   public virtual bool SyncDocObjs
   {
     get
     {
       bool syncDocObjs;
       if (this.TryGetPropertyValue<bool>("SYNC_DOCOBJS", out syncDocObjs))
       {
         return syncDocObjs;
       }
       return false;
     }
     set
     {
       this.TrySetPropertyValue<bool>("SYNC_DOCOBJS", value);
     }
   }

   /// <summary>
   /// Export needs a target and a non-empty owner for the export direction.
   /// </summary>
   public override bool WriteToExternalEnabled()
   {
     return this.Target != null & !string.IsNullOrEmpty(this.GetComosOwner(ComosProxy.ImportDirection.Export)); 
   }
 }
}
