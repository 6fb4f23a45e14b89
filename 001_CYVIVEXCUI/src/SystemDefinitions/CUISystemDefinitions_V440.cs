/*
 * Extends the 4.0 definitions to version 4.4.0.13. It adds document type, native and external
 * document proxies, a content-side family of root, device, document, revision and external
 * document meta classes, more meta properties, and an import type selective list. Each override
 * calls the base first and then appends to the result, so every 4.0 definition is kept. It also
 * registers the module definition record. Through the two factory overrides, the base builds the
 * 4.4 variants of the document proxy and meta property meta classes.
 */
using System;
using System.Runtime;
using CYVIVEX.CUI.EventNotification;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.SystemDefinitions
{
	internal class CUISystemDefinitions_V440 : CUISystemDefinitions_V400
	{
		/// <summary>
		/// Returned by the Version override in place of the base VERSION field.
		/// </summary>
		public static readonly Version VERSION_440 = new Version(4, 4, 0, 13);

		public override Version Version => VERSION_440;

		/// <summary>
		/// Set in DefineSystemMetaClasses after the base call. DefineComosDocTypeReference and the
		/// owner reference here read them later.
		/// </summary>
		protected ComosDocumentTypeMetaProxy ComosDocumentTypeMetaProxy { get; set; }
		protected ComosNativeDocumentMetaProxy ComosNativeDocumentMetaProxy { get; set; }
		protected ComosExternalDocumentMetaProxy ComosExternalDocumentMetaProxy { get; set; }


		protected ComosRootMetaClass ComosRootMetaClass { get; set; }
		protected ComosDeviceMetaClass ComosDeviceMetaClass { get; set; }
		protected ComosNativeDocumentMetaClass ComosNativeDocumentMetaClass { get; set; }
		protected ComosDocumentMetaClass ComosDocumentMetaClass { get; set; }
		protected ComosRevisionMetaClass ComosRevisionMetaClass { get; set; }
		protected ComosExternalDocumentMetaClass ComosExternalDocumentMetaClass { get; set; }

		public override CYVIVEXClassList<MetaClass> DefineSystemMetaClasses(CYVIVEXEnvironment environment)
		{
			// The base call must come first, because it fills ComosProxyRootMetaClass and
			// ComosDocumentProxyMetaClass, which are the parents of the new proxies below. Because
			// of the factory override, that document proxy is the 4.4 variant.
			var result = base.DefineSystemMetaClasses(environment);
			this.ComosDocumentTypeMetaProxy = new ComosDocumentTypeMetaProxy(environment, this.ComosProxyRootMetaClass);
			this.ComosNativeDocumentMetaProxy = new ComosNativeDocumentMetaProxy(environment, ComosDocumentProxyMetaClass);
			this.ComosExternalDocumentMetaProxy = new ComosExternalDocumentMetaProxy(environment, ComosDocumentProxyMetaClass);

			// The new root hangs under the environment's named base class meta class. The device
			// and native document meta classes below derive from this root.
			this.ComosRootMetaClass = new ComosRootMetaClass(environment, (NamedBaseClassMetaClass)environment.GetSystemMetaClass(SystemObjects.NamedBaseClassMetaClass));
			this.ComosDeviceMetaClass = new ComosDeviceMetaClass(environment, this.ComosRootMetaClass);
			this.ComosNativeDocumentMetaClass = new ComosNativeDocumentMetaClass(environment, this.ComosRootMetaClass);
			// The document meta class derives from the environment's file document meta class. The
			// revision and external document meta classes are then parented under it.
			this.ComosDocumentMetaClass = new ComosDocumentMetaClass(environment, (FileDocumentMetaClass)environment.GetSystemMetaClass(SystemObjects.CYVIVEX_FILEDOCUMENTMETACLASS));
			this.ComosRevisionMetaClass = new ComosRevisionMetaClass(environment, ComosDocumentMetaClass);
			this.ComosExternalDocumentMetaClass = new ComosExternalDocumentMetaClass(environment, ComosDocumentMetaClass);


			// Copying the base result first keeps all 4.0 meta classes ahead of the nine added
			// here.
			var metaClasses = new CYVIVEXClassList<MetaClass>();
			metaClasses.AddRange(result);
			metaClasses.Add(this.ComosDocumentTypeMetaProxy);
			metaClasses.Add(this.ComosNativeDocumentMetaProxy);
			metaClasses.Add(this.ComosExternalDocumentMetaProxy);

			metaClasses.Add(this.ComosRootMetaClass);
			metaClasses.Add(this.ComosDeviceMetaClass);
			metaClasses.Add(this.ComosNativeDocumentMetaClass);
			metaClasses.Add(this.ComosDocumentMetaClass);
			metaClasses.Add(ComosRevisionMetaClass);
			metaClasses.Add(ComosExternalDocumentMetaClass);

			return metaClasses;
		}

		/// <summary>
		/// The base DefineSystemMetaClasses calls this hook, so the document proxy property and
		/// list hold this 4.4 type.
		/// </summary>
		protected override ComosDocumentProxyMetaClass GetComosDocumentProxyMetaClass(CYVIVEXEnvironment environment, ComosProxyRootMetaClass parent)
		{
			return new ComosDocumentProxyMetaClass440(environment, parent);
		}

		/// <summary>
		/// The combined list holds the base properties first, then the 4.4 CUI set, then the 4.4
		/// content set.
		/// </summary>
		public override CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
		{
			CYVIVEXClassList<MetaProperty> result = new CYVIVEXClassList<MetaProperty>();
			result.AddRange(base.DefineSystemMetaProperties(environment));
			result.AddRange(CUIMetaProperties440.DefineSystemMetaProperties(environment));
			result.AddRange(UbiquleMetaProperties440.DefineSystemMetaProperties(environment));
			return result;
		}

		protected override ComosMetaPropertyMetaClass GetMetaPropertyMetaClass(CYVIVEXEnvironment environment)
		{
			return new ComosMetaPropertyMetaClass440(environment);
		}

		/// <summary>
		/// Both owner references get registered. The base call reaches the base class's private
		/// DefineComosOwnerReference, which writes REF_COMOSOWNER, and the call below reaches this
		/// class's own method, which writes REF_UBIQULE_COMOS_OWNER.
		/// </summary>
		protected override void DefineSystemReferences(CYVIVEXEnvironment environment, int? deIndex, int? enIndex)
		{
			base.DefineSystemReferences(environment, deIndex, enIndex);
			var rmc = environment.GetSystemMetaClass(SystemObjects.SCR_REFERENCE);
			this.DefineComosDocTypeReference(deIndex, enIndex, rmc);
			this.DefineComosOwnerReference(deIndex, enIndex, rmc);
		}

		private void DefineComosDocTypeReference(int? deIndex, int? enIndex, MetaClass rmc)
		{
			var refe = (Reference)rmc.GetOrCreateInstance(GuidUtility.REF_DOC_TYPE);
			refe.TargetMetaClass = this.ComosDocumentTypeMetaProxy;
			refe.Name = "REF_COMOSDOCTYPE";
			refe.Namespace = "Comos.Interface";
			refe.Description = "Reference to Comos Document Type";
			if (enIndex != null)
				refe.SetInternationalDescription(enIndex.Value, "Reference to Comos Document Type");
			if (deIndex != null)
				refe.SetInternationalDescription(deIndex.Value, "Verweis auf Comos Dokumententyp");
			refe.Save();
		}

		/// <summary>
		/// This method hides the base method of the same name and does not override it. It targets
		/// the new content root rather than the proxy root.
		/// </summary>
		private void DefineComosOwnerReference(int? deIndex, int? enIndex, MetaClass rmc)
		{
			var refe = (Reference)rmc.GetOrCreateInstance(GuidUtility.REF_UBIQULE_COMOS_OWNER);
			refe.TargetMetaClass = this.ComosRootMetaClass;
			refe.Name = "REF_COMOS_OWNER";
			refe.Namespace = "Comos.Content";
			refe.Description = "Reference to Comos Owner";
			if (enIndex != null)
				refe.SetInternationalDescription(enIndex.Value, "Reference to Comos Owner");
			if (deIndex != null)
				refe.SetInternationalDescription(deIndex.Value, "Verweis auf Comos Eigentümer");
			refe.Save();
		}

		/// <summary>
		/// Checks only the three new proxy UIDs. Any other UID, and a null meta class, falls
		/// through to the base mapping.
		/// </summary>
		public override string SystemRuntypeName(MetaClass metaClass)
		{
			if (metaClass != null)
			{
				if (metaClass.UID.Equals(GuidUtility.COMOS_DOCUMENT_TYPE_PROXY))
				{
					return typeof(ComosDocumentTypeProxy).FullName;
				}
				else if (metaClass.UID.Equals(GuidUtility.COMOS_NATIVE_DOCUMENT_PROXY))
				{
					return typeof(ComosNativeDocumentProxy).FullName;
				}
				else if (metaClass.UID.Equals(GuidUtility.COMOS_EXTERNAL_DOCUMENT_PROXY))
				{
					return typeof(ComosExternalDocumentProxy).FullName;
				}
			}
			return base.SystemRuntypeName(metaClass);
		}

		/// <summary>
		/// Adds the import type list to the list that the base returns, after the three 4.0 lists.
		/// </summary>
		public override CYVIVEXClassList<SelectiveList> DefineSystemSelectiveLists(CYVIVEXEnvironment environment)
		{
			CYVIVEXClassList<SelectiveList> result = base.DefineSystemSelectiveLists(environment);
			var importType = new SystemSelectiveList(environment, typeof(ImportType));
			importType.SetUID(GuidUtility.CUI_COMOS_IMPORT_TYPE_SELECTIVE_LIST);
			result.Add(importType);

			return result;
		}

		/// <summary>
		/// The base content update runs first, and then the module definition record is written.
		/// </summary>
		public override void UpdateSystemContent(CYVIVEXEnvironment environment)
		{
			base.UpdateSystemContent(environment);
			this.UpdateModuleDefinition(environment);
		}

		protected void UpdateModuleDefinition(CYVIVEXEnvironment environment)
		{
			// The module definition instance is keyed by CUIPlugin.ID, so every run updates that
			// one record's name and namespace.
			BaseClass component = environment.GetSystemMetaClass(SystemObjects.SCR_MODULE_DEFINITION).GetOrCreateInstance(CUIPlugin.ID);
			component.Name = "CUI";
			component.Namespace = "CYVIVEX.CUI";
			{
				// These lookups use lowercase language codes, while the base class looks up "DE"
				// and "EN". Both localized descriptions get the same text.
				if (environment.LanguageManager.TryGetLanguageIndex("de", out int languageId))
				{
					component.SetInternationalDescription(languageId, "CYVIVEX CUI Plugin. (C) Fentalin GmbH");
				}
			}
			{
				if (environment.LanguageManager.TryGetLanguageIndex("en", out int languageId))
				{
					component.SetInternationalDescription(languageId, "CYVIVEX CUI Plugin. (C) Fentalin GmbH");
				}
			}
			component.Save();
		}
	}
}
