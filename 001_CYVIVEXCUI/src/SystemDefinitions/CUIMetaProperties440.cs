/*
 * Builds the system meta properties for one schema level: three plain design properties (two short
 * strings and one integer tied to a selective list), followed by two proxy properties from the
 * private helper. DefineSystemMetaProperties creates each property through the environment and
 * sets its namespace, description and either a length, a reference or a list. It adds each
 * property to a new list, then appends the helper's list, so plain properties always come before
 * proxies. The name constants are shared between a plain property and the proxy of the same name,
 * while the static Guids identify only the plain properties.
 */
namespace CYVIVEX.CUI.SystemDefinitions
{
    using System;
    using System.Collections.Generic;
    using CYVIVEX.Kernel;

    internal class CUIMetaProperties440
    {
        public const string PROPERTY_NAME_DOC_TYPE = "ComosDocumentType";

        public const string PROPERTY_NAME_FILE_ENDING = "ComosFileEnding";

        public const string PROPERTY_NAME_IMPORT_TYPE = "IMPORT_TYPE";

        /// <summary>
        /// Fixed identities for the three plain properties; the two proxies take their ids from
        /// GuidUtility instead.
        /// </summary>
        public static Guid PROPERTY_UID_DOC_TYPE = Guid.Parse("A4A2F67E-66E2-4D4A-BD24-B6D70624E3CD");

        public static Guid PROPERTY_UID_FILE_ENDING = Guid.Parse("40B6AEB6-37B1-4E2C-8B4C-2399BC747DE7");

        public static Guid PROPERTY_UID_IMPORT_TYPE = Guid.Parse("038d3470-31aa-42dd-8bcf-559938c71849");

        /// <summary>
        /// Returns a new list on every call, in the order document type, file ending, import type,
        /// then the proxies, so changing the returned list does not affect later calls.
        /// </summary>
        public static CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<MetaProperty> result = new CYVIVEXClassList<MetaProperty>();
            SystemDesignMetaProperty systemDesignMetaProperty = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkStringProp, CUIMetaProperties440.PROPERTY_NAME_DOC_TYPE, CUIMetaProperties440.PROPERTY_UID_DOC_TYPE);
            systemDesignMetaProperty.Namespace = "Comos.Interface";
            systemDesignMetaProperty.Description = "Document Type";
            systemDesignMetaProperty.SetStringLen(CUIMetaProperties.STR_LEN_SHORT);
            // Only the document type property gets a meta reference; the file ending stays a plain
            // short string.
            systemDesignMetaProperty.SetMetaReferenceID(GuidUtility.REF_DOC_TYPE);
            result.Add(systemDesignMetaProperty);
            SystemDesignMetaProperty systemDesignMetaProperty2 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkStringProp, CUIMetaProperties440.PROPERTY_NAME_FILE_ENDING, CUIMetaProperties440.PROPERTY_UID_FILE_ENDING);
            systemDesignMetaProperty2.Namespace = "Comos.Interface";
            systemDesignMetaProperty2.Description = "File Ending";
            systemDesignMetaProperty2.SetStringLen(CUIMetaProperties.STR_LEN_SHORT);
            result.Add(systemDesignMetaProperty2);
            // Import type is an integer rather than a string, so it is bounded by a selective list
            // of allowed values instead of a string length.
            SystemDesignMetaProperty systemDesignMetaProperty3 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkIntegerProp, CUIMetaProperties440.PROPERTY_NAME_IMPORT_TYPE, CUIMetaProperties440.PROPERTY_UID_IMPORT_TYPE);
            systemDesignMetaProperty3.Namespace = "Comos.Interface";
            systemDesignMetaProperty3.Description = "Import Type";
            systemDesignMetaProperty3.SetSelectiveList(GuidUtility.CUI_COMOS_IMPORT_TYPE_SELECTIVE_LIST);
            result.Add(systemDesignMetaProperty3);
            // Proxies are appended last, after all plain properties.
            result.AddRange(DefineSystemMetaProxyProperties(environment));
            return result;
        }

        /// <summary>
        /// Builds two proxies. Each constructor takes an id, a name, the namespace and a type, then
        /// a variable number of virtual property Guids read by index from a GuidUtility array: two
        /// for file ending, four for document type. Those arrays must hold at least that many
        /// entries, or the indexing throws.
        /// </summary>
        private static CYVIVEXClassList<MetaProperty> DefineSystemMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<MetaProperty> result = new CYVIVEXClassList<MetaProperty>();
            SystemDesignMetaProxyProperty systemDesignMetaProxyProperty = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_FILE_ENDING, CUIMetaProperties440.PROPERTY_NAME_FILE_ENDING, "Comos.Interface", PropertyTypes.hlkStringProp, GuidUtility.MPP_COMOS_FILE_ENDING_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_FILE_ENDING_VIRTUAL_PROPERTIES[1]);
            // The class id and meta attribute are what mark the object as a meta proxy property;
            // every proxy in this file repeats both steps.
            systemDesignMetaProxyProperty.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            systemDesignMetaProxyProperty.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.META_PROXY_PROPERTY);
            systemDesignMetaProxyProperty.SetStringLen(CUIMetaProperties.STR_LEN_SHORT);
            result.Add(systemDesignMetaProxyProperty);
            SystemDesignMetaProxyProperty systemDesignMetaProxyProperty2 = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_DOCUMENT_TYPE, CUIMetaProperties440.PROPERTY_NAME_DOC_TYPE, "Comos.Interface", PropertyTypes.hlkStringProp, GuidUtility.MPP_COMOS_DOCUMENT_TYPE_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_DOCUMENT_TYPE_VIRTUAL_PROPERTIES[1], GuidUtility.MPP_COMOS_DOCUMENT_TYPE_VIRTUAL_PROPERTIES[2], GuidUtility.MPP_COMOS_DOCUMENT_TYPE_VIRTUAL_PROPERTIES[3]);
            systemDesignMetaProxyProperty2.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            systemDesignMetaProxyProperty2.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.META_PROXY_PROPERTY);
            // The document type proxy uses the same meta reference as the plain document type
            // property and is indexed in parallel; the file ending proxy has neither setting.
            systemDesignMetaProxyProperty2.SetMetaReferenceID(GuidUtility.REF_DOC_TYPE);
            systemDesignMetaProxyProperty2.IndexType = PropertyIndexTypes.indexParallel;
            systemDesignMetaProxyProperty2.SetStringLen(CUIMetaProperties.STR_LEN_SHORT);
            result.Add(systemDesignMetaProxyProperty2);
            return result;
        }
    }
}
