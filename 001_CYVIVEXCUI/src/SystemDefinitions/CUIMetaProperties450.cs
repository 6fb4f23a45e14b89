/*
 * Defines the next set of system meta properties: five plain design properties, then five proxies
 * built by the private helper and appended. The plain ones are an original document string, two
 * read-only descriptions of high length and two boolean switches. All five are configured first
 * and added together at the end, so the result order is original document, description 2,
 * description 3, sync flag, pre-authenticate flag, then the proxies. The proxies reuse the plain
 * names where one exists and add two reference names that exist only as proxies.
 */
namespace CYVIVEX.CUI.SystemDefinitions
{
    using System;
    using System.Collections.Generic;
    using CYVIVEX.Kernel;

    internal class CUIMetaProperties450
    {
        public const string PROPERTY_NAME_COMOS_ORG_DOCUMENT = "ComosOrgDocument";

        public const string PROPERTY_NAME_COMOS_ORG_DOCUMENT_DESC_2 = "Description2";

        public const string PROPERTY_NAME_COMOS_ORG_DOCUMENT_DESC_3 = "Description3";

        /// <summary>
        /// These two reference names have no plain counterpart in this class; they are used only by
        /// proxies in the helper.
        /// </summary>
        public const string PROPERTY_NAME_COMOS_REFERENCE = "LK_Reference";

        public const string PROPERTY_NAME_COMOS_REFERENCE_2 = "LK_Reference2";

        public const string PROPERTY_NAME_SYNC_DOCOBJS = "SYNC_DOCOBJS";

        public const string PROPERTY_NAME_PRE_AUTH = "RESTAPI_PRE_AUTHENTICATE";

        /// <summary>
        /// Identities of the plain properties. The sync flag's Guid comes from
        /// GuidUtility.SYNC_DOCOBJS rather than from a field here, and the proxies also take their
        /// ids from GuidUtility.
        /// </summary>
        public static Guid PROPERTY_UID_COMOS_ORG_DOCUMENT = Guid.Parse("B936A165-8C67-45AB-807A-D20BA41F1F46");

        public static Guid PROPERTY_UID_COMOS_ORG_DOCUMENT_DESC_2 = Guid.Parse("53FB32E9-4B1B-457B-8909-3CF0D860D9B9");

        public static Guid PROPERTY_UID_COMOS_ORG_DOCUMENT_DESC_3 = Guid.Parse("B99C40E1-67A7-4DFB-A964-E1643A05114D");

        public static Guid PROPERTY_UID_PRE_AUTH = Guid.Parse("1EC6AF3C-C5D9-4DE2-9516-0238271C4E24");

        /// <summary>
        /// Creates a new list on each call. Because the properties are only added at the end, the
        /// add sequence below, not the creation sequence, fixes the order of the list.
        /// </summary>
        public static CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<MetaProperty> result = new CYVIVEXClassList<MetaProperty>();
            SystemDesignMetaProperty systemDesignMetaProperty = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkStringProp, CUIMetaProperties450.PROPERTY_NAME_COMOS_ORG_DOCUMENT, CUIMetaProperties450.PROPERTY_UID_COMOS_ORG_DOCUMENT);
            systemDesignMetaProperty.Namespace = "Comos.Interface";
            systemDesignMetaProperty.Description = "Comos Original Document";
            systemDesignMetaProperty.SetStringLen(CUIMetaProperties.STR_LEN_SHORT);
            // Uses the same reference id that the helper later sets on the original document
            // proxy, so the plain property and its proxy point at one reference.
            systemDesignMetaProperty.SetMetaReferenceID(GuidUtility.COMOS_ORG_DOC_REFERENCE);
            // readOnly: true is passed only to the two description properties, and they use the
            // high string length rather than the short one.
            SystemDesignMetaProperty systemDesignMetaProperty2 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkStringProp, CUIMetaProperties450.PROPERTY_NAME_COMOS_ORG_DOCUMENT_DESC_2, CUIMetaProperties450.PROPERTY_UID_COMOS_ORG_DOCUMENT_DESC_2, readOnly: true);
            systemDesignMetaProperty2.Namespace = "Comos.Interface";
            systemDesignMetaProperty2.Description = "Comos Description 2";
            systemDesignMetaProperty2.SetStringLen(CUIMetaProperties.STR_LEN_HIGH);
            SystemDesignMetaProperty systemDesignMetaProperty3 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkStringProp, CUIMetaProperties450.PROPERTY_NAME_COMOS_ORG_DOCUMENT_DESC_3, CUIMetaProperties450.PROPERTY_UID_COMOS_ORG_DOCUMENT_DESC_3, readOnly: true);
            systemDesignMetaProperty3.Namespace = "Comos.Interface";
            systemDesignMetaProperty3.Description = "Comos Description 3";
            systemDesignMetaProperty3.SetStringLen(CUIMetaProperties.STR_LEN_HIGH);
            // The two boolean properties get only a namespace and a description; no length,
            // reference or list is set for them.
            SystemDesignMetaProperty systemDesignMetaProperty4 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkBoolProp, CUIMetaProperties450.PROPERTY_NAME_SYNC_DOCOBJS, GuidUtility.SYNC_DOCOBJS);
            systemDesignMetaProperty4.Namespace = "Comos.Interface";
            systemDesignMetaProperty4.Description = "Sync DocObjs";
            SystemDesignMetaProperty systemDesignMetaProperty5 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkBoolProp, CUIMetaProperties450.PROPERTY_NAME_PRE_AUTH, CUIMetaProperties450.PROPERTY_UID_PRE_AUTH);
            systemDesignMetaProperty5.Namespace = "Comos.Interface";
            systemDesignMetaProperty5.Description = "Pre Authenticate on Rest API Web Request";
            // Each property must be added here as well as created above; a property that is
            // created but not added here is left out of the result without any error.
            result.Add(systemDesignMetaProperty);
            result.Add(systemDesignMetaProperty2);
            result.Add(systemDesignMetaProperty3);
            result.Add(systemDesignMetaProperty4);
            result.Add(systemDesignMetaProperty5);
            // Proxies come last, after all five plain properties.
            result.AddRange(DefineSystemMetaProxyProperties(environment));
            return result;
        }

        /// <summary>
        /// Builds five proxies in this order: original document, description 2, description 3 and
        /// the two references. Each one reads its virtual property Guids by index from a
        /// GuidUtility array. The original document and reference proxies read four entries and the
        /// description proxies read two, so those arrays must be at least that long.
        /// </summary>
        private static CYVIVEXClassList<MetaProperty> DefineSystemMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<MetaProperty> result = new CYVIVEXClassList<MetaProperty>();
            SystemDesignMetaProxyProperty systemDesignMetaProxyProperty = new SystemDesignMetaProxyProperty(environment, GuidUtility.COMOS_ORG_DOC, CUIMetaProperties450.PROPERTY_NAME_COMOS_ORG_DOCUMENT, "Comos.Interface", PropertyTypes.hlkStringProp, GuidUtility.MPP_COMOS_ORG_DOCUMENT[0], GuidUtility.MPP_COMOS_ORG_DOCUMENT[1], GuidUtility.MPP_COMOS_ORG_DOCUMENT[2], GuidUtility.MPP_COMOS_ORG_DOCUMENT[3]);
            systemDesignMetaProxyProperty.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            systemDesignMetaProxyProperty.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.META_PROXY_PROPERTY);
            systemDesignMetaProxyProperty.SetMetaReferenceID(GuidUtility.COMOS_ORG_DOC_REFERENCE);
            // Parallel indexing is set here and on the two reference proxies, but not on the
            // description proxies.
            systemDesignMetaProxyProperty.IndexType = PropertyIndexTypes.indexParallel;
            systemDesignMetaProxyProperty.SetStringLen(CUIMetaProperties.STR_LEN_SHORT);
            result.Add(systemDesignMetaProxyProperty);
            SystemDesignMetaProxyProperty systemDesignMetaProxyProperty2 = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_DOCUMENT_DESC_2, CUIMetaProperties450.PROPERTY_NAME_COMOS_ORG_DOCUMENT_DESC_2, "Comos.Interface", PropertyTypes.hlkStringProp, GuidUtility.MPP_COMOS_DOCUMENT_DESC_2_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_DOCUMENT_DESC_2_VIRTUAL_PROPERTIES[1]);
            systemDesignMetaProxyProperty2.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            systemDesignMetaProxyProperty2.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.META_PROXY_PROPERTY);
            // Only the two description proxies are marked multilingual. They keep the high length
            // of their plain counterparts.
            systemDesignMetaProxyProperty2.SetMultiLanguage(multilingual: true);
            systemDesignMetaProxyProperty2.SetStringLen(CUIMetaProperties.STR_LEN_HIGH);
            result.Add(systemDesignMetaProxyProperty2);
            SystemDesignMetaProxyProperty systemDesignMetaProxyProperty3 = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_DOCUMENT_DESC_3, CUIMetaProperties450.PROPERTY_NAME_COMOS_ORG_DOCUMENT_DESC_3, "Comos.Interface", PropertyTypes.hlkStringProp, GuidUtility.MPP_COMOS_DOCUMENT_DESC_3_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_DOCUMENT_DESC_3_VIRTUAL_PROPERTIES[1]);
            systemDesignMetaProxyProperty3.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            systemDesignMetaProxyProperty3.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.META_PROXY_PROPERTY);
            systemDesignMetaProxyProperty3.SetMultiLanguage(multilingual: true);
            systemDesignMetaProxyProperty3.SetStringLen(CUIMetaProperties.STR_LEN_HIGH);
            result.Add(systemDesignMetaProxyProperty3);
            // The first reference proxy pairs the name LK_Reference with the array
            // MPP_COMOS_DOCOBJS_REFERNCES_1. The second proxy mirrors it with the _2 name and
            // array.
            SystemDesignMetaProxyProperty systemDesignMetaProxyProperty4 = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_DOCOBJS_REFERENCE, CUIMetaProperties450.PROPERTY_NAME_COMOS_REFERENCE, "Comos.Interface", PropertyTypes.hlkStringProp, GuidUtility.MPP_COMOS_DOCOBJS_REFERNCES_1[0], GuidUtility.MPP_COMOS_DOCOBJS_REFERNCES_1[1], GuidUtility.MPP_COMOS_DOCOBJS_REFERNCES_1[2], GuidUtility.MPP_COMOS_DOCOBJS_REFERNCES_1[3]);
            systemDesignMetaProxyProperty4.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            systemDesignMetaProxyProperty4.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.META_PROXY_PROPERTY);
            systemDesignMetaProxyProperty4.SetStringLen(CUIMetaProperties.STR_LEN_SHORT);
            // Both reference proxies set the same meta reference id, so they differ only in their
            // ids, names and virtual property Guids.
            systemDesignMetaProxyProperty4.SetMetaReferenceID(GuidUtility.REF_COMOS_DEVICE_PROXY);
            systemDesignMetaProxyProperty4.IndexType = PropertyIndexTypes.indexParallel;
            result.Add(systemDesignMetaProxyProperty4);
            SystemDesignMetaProxyProperty systemDesignMetaProxyProperty5 = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_DOCOBJS_REFERENCE_2, CUIMetaProperties450.PROPERTY_NAME_COMOS_REFERENCE_2, "Comos.Interface", PropertyTypes.hlkStringProp, GuidUtility.MPP_COMOS_DOCOBJS_REFERNCES_2[0], GuidUtility.MPP_COMOS_DOCOBJS_REFERNCES_2[1], GuidUtility.MPP_COMOS_DOCOBJS_REFERNCES_2[2], GuidUtility.MPP_COMOS_DOCOBJS_REFERNCES_2[3]);
            systemDesignMetaProxyProperty5.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            systemDesignMetaProxyProperty5.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.META_PROXY_PROPERTY);
            systemDesignMetaProxyProperty5.SetStringLen(CUIMetaProperties.STR_LEN_SHORT);
            systemDesignMetaProxyProperty5.SetMetaReferenceID(GuidUtility.REF_COMOS_DEVICE_PROXY);
            systemDesignMetaProxyProperty5.IndexType = PropertyIndexTypes.indexParallel;
            result.Add(systemDesignMetaProxyProperty5);
            return result;
        }
    }
}
