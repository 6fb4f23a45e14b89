/*
 * Extends the 4.4.0 CUI system definitions to version 4.5.0.6. The meta property list is the base
 * list followed by the CUIMetaProperties450 set. The meta class list is the base list followed by
 * a reference-document proxy and a document-object proxy, both parented to
 * ComosDocumentProxyMetaClass. SystemRuntypeName maps these two uids to their runtime proxy types
 * and hands every other class to the base. DefineSystemReferences runs the base definitions first,
 * then creates or updates two references on the related-meta-class root: one to the document proxy
 * and one to the device proxy.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.SystemDefinitions
{
    internal class CUISystemDefinitions_V450 : CUISystemDefinitions_V440
    {
        /// <summary>
        /// The new modifier hides an inherited static of the same name, and the Version override
        /// returns this value so callers of the virtual property get 4.5.0.6.
        /// </summary>
        public new static readonly Version VERSION_450 = new Version(4, 5, 0, 6);

        public override Version Version
        {
            get => VERSION_450;
        }

        public override CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
        {
            var result = new CYVIVEXClassList<MetaProperty>();
            // The base properties come first, so the 4.5.0 additions follow them in the combined
            // list.
            result.AddRange(base.DefineSystemMetaProperties(environment));
            result.AddRange(CUIMetaProperties450.DefineSystemMetaProperties(environment));
            return result;
        }

        protected ComosDocObjMetaProxyMetaClass ComosDocObjsMetaProxyMetaClass
        {
            get; set;
        }

        protected override ComosDocumentProxyMetaClass GetComosDocumentProxyMetaClass(CYVIVEXEnvironment environment, ComosProxyRootMetaClass parent)
        {

            // Returns the 4.5.0 variant in place of the base document proxy class.
            return new ComosDocumentProxyMetaClass450(environment, parent);
        }

        protected override ComosLoginMetaClass GetComosLoginMetaClass(CYVIVEXEnvironment environment)
        {
            return new ComosLoginMetaClass450(environment);
        }

        protected ComosReferenceDocumentProxyMetaClass ComosReferenceDocumentProxyMetaClass
        {
            get; set;
        }

        public override CYVIVEXClassList<MetaClass> DefineSystemMetaClasses(CYVIVEXEnvironment environment)
        {
            // The base list is built first, and only then are the two new proxies created with the
            // ComosDocumentProxyMetaClass property as their parent.
            CYVIVEXClassList<MetaClass> result = base.DefineSystemMetaClasses(environment);

            this.ComosReferenceDocumentProxyMetaClass = new ComosReferenceDocumentProxyMetaClass(environment, ComosDocumentProxyMetaClass);
            ComosDocObjsMetaProxyMetaClass = new ComosDocObjMetaProxyMetaClass(environment, ComosDocumentProxyMetaClass);

            // A new list is filled rather than appending to the base result, which stays as the
            // base returned it.
            CYVIVEXClassList<MetaClass> retval = new CYVIVEXClassList<MetaClass>();
            retval.AddRange(result);
            retval.Add(this.ComosReferenceDocumentProxyMetaClass);
            retval.Add(ComosDocObjsMetaProxyMetaClass);

            return retval;
        }


        public override string SystemRuntypeName(MetaClass metaClass)
        {
            // A null class skips both uid checks and goes straight to the base.
            if (metaClass != null)
            {
                if (metaClass.UID.Equals(GuidUtility.COMOS_REFERENCE_DOCUMENT_PROXY))
                {
                    return typeof(ComosReferenceDocumentProxy).FullName;
                }
                if (metaClass.UID.Equals(GuidUtility.COMOS_DOCOBJS_PROXY))
                {
                    return typeof(ComosDocObjProxy).FullName;
                }
            }
            return base.SystemRuntypeName(metaClass);
        }

        void DefineComosOrgDocReference(int? deIndex, int? enIndex, MetaClass rmc)
        {
            // The reference is fetched or created under the fixed COMOS_ORG_DOC_REFERENCE uid,
            // then every field is reassigned before Save.
            Reference sr = rmc.GetOrCreateInstance(GuidUtility.COMOS_ORG_DOC_REFERENCE) as Reference;
            sr.TargetMetaClass = ComosDocumentProxyMetaClass;
            sr.Name = "REF_COMOSORGDOC";
            sr.Namespace = "Comos.Interface";
            sr.Description = "Reference to Comos Document";

            // Each localized description is written only when the caller supplies that language
            // index, and a null index leaves that language untouched.
            if (enIndex.HasValue)
            {
                sr.SetInternationalDescription(enIndex.Value, "Reference to Comos Document");
            }

            if (deIndex.HasValue)
            {
                sr.SetInternationalDescription(deIndex.Value, "Verweis auf Comos Dokumentent");
            }

            sr.Save();
        }

        protected override void DefineSystemReferences(CYVIVEXEnvironment environment, int? deIndex, int? enIndex)
        {
            // The base references are defined before the two added here.
            base.DefineSystemReferences(environment, deIndex, enIndex);

            MetaClass systemRmc = environment.GetSystemMetaClass(SystemObjects.RelatedMC_Root);

            DefineComosOrgDocReference(deIndex, enIndex, systemRmc);

            DefineComosDeviceProxyReference(deIndex, enIndex, systemRmc);
        }

        void DefineComosDeviceProxyReference(int? deIndex, int? enIndex, MetaClass rmc)
        {
            // Same steps as the document reference, but the uid is REF_COMOS_DEVICE_PROXY and the
            // target is ComosDeviceProxyMetaClass.
            Reference sr = rmc.GetOrCreateInstance(GuidUtility.REF_COMOS_DEVICE_PROXY) as Reference;
            sr.TargetMetaClass = ComosDeviceProxyMetaClass;
            sr.Name = "REF_DEVICE_PROXY";
            sr.Namespace = "Comos.Interface";
            sr.Description = "Reference to Comos Device proxy";

            if (enIndex.HasValue)
            {
                sr.SetInternationalDescription(enIndex.Value, "Reference to Comos Device proxy");
            }

            if (deIndex.HasValue)
            {
                sr.SetInternationalDescription(deIndex.Value, "Verweis auf Comos Device proxy");
            }

            sr.Save();
        }
    }
}
