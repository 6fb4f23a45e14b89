/*
 * Defines two administration properties in their own administration namespace: a plain string
 * document type, and an external property proxy for the document type that carries a meta
 * reference. The namespace is passed to the factory here rather than assigned afterward, and no
 * separate proxy helper is used. The list is built only after both properties are configured, with
 * the plain property first.
 */
namespace CYVIVEX.CUI.SystemDefinitions
{
    using System;
    using CYVIVEX.Kernel;

    public class CUIMetaProperties480
    {
        public const string NAMESPACE_ADMIN = "Comos.Interface.Administration";

        public const string PROPERTY_NAME_DOCUMENT_TYPE = "DOCUMENT_TYPE";

        public const string PROPERTY_NAME_LK_DOCUMENT_TYPE = "LK_DOCUMENT_TYPE";

        public static Guid PROPERTY_UID_DOCUMENT_TYPE = Guid.Parse("CA5EF219-6F40-4327-9EC3-81A402625C68");

        public static Guid PROPERTY_UID_LK_DOCUMENT_TYPE = Guid.Parse("7B367337-8486-406B-88D5-17AF50676509");

        public static CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
        {
            // The string-specific factory takes no PropertyTypes argument, unlike the general
            // factory used on the next property.
            SystemDesignMetaProperty systemDesignMetaProperty = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, CUIMetaProperties480.PROPERTY_NAME_DOCUMENT_TYPE, "Comos.Interface.Administration", CUIMetaProperties480.PROPERTY_UID_DOCUMENT_TYPE);
            systemDesignMetaProperty.Description = "Document Type";
            // The literal name equals PROPERTY_NAME_LK_DOCUMENT_TYPE. The proxy behaviour comes
            // from the hlkExtPropertyProxy type, not from a SystemDesignMetaProxyProperty object.
            SystemDesignMetaProperty systemDesignMetaProperty2 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkExtPropertyProxy, "LK_DOCUMENT_TYPE", "Comos.Interface.Administration", CUIMetaProperties480.PROPERTY_UID_LK_DOCUMENT_TYPE);
            systemDesignMetaProperty2.Description = "Document Type Proxy";
            // This is the only setting beyond the description, and it is what distinguishes the
            // proxy from the plain document type.
            systemDesignMetaProperty2.SetMetaReferenceID(GuidUtility.COMOS_DOC_TYPE_REFERENCE);
            CYVIVEXClassList<MetaProperty> result = new CYVIVEXClassList<MetaProperty>();
            result.Add(systemDesignMetaProperty);
            result.Add(systemDesignMetaProperty2);
            return result;
        }
    }
}
