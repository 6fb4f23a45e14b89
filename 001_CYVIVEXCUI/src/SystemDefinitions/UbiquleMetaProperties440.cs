/*
 * Defines four system meta properties: a uid string, a label string and two owner properties. Each
 * one is created through the environment, given the interface namespace and a description, and
 * added to a new list in that order. The two owner properties share a name and differ by Guid and
 * by whether they carry a length or a meta reference.
 */
namespace CYVIVEX.CUI.SystemDefinitions
{
    using System;
    using CYVIVEX.Kernel;

    internal class UbiquleMetaProperties440
    {
        public const string PROPERTY_NAME_COMOS_UID = "COMOS_UID";

        public const string PROPERTY_NAME_COMOS_LABEL = "COMOS_LABEL";

        public const string PROPERTY_NAME_COMOS_OWNER = "COMOS_OWNER";

        /// <summary>
        /// Holds the same name as PROPERTY_NAME_COMOS_OWNER, so the two owner properties can be
        /// told apart only by their Guids.
        /// </summary>
        public const string PROPERTY_NAME_COMOS_OWNER_WITH_REF = "COMOS_OWNER";

        public static Guid PROPERTY_UID_COMOS_UID = Guid.Parse("F1465187-E987-4C64-9F3D-45B006CFB4ED");

        public static Guid PROPERTY_UID_COMOS_LABEL = Guid.Parse("A3785E7A-A118-4334-BBA6-24249703B99F");

        public static Guid PROPERTY_UID_COMOS_OWNER = Guid.Parse("0854394F-7B0A-4F8E-925B-818E56ECCD9B");

        public static Guid PROPERTY_UID_COMOS_OWNER_WITH_REF = Guid.Parse("31F2AB99-39F5-42A9-B151-909230166524");

        public static CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
        {
            // Returns a new list on every call, in the order uid, label, owner, owner with
            // reference.
            CYVIVEXClassList<MetaProperty> result = new CYVIVEXClassList<MetaProperty>();
            SystemDesignMetaProperty systemDesignMetaProperty = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkStringProp, UbiquleMetaProperties440.PROPERTY_NAME_COMOS_UID, UbiquleMetaProperties440.PROPERTY_UID_COMOS_UID);
            systemDesignMetaProperty.Namespace = "Comos.Interface";
            systemDesignMetaProperty.Description = "Comos SystemUID";
            systemDesignMetaProperty.SetStringLen(CUIMetaProperties.STR_LEN_SHORT);
            result.Add(systemDesignMetaProperty);
            SystemDesignMetaProperty systemDesignMetaProperty2 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkStringProp, UbiquleMetaProperties440.PROPERTY_NAME_COMOS_LABEL, UbiquleMetaProperties440.PROPERTY_UID_COMOS_LABEL);
            systemDesignMetaProperty2.Namespace = "Comos.Interface";
            systemDesignMetaProperty2.Description = "Comos Label";
            // The label uses the medium string length, while the uid and the first owner property
            // use the short one.
            systemDesignMetaProperty2.SetStringLen(CUIMetaProperties.STR_LEN_MED);
            result.Add(systemDesignMetaProperty2);
            // Both owner properties are external property proxies created with the general
            // factory, not proxy objects. The literal name equals the constant above.
            SystemDesignMetaProperty systemDesignMetaProperty3 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkExtPropertyProxy, "COMOS_OWNER", UbiquleMetaProperties440.PROPERTY_UID_COMOS_OWNER);
            systemDesignMetaProperty3.Namespace = "Comos.Interface";
            systemDesignMetaProperty3.Description = "Comos Owner";
            systemDesignMetaProperty3.SetStringLen(CUIMetaProperties.STR_LEN_SHORT);
            result.Add(systemDesignMetaProperty3);
            // This property sets a meta reference instead of a string length; apart from that and
            // its Guid, it matches the previous owner property.
            SystemDesignMetaProperty systemDesignMetaProperty4 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.hlkExtPropertyProxy, "COMOS_OWNER", UbiquleMetaProperties440.PROPERTY_UID_COMOS_OWNER_WITH_REF);
            systemDesignMetaProperty4.Namespace = "Comos.Interface";
            systemDesignMetaProperty4.Description = "Comos Owner";
            systemDesignMetaProperty4.SetMetaReferenceID(GuidUtility.REF_UBIQULE_COMOS_OWNER);
            result.Add(systemDesignMetaProperty4);
            return result;
        }
    }
}
