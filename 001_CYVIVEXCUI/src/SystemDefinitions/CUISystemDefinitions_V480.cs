/*
 * Extends the 4.5.0 definitions to version 4.8.0.4. The CUIMetaProperties480 set is appended after
 * the base meta properties, and the meta proxy meta class is replaced by its 4.8.0 variant. After
 * the base references, one more reference, whose target is ComosDocumentTypeMetaProxy, is defined
 * on the related-meta-class root.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.SystemDefinitions
{
    internal class CUISystemDefinitions_V480 : CUISystemDefinitions_V450
    {
        public new static readonly Version VERSION_480 = new Version(4, 8, 0, 4);

        public override Version Version
        {
            get => VERSION_480;
        }

        public override CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
        {
            // A fresh list holds the base properties first and the 4.8.0 additions after them.
            var result = new CYVIVEXClassList<MetaProperty>();
            result.AddRange(base.DefineSystemMetaProperties(environment));
            result.AddRange(CUIMetaProperties480.DefineSystemMetaProperties(environment));
            return result;
        }

        protected override ComosMetaProxyMetaClass GetComosMetaProxyMetaClass(CYVIVEXEnvironment environment)
        {
            // Replaces the meta proxy meta class the base would build with the 4.8.0 subclass.
            return new ComosMetaProxyMetaClass480(environment);
        }


        void DefineDocTypeReference(int? deIndex, int? enIndex, MetaClass rmc)
        {
            // The reference is fetched or created under COMOS_DOC_TYPE_REFERENCE, filled in and
            // saved, and the English and German descriptions are written only for the indices
            // supplied.
            Reference sr = rmc.GetOrCreateInstance(GuidUtility.COMOS_DOC_TYPE_REFERENCE) as Reference;
            sr.TargetMetaClass = ComosDocumentTypeMetaProxy;
            sr.Name = "REF_COMOS_DOC_TYPE";
            sr.Namespace = "Comos.Interface";
            sr.Description = "Reference to Comos Document Type";

            if (enIndex.HasValue)
            {
                sr.SetInternationalDescription(enIndex.Value, "Reference to Comos Document Type");
            }

            if (deIndex.HasValue)
            {
                sr.SetInternationalDescription(deIndex.Value, "Verweis auf Comos Dokumentent Typ");
            }

            sr.Save();
        }

        protected override void DefineSystemReferences(CYVIVEXEnvironment environment, int? deIndex, int? enIndex)
        {
            // The base references, including the two added in 4.5.0, are defined before the
            // document-type reference.
            base.DefineSystemReferences(environment, deIndex, enIndex);

            MetaClass systemRmc = environment.GetSystemMetaClass(SystemObjects.RelatedMC_Root);

            DefineDocTypeReference(deIndex, enIndex, systemRmc);
        }
    }
}
